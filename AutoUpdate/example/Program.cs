/*
 * Points an AppUpdater at the URL given in args[0] and prints the result of its first check. It
 * then compares a server readme.xml stored under TEMP with the local readme.xml and prints two
 * fields for each entry it lists.
 */
using System;
using System.Collections;
using System.IO;

namespace AutoUpdate.Example
{
    /// <summary>
    /// 用法: AutoUpdateExample.exe 服务器更新列表的URL
    /// 与程序旁的readme.xml比较，打印需要更新的文件数和每个文件的路径、版本
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            AppUpdater updater = new AppUpdater();
            updater.UpdaterUrl = args[0];
            Console.WriteLine(updater.CheckForUpdate());

            string localXmlFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "readme.xml");
            string name = new XmlFiles(localXmlFile).FindNode("settings/application").Attributes["name"].Value;
            // The server copy is looked for under TEMP, in a folder named after the application
            // name attribute in the local readme.xml.
            string serverXmlFile = Environment.GetEnvironmentVariable("TEMP") + @"/" + name + @"_update/readme.xml";
            Hashtable updateFileList;
            int count = updater.CheckForUpdate(serverXmlFile, localXmlFile, out updateFileList);
            for (int i = 0; i < count; i++)
            {
                string[] paths = (string[])updateFileList[i];
                Console.WriteLine(paths[0] + " " + paths[1]);
            }
        }
    }
}
