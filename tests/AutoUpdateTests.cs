/*
 * Exercises the updater against real files, a loopback HTTP server and the example executable.
 * UpdateList builds the list XML used on both sides, WriteTemp stores it as a file, and Serve
 * answers every request with one fixed body so download code can be pointed at it. The comparison
 * test pins which versions count as newer, the download test checks the list is saved unchanged,
 * and the example test runs the console program under its own TEMP folder and reads its printed
 * lines.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using AutoUpdate;
using Xunit;

namespace Tests
{
    public class AutoUpdateTests
    {
        private static string UpdateList(params string[] files)
        {
            StringBuilder list = new StringBuilder("<settings><application name=\"RendaVoTest\"/><files>");
            // Arguments come in path, version pairs; e.g. ("a.dll", "1.0") yields one file element
            // with those two attributes.
            for (int i = 0; i < files.Length; i += 2)
            {
                list.Append("<file path=\"" + files[i] + "\" version=\"" + files[i + 1] + "\"/>");
            }
            return list.Append("</files></settings>").ToString();
        }

        private static string WriteTemp(string content)
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, content);
            return path;
        }

        /// <summary>
        /// Serves body to every request on 127.0.0.1 until disposed; returns the list's URL.
        /// </summary>
        private static HttpListener Serve(string body, out string url)
        {
            // Binding to port 0 lets the system pick a free port, which is released and then
            // reused in the HttpListener prefix.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        // GetContext blocks until the next request; once the listener is disposed
                        // it throws, and the empty catch ends the background thread quietly.
                        HttpListenerResponse response = listener.GetContext().Response;
                        byte[] bytes = Encoding.UTF8.GetBytes(body);
                        response.ContentLength64 = bytes.Length;
                        response.OutputStream.Write(bytes, 0, bytes.Length);
                        response.Close();
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
            // The server ignores the path, so every URL under this prefix gets the same body.
            url = "http://127.0.0.1:" + port + "/readme.xml";
            return listener;
        }

        [Fact]
        public void CheckForUpdate_ListsServerFilesThatAreMissingOrNewer()
        {
            // Expected count is 3: new.dll is absent locally, newer.dll rises from 2.0 to 2.1, and
            // tenth.dll's 1.10 beats 1.9, so components compare as numbers, not text; same.dll is
            // equal and older.dll is lower, so both are left out.
            string server = WriteTemp(UpdateList("new.dll", "1.0", "newer.dll", "2.1", "same.dll", "1.0", "older.dll", "1.0", "tenth.dll", "1.10"));
            string local = WriteTemp(UpdateList("newer.dll", "2.0", "same.dll", "1.0", "older.dll", "1.1", "tenth.dll", "1.9"));

            Hashtable list;
            Assert.Equal(3, new AppUpdater().CheckForUpdate(server, local, out list));
            // Entries are keyed by their position in server order, each holding path, server
            // version and a null third slot.
            Assert.Equal(new[] { "new.dll", "1.0", null }, (string[])list[0]);
            Assert.Equal(new[] { "newer.dll", "2.1", null }, (string[])list[1]);
            Assert.Equal(new[] { "tenth.dll", "1.10", null }, (string[])list[2]);

            // A missing file on either side yields -1 instead of an exception.
            Assert.Equal(-1, new AppUpdater().CheckForUpdate(server, local + ".missing", out list));
            Assert.Equal(-1, new AppUpdater().CheckForUpdate(server + ".missing", local, out list));
        }

        [Fact]
        public void DownAutoUpdateFile_SavesTheServerListAsReadme()
        {
            string body = UpdateList("a.dll", "1.0");
            string url;
            using (Serve(body, out url))
            {
                // A fresh folder that does not exist yet, so the download has to create it.
                string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
                new AppUpdater { UpdaterUrl = url }.DownAutoUpdateFile(folder);
                Assert.Equal(body, File.ReadAllText(Path.Combine(folder, "readme.xml")));
            }
        }

        private static string[] RunExample(string url, string temp, string folder = null)
        {
            ProcessStartInfo start = new ProcessStartInfo(Path.Combine(folder ?? AppDomain.CurrentDomain.BaseDirectory, "AutoUpdateExample.exe"), url);
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            // The example runs with TEMP set to a test folder, so its downloaded list can be
            // looked for there afterwards.
            start.EnvironmentVariables["TEMP"] = temp;
            using (Process example = Process.Start(start))
            {
                string output = example.StandardOutput.ReadToEnd();
                example.WaitForExit();
                // Blank lines are dropped so the output can be compared with an exact array of
                // printed lines.
                return output.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            }
        }

        [Fact]
        public void Example_FullCheckDownloadsTheListIntoTempAndCounts()
        {
            // The example's own readme.xml names the application RendaVo and holds both files at 1.0.0.
            string url;
            string temp = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            using (Serve(UpdateList("RendaVo.exe", "1.0.1", "Background.exe", "1.0.0", "Icon/mp4.ico", "1.0.0"), out url))
            {
                // Expects a count of 2 followed by one path-and-version line per update:
                // RendaVo.exe rises to 1.0.1, Background.exe matches, and Icon/mp4.ico is absent
                // locally.
                Assert.Equal(new[] { "2", "RendaVo.exe 1.0.1", "Icon/mp4.ico 1.0.0" }, RunExample(url, temp));
            }
            Assert.True(File.Exists(Path.Combine(temp, "RendaVo_update", "readme.xml")));

            // A copy beside its own readme.xml: a component that grows to two digits is newer.
            string folder = Directory.CreateDirectory(Path.Combine(temp, "example")).FullName;
            // The executable and its library are copied so this run reads the readme.xml written
            // beside the copy rather than the example's own.
            foreach (string file in new[] { "AutoUpdateExample.exe", "AutoUpdate.dll" })
            {
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file), Path.Combine(folder, file));
            }
            File.WriteAllText(Path.Combine(folder, "readme.xml"), UpdateList("RendaVo.exe", "1.0.9"));
            using (Serve(UpdateList("RendaVo.exe", "1.0.10"), out url))
            {
                Assert.Equal(new[] { "1", "RendaVo.exe 1.0.10" }, RunExample(url, temp, folder));
            }

            // The server is gone: no list is downloaded.
            Assert.Equal(new[] { "-1" }, RunExample(url, temp + "-empty"));
        }
    }
}
