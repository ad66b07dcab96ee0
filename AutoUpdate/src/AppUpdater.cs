/*
 * Decides whether an application needs updating by comparing the file entries of two XML
 * manifests, one beside the program and one fetched from a server. The parameterless
 * CheckForUpdate reads the local manifest to name a temp folder, calls DownAutoUpdateFile to
 * download the server manifest there, and counts server entries that are missing locally or carry
 * a higher version. The other overload compares two given manifest paths and also returns the
 * entries that need updating. Set UpdaterUrl before checking, or a default address is used.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections;
using System.Net;
using System.IO;
using System.Runtime.InteropServices;


namespace AutoUpdate
{
    public class AppUpdater : IDisposable
    {
        /// <summary>
        /// Released only through Dispose(true), that is, when Dispose is called explicitly.
        /// </summary>
        private System.ComponentModel.Component components = new System.ComponentModel.Component();

        private string updateURL;
        /// <summary>
        /// Address that DownAutoUpdateFile requests and downloads; the parameterless CheckForUpdate
        /// fills in a default only when this is null.
        /// </summary>
        public string UpdaterUrl
        {
            get { return updateURL; }
            set { updateURL = value; }
        }
        public AppUpdater()
        {
        }



        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // This object will be cleaned up by the Dispose method.
            // Therefore, you should call GC.SupressFinalize to
            // take this object off the finalization queue
            // and prevent finalization code for this object
            // from executing a second time.
            GC.SuppressFinalize(this);
        }

        private IntPtr m_Handle;
        /// <summary>
        /// Set at the end of Dispose(bool) so later calls skip the cleanup branch.
        /// </summary>
        private bool m_IsDisposed;
        [DllImport("kernel32", EntryPoint = "CloseHandle")]
        private static extern bool CloseHandle(IntPtr handle);
        /// <summary>
        /// Standard dispose pattern: disposing is true only from the public Dispose, so managed
        /// components are touched only then, while the native handle is closed on every first call.
        /// </summary>
        private void Dispose(bool disposing)
        {
            // If you need thread safety, use a lock around these 
            // operations, as well as in your methods that use the resource.
            if (!m_IsDisposed)
            {
                if (disposing)
                {
                    // Dispose managed resources.
                    if (components != null) components.Dispose();
                }

                CloseHandle(m_Handle);
                m_Handle = System.IntPtr.Zero;
            }
            // Indicate that the instance has been disposed.
            m_IsDisposed = true;
        }

        /// <summary>
        /// 比较xml文件查看本地是否为最新版本
        /// </summary>
        /// <param name="serverXmlFile">服务器提供的最新版本更新文件信息的xml描述文件路径</param>
        /// <param name="localXmlFile">程序自身携带的版本更新文件信息的xml描述文件路径</param>
        /// <param name="updateFileList">需要升级的文件列表，数组的前两个值依次是path、version</param>
        /// <returns>大于0,有需要自动更新的文件；文件不存在时返回-1</returns>
        public int CheckForUpdate(string serverXmlFile,string localXmlFile,out Hashtable updateFileList)
        {
            XmlFiles serverXml,localXml;
            XmlNodeList serverXmlNodeList,localXmlNodeList;
            int result = 0;
            int j = 0;
            string[] paths;
            string path;
            string version;

            // Assigned before the file checks so the out table is never null, even when -1 is
            // returned.
            updateFileList = new Hashtable();
            if (!System.IO.File.Exists(localXmlFile))
            {
                return -1;
            }
            if (!System.IO.File.Exists(serverXmlFile))
            {
                return -1;
            }

            serverXml = new XmlFiles(serverXmlFile);
            localXml = new XmlFiles(localXmlFile);
            serverXmlNodeList = serverXml.GetNodeList("settings/files/file");
            localXmlNodeList = localXml.GetNodeList("settings/files/file");

            // With no server entries the application is asked to exit and zero updates are
            // reported.
            if (serverXmlNodeList == null)
            {
                Application.Exit();
                return 0;
            }

            result = 0;

            for (int i = 0;i < serverXmlNodeList.Count;i++)
            {
                // Only slots 0 (path) and 1 (version) are filled; slot 2 stays null.
                paths = new string[3];
                path = serverXmlNodeList.Item(i).Attributes["path"].Value.Trim();
                version = serverXmlNodeList.Item(i).Attributes["version"].Value.Trim();

                // Local entries are flattened into alternating path and version items, so local
                // a.dll 1.0 and b.dll 2.0 give [a.dll, 1.0, b.dll, 2.0]; IndexOf("b.dll") is 2 and
                // its version sits at index 3.
                ArrayList list = new ArrayList();
                for (j = 0;j < localXmlNodeList.Count;j++)
                {
                    list.Add(localXmlNodeList.Item(j).Attributes["path"].Value.Trim());
                    list.Add(localXmlNodeList.Item(j).Attributes["version"].Value.Trim());
                }

                int item = list.IndexOf(path);
                // A path absent locally counts as an update; otherwise System.Version compares
                // component by component numerically, so server 1.10.0 beats local 1.9.0, and an
                // equal version is skipped.
                if (item == -1)
                {
                    paths[0] = path;
                    paths[1] = version;
                    // Keys run 0, 1, 2 in insertion order, so the returned count also equals the
                    // number of entries in the table.
                    updateFileList.Add(result, paths);
                    result++;
                }
                else if (new Version(version).CompareTo(new Version(list[item + 1].ToString())) > 0)
                {
                    paths[0] = path;
                    paths[1] = version;
                    updateFileList.Add(result, paths);
                    result++;
                }
            }
            return result;
        }


        /// <summary>
        /// 版本对比
        /// </summary>
        /// <returns></returns>
        public int CheckForUpdate()
        {

            string serverXmlFile = "";
            string localXmlFile = "";
            string tempPath = "";

            XmlFiles configXml;
            XmlFiles serverXml;
            XmlFiles localXml;
            XmlNodeList serverXmlNodeList;
            XmlNodeList localXmlNodeList;
            int downCount = 0;

            string path;
            string version;

            // The local manifest readme.xml must sit in the startup folder; without it nothing is
            // downloaded and -1 is returned.
            localXmlFile = System.Windows.Forms.Application.StartupPath + @"/readme.xml";
            if (!System.IO.File.Exists(localXmlFile))
            {
                return -1;
            }
            // The download folder is TEMP joined with the settings/application name attribute plus
            // _update, so a name of Demo gives TEMP/Demo_update.
            configXml = new XmlFiles(localXmlFile);

            //临时下载目录
            tempPath = Environment.GetEnvironmentVariable("TEMP") + @"/" + configXml.FindNode("settings/application").Attributes["name"].Value + @"_update";

            UpdaterUrl = UpdaterUrl ?? "http://update.example/readme.xml";
            DownAutoUpdateFile(tempPath);

            // DownAutoUpdateFile deletes this file before downloading, so its absence here means
            // the download failed and -1 is returned rather than comparing against a stale list.
            serverXmlFile = tempPath + @"/readme.xml";
            if (!System.IO.File.Exists(serverXmlFile))
            {
                return -1;
            }

            //获得Xml文档对象，方便重复调用
            serverXml = new XmlFiles(serverXmlFile);//远程UpdateReadme.xml
            localXml = new XmlFiles(localXmlFile);//本地UpdateReadme.xml
   
            //获得节点列表对象
            serverXmlNodeList = serverXml.GetNodeList("settings/files/file");
            localXmlNodeList = localXml.GetNodeList("settings/files/file");

            // Counts the same two cases as the overload above but returns only the number of
            // files.
            downCount = 0;
            for (int i = 0; i < serverXmlNodeList.Count; i++)
            {
                path = serverXmlNodeList.Item(i).Attributes["path"].Value.Trim();
                version = serverXmlNodeList.Item(i).Attributes["version"].Value.Trim();

                ArrayList list = new ArrayList();
                for (int j = 0; j < localXmlNodeList.Count; j++)
                {
                    //将路径和版本記入Arraylist
                    list.Add(localXmlNodeList.Item(j).Attributes["path"].Value.Trim());
                    list.Add(localXmlNodeList.Item(j).Attributes["version"].Value.Trim());
                }

                //確認文件的位置
                int index = list.IndexOf(path);
                if (index == -1)
                {
                    //リモートのファイルでローカルには無いファイルなので、ダウンロードファイル数を記録
                    downCount++;
                }
                else if (new Version(version).CompareTo(new Version(list[index + 1].ToString())) > 0)
                {
                    //服务器的版本比本地的版本要高，ダウンロードファイル数を記録
                    downCount++;
                }
            }

            return downCount;
        }

        /*
         * Download AutoUpdate File.
         */
        public void DownAutoUpdateFile(string downpath)
        {
            string path;
            //是否需要在本地建立对应的目录，如本地没有就需要创建
            if (!Directory.Exists(downpath))
            {
                // Created on first use so the download has a target folder.
                Directory.CreateDirectory(downpath);
            }
            //得到下载的文件名
            path = downpath + @"/readme.xml";
            //删除上次下载的文件，下载失败时不读旧的列表
            File.Delete(path);
            // The first request only checks that the server reports a positive ContentLength; the
            // file itself is then fetched again with WebClient.
            try
            {
                //创建下载请求对象
                        System.Net.WebRequest webRequest = System.Net.WebRequest.Create(this.UpdaterUrl);

                //设置代理为null
                        webRequest.Proxy = null;
                //发出Request请求，获得WebResponse对象
                        System.Net.WebResponse webResponse = webRequest.GetResponse();

                //读取下载文件的容量长度，检查下载是否正确
                if (webResponse.ContentLength > 0)
                {
                    //Download
                    try
                    {
                        System.Net.WebClient wc = new System.Net.WebClient();
                        wc.Proxy = null;

                        // Overwrites readme.xml in the download folder; a zero or unknown length
                        // skips this, leaving no file.
                        wc.DownloadFile(this.UpdaterUrl, path);

                    }
                    catch
                    {
                        Application.Exit();
                    }

                }
                // Closed after the download so the first response is released in both branches.
                webResponse.Close();
            }
            catch
            {
                // Application.Exit only asks message loops to end and returns, so control goes
                // back to CheckForUpdate, which then finds no downloaded manifest and returns -1.
                Application.Exit();
            }
        }
    }
}
