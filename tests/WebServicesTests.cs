/*
 * Runs the program's web-service jobs against the WebServices.exe process: thumbnails, the licence
 * check, the new-version prompt and the WWUpdate updater. StandIn is an xUnit class fixture, so
 * that process starts once for all tests in WebServicesTests and is killed after them. Each test's
 * constructor empties the pictures and updates folders and deletes the log. WaitFor pumps the
 * WinForms message loop while it polls, so the program's timers, Tool's dialog watchers among
 * them, keep running during each wait.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Threading;
using System.Windows.Forms;
using MimeNo;
using Xunit;

namespace PelneTec.Tests
{
    /// <summary>
    /// The stand-in, started once as the README starts it, with its pictures and updates folders.
    /// </summary>
    public sealed class StandIn : IDisposable
    {
        /// <summary>
        /// This is a new folder under the temp path for each run, and it becomes the server's
        /// working directory.
        /// </summary>
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "webservices-" + Guid.NewGuid().ToString("N"));
        private readonly Process _process;

        public StandIn()
        {
            Directory.CreateDirectory(Folder);
            var exe = Path.Combine(Tool.Folder, "WebServices.exe");
            // The server runs under mono from that folder with the arguments "pictures" and
            // "updates", and construction waits until port 8731 accepts connections.
            _process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" pictures updates") { WorkingDirectory = Folder, UseShellExecute = false });
            WebServicesTests.WaitForServer(8731);
        }

        public void Dispose()
        {
            // WaitForExit after Kill lets the process end before its folder is deleted.
            _process.Kill();
            _process.WaitForExit();
            Directory.Delete(Folder, true);
        }
    }

    /// <summary>
    /// The jobs that go through the web services, against the stand-in on 127.0.0.1.
    /// </summary>
    public class WebServicesTests : IClassFixture<StandIn>
    {
        private readonly string _services;

        public WebServicesTests(StandIn standIn)
        {
            Tool.Reset();
            _services = standIn.Folder;
            // The program folder is removed as well, so the updater test can copy a fresh set into
            // it.
            foreach (var dir in new[] { "pictures", "updates", "program" })
            {
                if (Directory.Exists(Path.Combine(_services, dir)))
                    Directory.Delete(Path.Combine(_services, dir), true);
            }
            Directory.CreateDirectory(Path.Combine(_services, "pictures"));
            Directory.CreateDirectory(Path.Combine(_services, "updates"));
            // Deleting the log lets a test wait for the server to write it again; File.Delete does
            // nothing when the file is missing.
            File.Delete(Log);
        }

        private string Log
        {
            get { return Path.Combine(_services, "WebServices_log.txt"); }
        }

        /// <summary>
        /// Polls at most times times, every 50 ms, so 1200 gives about a minute and 40 about two
        /// seconds. It returns quietly when the time runs out, leaving the assertions that follow
        /// to report the failure.
        /// </summary>
        internal static void WaitFor(Func<bool> done, int times = 1200)
        {
            for (var i = 0; i < times && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// Until a server on 127.0.0.1 accepts a connection on the port.
        /// </summary>
        internal static void WaitForServer(int port)
        {
            WaitFor(() =>
            {
                // A new client is used for each attempt, and a refused connection throws
                // SocketException, which means try again.
                using (var client = new System.Net.Sockets.TcpClient())
                {
                    try { client.Connect("127.0.0.1", port); return true; }
                    catch (System.Net.Sockets.SocketException) { return false; }
                }
            });
        }

        /// <summary>
        /// A PNG at 96 dpi, or a JPEG, which GDI+ writes without a resolution unit (0 dpi when
        /// read), as ImageMagick does by default.
        /// </summary>
        private static void Picture(string file, int width, int height)
        {
            using (var bitmap = new System.Drawing.Bitmap(width, height))
            {
                bitmap.SetResolution(96, 96);
                bitmap.Save(file, file.EndsWith(".jpg") ? System.Drawing.Imaging.ImageFormat.Jpeg : System.Drawing.Imaging.ImageFormat.Png);
            }
        }

        /// <summary>
        /// A PelneTec.exe that holds only its version, as a release for the updater.
        /// </summary>
        private static void NewerProgram(string folder, string version = "9.0.0.0")
        {
            // Both the assembly version and its version resource carry version, so
            // FileVersionInfo.ProductVersion reads that value from the saved PelneTec.exe.
            var name = new AssemblyName("NewerVersion") { Version = new Version(version) };
            var assembly = AppDomain.CurrentDomain.DefineDynamicAssembly(name, AssemblyBuilderAccess.Save, folder);
            assembly.DefineVersionInfoResource("PelneTec", version, "", "", "");
            assembly.DefineDynamicModule("PelneTec.exe", "PelneTec.exe");
            assembly.Save("PelneTec.exe");
        }

        [Fact]
        public void StartLoadsThePictureLibraryAsThumbnails()
        {
            Picture(Path.Combine(_services, "pictures", "large.png"), 400, 300);
            Picture(Path.Combine(_services, "pictures", "small.png"), 60, 40);
            Picture(Path.Combine(_services, "pictures", "bleu.jpg"), 600, 400);
            var mini = Path.Combine(Tool.Folder, "Images", "Mini");

            using (Tool.StartMain())
            {
                // The thumbnails are made after the window starts, so the test waits until all
                // three files are in Images/Mini.
                WaitFor(() => Directory.Exists(mini) && Directory.GetFiles(mini).Length == 3);
            }

            // Both 400×300 and 600×400 become 150×120, so the thumbnail takes that size whatever
            // the source ratio, and the JPEG's 0 dpi makes no difference; 60×40 is already smaller
            // and keeps its size.
            using (var large = System.Drawing.Image.FromFile(Path.Combine(mini, "large.png")))
                Assert.Equal(new System.Drawing.Size(150, 120), large.Size);
            using (var small = System.Drawing.Image.FromFile(Path.Combine(mini, "small.png")))
                Assert.Equal(new System.Drawing.Size(60, 40), small.Size);
            using (var blue = System.Drawing.Image.FromFile(Path.Combine(mini, "bleu.jpg")))
                Assert.Equal(new System.Drawing.Size(150, 120), blue.Size);
        }

        [Fact]
        public void LicenceServerRefusesAndTheCopyStaysATrial()
        {
            var license = new CheckLicense();
            // The check reaches the server, which writes its log, so the test waits for the log
            // file before asserting.
            WaitFor(() => File.Exists(Log));

            Assert.True(license.IsDemoVersion);
            Assert.False(license.IsRegistered);
            // A fresh trial, after Tool.Reset has removed the registry key, leaves
            // HowDaysTryingPeriodLeft at 29, and adding one compares it with 30.
            Assert.Equal(30, license.HowDaysTryingPeriodLeft + 1);
            Assert.Contains("InsertLog WW", File.ReadAllText(Log));
        }

        [Fact]
        public void StartOffersOnlyANewerVersion()
        {
            // The program's own version (its Application.ProductVersion) is not offered again.
            NewerProgram(Path.Combine(_services, "updates"), typeof(FrmMain).Assembly.GetName().Version.ToString());
            // Any message box is answered No.
            using (Tool.OnMessage(DialogResult.No))
            using (Tool.StartMain())
            {
                // Once this call is answered, the program's earlier one has been answered too.
                using (var client = new WebServiceVersion.WebServiceVersionSoapClient())
                    Assert.Equal(typeof(FrmMain).Assembly.GetName().Version.ToString(), client.GetVersionString("PelneTec"));
                // Only about two seconds are given here, since no message is expected for the
                // program's own version.
                WaitFor(() => Tool.Said != null, 40);
            }
            Assert.Null(Tool.Said);

            NewerProgram(Path.Combine(_services, "updates"));

            using (Tool.OnMessage(DialogResult.No))
            using (var main = Tool.StartMain())
            {
                WaitFor(() => Tool.Said != null);
                // Answering No leaves the main window open.
                Assert.True(main.Visible);
            }

            Assert.Contains(Tools.GetTranslations()[103], Tool.Said);
        }

        [Fact]
        public void UpdaterReportsADownloadThatFails()
        {
            using (var update = new WWUpdate.FrmUpdate(null))
            {
                // The requested file does not exist, so the download fails and the progress cell
                // must not show 100%.
                Tool.Call(update, "DownloadFile", "http://127.0.0.1:8732/updates/none.exe", "none.exe");

                Assert.NotEqual(" 100%", Tool.Find<ListView>(update, "listView1").Items.Cast<ListViewItem>().Single().SubItems[1].Text);
            }
            // This removes any none.exe that the attempt left behind.
            File.Delete(Path.Combine(Tool.Folder, "none.exe"));

            var log = File.ReadAllText(Path.Combine(Tool.Folder, "WWUpdate_log.txt"));
            Assert.Contains("ERROR", log);
            Assert.DoesNotContain("Downloaded", log);
        }

        [Fact]
        public void UpdaterDownloadsTheNewerVersionIntoTheProgramFolder()
        {
            NewerProgram(Path.Combine(_services, "updates"));
            Directory.CreateDirectory(Path.Combine(_services, "updates", "Images"));
            File.WriteAllText(Path.Combine(_services, "updates", "Images", "new.txt"), "new");
            var program = Path.Combine(_services, "program");
            Directory.CreateDirectory(program);
            var build = Path.Combine(Tool.Folder, "..", "..", "..", "..", "bin", "Debug");
            // The updater runs from a copy of the built program: WWUpdate with its config, the
            // System.*.dll files, and the current PelneTec.exe that the update replaces.
            foreach (var file in Directory.GetFiles(build, "System.*.dll").Concat(new[] { "WWUpdate.exe", "WWUpdate.exe.config", "PelneTec.exe" }))
                File.Copy(Path.Combine(build, file), Path.Combine(program, Path.GetFileName(file)));

            // The updater is started with /force and given up to two minutes to finish.
            var updater = Process.Start(new ProcessStartInfo("mono", "WWUpdate.exe /force") { WorkingDirectory = program, UseShellExecute = false });
            Assert.True(updater.WaitForExit(120000));

            Assert.Equal("9.0.0.0", FileVersionInfo.GetVersionInfo(Path.Combine(program, "PelneTec.exe")).ProductVersion);
            Assert.Equal("new", File.ReadAllText(Path.Combine(program, "Images", "new.txt")));
            var log = File.ReadAllText(Path.Combine(program, "WWUpdate_log.txt"));
            Assert.Contains("Downloaded PelneTec.exe", log);
            Assert.Contains("Downloaded Images/new.txt", log);
        }
    }
}
