/*
 * Runs Background.exe with Relation arguments and reads HKEY_CLASSES_ROOT to check which file
 * associations it wrote. Every key a test may create is deleted in its finally block, so a failed
 * run leaves nothing behind for the next one, and each run must exit with code 0.
 */
using System;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    public class BackgroundTests
    {
        private static readonly string BackgroundExe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Background.exe");

        private static void RunBackground(params string[] arguments)
        {
            // Each argument is wrapped in quotes and joined with spaces; e.g. ("a", "b") becomes
            // "a" "b", so paths with spaces stay one argument.
            ProcessStartInfo start = new ProcessStartInfo(BackgroundExe, "\"" + string.Join("\" \"", arguments) + "\"");
            start.UseShellExecute = false;
            using (Process background = Process.Start(start))
            {
                background.WaitForExit();
                Assert.Equal(0, background.ExitCode);
            }
        }

        private static object Value(string key)
        {
            using (RegistryKey found = Registry.ClassesRoot.OpenSubKey(key))
            {
                // Reads the key's default value; a missing key gives null instead of an exception.
                return found?.GetValue("");
            }
        }

        private static void Delete(params string[] keys)
        {
            foreach (string key in keys)
            {
                // false suppresses the error for a key that was never created.
                Registry.ClassesRoot.DeleteSubKeyTree(key, false);
            }
        }

        [Fact]
        public void Relation_RegistersEachExtension()
        {
            try
            {
                // The & in the first path is expected to come out as a space in the command, and
                // the upper-case .RVTESTB to be registered in lower case.
                RunBackground("Relation=.rvtesta|video|/opt/my&player/RendaVo.exe|RendaVoTest", "Relation=.RVTESTB|video|/usr/bin/player|RendaVoTest");

                // Icons are expected in an Icon folder beside the executable, named after the
                // extension without its dot.
                string icons = Path.GetDirectoryName(BackgroundExe) + "\\Icon\\";
                Assert.Equal("RendaVoTest.rvtesta", Value(".rvtesta"));
                Assert.Equal(icons + "rvtesta.ico", Value(@"RendaVoTest.rvtesta\DefaultIcon"));
                Assert.False(string.IsNullOrEmpty((string)Value(@"RendaVoTest.rvtesta\shell\open")));
                Assert.Equal("\"/opt/my player/RendaVo.exe\" \"%1\"", Value(@"RendaVoTest.rvtesta\shell\open\command"));
                Assert.Equal("RendaVoTest.rvtestb", Value(".rvtestb"));
                Assert.Equal(icons + "rvtestb.ico", Value(@"RendaVoTest.rvtestb\DefaultIcon"));
                Assert.Equal("\"/usr/bin/player\" \"%1\"", Value(@"RendaVoTest.rvtestb\shell\open\command"));
            }
            finally
            {
                Delete(".rvtesta", "RendaVoTest.rvtesta", ".rvtestb", "RendaVoTest.rvtestb");
            }
        }

        [Fact]
        public void Relation_WithoutDotOrFourFieldsWritesNothing()
        {
            try
            {
                RunBackground("Relation=rvtestc|video|/usr/bin/player|RendaVoTest", "Relation=.rvtestd|video|/usr/bin/player");

                // A first field without a leading dot, or an argument with only three fields, must
                // leave no key at all.
                Assert.Null(Registry.ClassesRoot.OpenSubKey("rvtestc"));
                Assert.Null(Registry.ClassesRoot.OpenSubKey("RendaVoTestrvtestc"));
                Assert.Null(Registry.ClassesRoot.OpenSubKey(".rvtestd"));
            }
            finally
            {
                Delete("rvtestc", "RendaVoTestrvtestc", ".rvtestd");
            }
        }
    }
}
