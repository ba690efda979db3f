// Tests of the updater's jobs (002_DownloadITS, FormDownload): parameter file, download,
// version stamp (sysver.dll) and the error console, against the web and SQL Server stand-ins.
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;
using DownloadITS;
using Xunit;

namespace Tests
{
    /// <summary>
    /// xUnit creates a new instance of this class for each test, so every test gets its own folder,
    /// form and processes. Dispose undoes what the test changed in process-wide state (the default
    /// proxy) and stops the processes it started.
    /// </summary>
    public class DownloadITSTests : IDisposable
    {
        /// <summary>
        /// The GUID in "N" format (32 hex digits, no hyphens) gives each instance its own folder.
        /// The web process serves this folder, and the steps run with it as their current
        /// directory.
        /// </summary>
        private readonly string webFolder = Path.Combine(Path.GetTempPath(), "DownloadITSTests_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// WebRequest.DefaultWebProxy is static for the whole process. It is saved before any test
        /// replaces it so that Dispose can restore it and later tests are not sent to a dead port.
        /// </summary>
        private readonly IWebProxy savedProxy = WebRequest.DefaultWebProxy;
        private readonly FormDownload form;
        /// <summary>
        /// web and sql stay null unless a test starts them. StandIns.Stop returns at once on null,
        /// so Dispose can stop both without checks.
        /// </summary>
        private Process web;
        private Process sql;

        public DownloadITSTests()
        {
            Directory.CreateDirectory(webFolder);
            // The form is only constructed, never shown. Its steps are driven by reflection
            // through Field and RunStep.
            form = new FormDownload();
            ((System.Windows.Forms.Timer)Field("timer1")).Stop();   // the tests run the steps one by one
        }

        public void Dispose()
        {
            form.Dispose();
            WebRequest.DefaultWebProxy = savedProxy;
            StandIns.Stop(web);
            StandIns.Stop(sql);
            // The folder is deleted recursively and last, after the processes that used it have
            // been stopped.
            Directory.Delete(webFolder, true);
        }

        #region Helpers
        /// <summary>
        /// GetField returns null for a misspelled name, and the GetValue call then throws
        /// NullReferenceException.
        /// </summary>
        private object Field(string name)
        {
            return typeof(FormDownload).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        /// <summary>Runs a worker's DoWork in <paramref name="currentDirectory"/>, as a start from a shortcut does.</summary>
        private void RunStep(string doWork, string currentDirectory)
        {
            // The handler runs synchronously on the test thread, with the form as sender and a
            // null argument. The finally block restores the directory even when the step throws;
            // reflection wraps that throw in a TargetInvocationException.
            string savedDirectory = Environment.CurrentDirectory;
            Environment.CurrentDirectory = currentDirectory;
            try
            {
                typeof(FormDownload).GetMethod(doWork, BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(form, new object[] { form, new DoWorkEventArgs(null) });
            }
            finally
            {
                Environment.CurrentDirectory = savedDirectory;
            }
        }

        /// <summary>The web host of the code is reached through a proxy setting, as http_proxy does for the program.</summary>
        private void StartWeb(string sqlHost)
        {
            int port;
            web = StandIns.StartWeb(webFolder, sqlHost, "ITSDB", "itsuser", "itspwd", out port);
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", port);
        }
        #endregion

        [Theory]
        [InlineData("dbhost")]            // four fields: host, database, user, password
        [InlineData("127.0.0.1,14330")]   // five fields: host and port make the data source
        public void SetParameter_ReadsParameterFile(string sqlHost)
        {
            StartWeb(sqlHost);

            // On success SetParameter returns true and has filled the four AppShared database
            // fields checked below.
            Assert.True(form.SetParameter());
            Assert.Equal(sqlHost, AppShared.HostName);
            Assert.Equal("ITSDB", AppShared.DatabaseName);
            Assert.Equal("itsuser", AppShared.DatabaseUserName);
            Assert.Equal("itspwd", AppShared.DatabasePassword);
        }

        [Fact]
        public void DownloadStep_SavesGalveVexExe()
        {
            // The expected bytes come from the test output folder and are served from downloads/.
            // The target is deleted first, so the final comparison can only pass if the step wrote
            // the file.
            byte[] served = File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GalveVex.exe"));
            Directory.CreateDirectory(Path.Combine(webFolder, "downloads"));
            File.WriteAllBytes(Path.Combine(webFolder, "downloads", "GalveVex.exe"), served);
            StartWeb("dbhost");
            string exe = AppDomain.CurrentDomain.BaseDirectory + "GalveVex.exe";   // where the code starts it
            File.Delete(exe);

            RunStep("backgroundWorker_Exe_DoWork", webFolder);

            // The console is compared with "", so a successful step leaves it an empty string, not
            // null.
            Assert.Equal("", (string)Field("errorconsole"));
            Assert.Equal(served, File.ReadAllBytes(exe));
        }

        [Fact]
        public void VersionStep_WritesSysverEncryptedWithXKKey()
        {
            string dataFile = Path.Combine(webFolder, "data.txt");
            // The assertion below expects the step to use the row with XK_ID 2: its version
            // encrypted with its own key.
            File.WriteAllText(dataFile, "[ITS_XMLKey]\nXK_ID:int\tXK_exeversion\tXK_key\n1\t0.0.0.1\tOtherKey\n2\t1.0.7.3\tVersionKey2\n");
            int port;
            sql = StandIns.StartSql(out port, dataFile);
            // The database fields are set directly rather than through SetParameter, so this test
            // needs no web process.
            AppShared.HostName = "127.0.0.1," + port;
            AppShared.DatabaseName = "ITSDB";
            AppShared.DatabaseUserName = "itsuser";
            AppShared.DatabasePassword = "itspwd";
            string sysver = AppDomain.CurrentDomain.BaseDirectory + "sysver.dll";   // as the code names it
            File.Delete(sysver);

            RunStep("backgroundWorker_UpdateVer_DoWork", webFolder);

            Assert.Equal("", (string)Field("errorconsole"));
            Assert.Equal("1.0.7.3", AppShared.DecryptString(File.ReadAllText(sysver), "VersionKey2"));
            // The file is removed so that no sysver.dll is left in the output folder.
            File.Delete(sysver);
        }

        [Fact]
        public void HostUnreachable_FillsErrorConsole()
        {
            // FreePort only proves the port was free when it checked, so every request through
            // this proxy fails.
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", StandIns.FreePort());   // nothing answers there

            Assert.False(form.SetParameter());
            RunStep("backgroundWorker_Exe_DoWork", webFolder);

            string errors = (string)Field("errorconsole");
            // Each failing job adds its own labelled section to errorconsole, so both prefixes
            // must be present.
            Assert.Contains("Database Params:", errors);
            Assert.Contains("Application Download:", errors);
        }
    }
}
