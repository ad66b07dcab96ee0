/*
 * Registers Windows file associations from command-line arguments. Each argument containing
 * "Relation=" is cut to the text after its last "Relation=", with '&' turned into spaces, and
 * split on '|' into extension, type name, executable path and program name. Each such set is then
 * written under HKEY_CLASSES_ROOT.
 */
using System;
using Microsoft.Win32;
namespace Background
{
    class Program
    {

        static void Main(string[] args)
        {
            foreach (string a in args)
            {
                if (a.Contains("Relation="))
                {
                    // Done before splitting, so "My&Player" arrives as the program name "My
                    // Player".
                    string str = a.Replace("&", " "); 
                    str = Interceptioncharacter(str, "Relation=", 0);
                    string[] fields = str.Split('|');
                    // Fields past the fourth are ignored, and shorter arguments write nothing.
                    if (fields.Length > 3)
                    {
                        SetAssociate(fields[0], fields[1], fields[2], fields[3]);
                    }
                }
            }
        }

        /// <summary> 
        /// 建立文件关联注册表信息。 
        /// </summary> 
        /// <param name="ext">扩展名</param> 
        /// <param name="typeName">类型</param> 
        /// <param name="ExecutablePath">执行路径</param> 
        /// <param name="ProgramName">软件名称</param> 
        public static void SetAssociate(string ext, string typeName, string ExecutablePath, string ProgramName)
        {
            // Extensions without a leading dot are skipped silently.
            if (ext[0] != '.') return;
            ext = ext.ToLower();
            // For example, ".MP4" becomes ".mp4" and gives the path StartupPath\Icon\mp4.ico.
            string IconPath = System.Windows.Forms.Application.StartupPath + "\\Icon\\" + ext.Replace(".", null) + ".ico";
            RegistryKey key = Registry.ClassesRoot;
            RegistryKey key2 = key.CreateSubKey(ext);
            // The extension key points to the ProgID ProgramName+ext, and the keys below hang off
            // that ProgID.
            key2.SetValue("", ProgramName + ext);
            key2.Close();
            if (IconPath != null && IconPath != "")
            {
                key2 = key.CreateSubKey(ProgramName + ext + "\\DefaultIcon");
                key2.SetValue("", IconPath);
                key2.Close();
            }
            key2 = key.CreateSubKey(ProgramName + ext + "\\shell\\open");
            key2.SetValue("", "用快搜影音打开");
            key2.Close();
            key2 = key.CreateSubKey(ProgramName + ext + "\\shell\\open\\command");
            // Quotes keep paths with spaces intact, and Windows substitutes the opened file for
            // %1.
            key2.SetValue("", "\"" + ExecutablePath + "\"" + " " + "\"%1\"");
            key2.Close();
        }

        /// <summary> 
        /// 截取字符 
        /// </summary> 
        /// <param name="str">字符内容</param> 
        /// <param name="start">开始截取字符</param> 
        /// <param name="cutFromEnd">从尾部截去几个字符</param> 
        /// <returns></returns> 
        private static string Interceptioncharacter(string str, string start, int cutFromEnd)
        {
            // The caller only passes text containing start, so the index is never -1 here.
            int startpos = str.LastIndexOf(start) + start.Length;
            return str.Substring(startpos, str.Length - startpos - cutFromEnd);
        }
    }
}
