/*
 * Stops with a message if a process named like the configured program is running. Otherwise it
 * fetches the file list from the version web service and downloads it, either unasked when the
 * executable is missing or has no product version, or after comparing the service's version string
 * with the local one. Each file gets a list row whose second column the WebClient handlers fill
 * in, and the UI thread pumps messages until that file's completion handler has run. Messages and
 * errors are appended to a log file. If no download failed and the executable exists in the
 * startup folder, it is launched and the updater exits.
 */
using System;
using System.Net;
using System.Data;
using System.Text;
using System.IO;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Windows.Forms;
using WWUpdate.Properties;
using WWUpdate.WebService;

namespace WWUpdate
{
    public partial class FrmUpdate : Form
    {
        /// <summary>
        /// Read once per form: _softName keys every web service call, _execName is checked relative
        /// to the current directory, and _procName is matched against running process names
        /// ignoring case.
        /// </summary>
        private readonly string _softName = Settings.Default.SoftName;
        private readonly string _execName = Settings.Default.ExecutableFileName;
        private readonly string _procName = Settings.Default.ProcessName;
        /// <summary>
        /// Set by /snooze or /force; the update prompt is then answered Yes without being shown.
        /// </summary>
        private readonly bool _auto;
        /// <summary>
        /// Reset before each file and set by the completion handler; DownloadFile's wait loop polls
        /// it.
        /// </summary>
        private bool _downloadCompleted;
        /// <summary>
        /// Never reset, so one failed file anywhere in the run stops the program from being
        /// launched.
        /// </summary>
        private bool _downloadFailed;

    public FrmUpdate(string[] args)
    {
      InitializeComponent();

      // Only the first argument is checked, ignoring case: "/FORCE" matches, and any further
      // arguments are ignored.
      if (args != null && args.Length > 0)
        if (args[0].ToLower() == "/snooze" || args[0].ToLower() == "/force")
        {
          _auto = true;
          System.Threading.Thread.Sleep(5000);
        }
    }

    private void frmUpdate_Load(object sender, System.EventArgs e)
    {
      Text = Text + " " + _procName;
      Text = Text + " v." + Application.ProductVersion;
      Show();
      // Lets the new title and the window paint before the blocking work below runs on this same
      // thread.
      Application.DoEvents();

      var programRunning = false;
      var aProc = Process.GetProcesses();
      foreach (var t in aProc)
      {
        string sProc;
        // A process that has ended since the list was taken is not a running PelneTec.
        try { sProc = t.ProcessName; }
        catch (InvalidOperationException) { continue; }
        sProc = sProc.ToLower();
        if (string.Compare(sProc, _procName.ToLower(), StringComparison.Ordinal) != 0) continue;
        programRunning = true;
        break;
      }

      if (programRunning)
      {
        MessageBox.Show(_procName + " RUNS!\nClose it before do an update!", "Update error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        Application.Exit();
        return;
      }

      // A missing executable, or one with no product version, is treated as a fresh install: every
      // listed file is fetched without asking.
      if (File.Exists(_execName))
      {
        // update only if there is a new version
        var appInfo = FileVersionInfo.GetVersionInfo(_execName);
        if (appInfo.ProductVersion == null)
        {
          DownloadFiles();
          AddImmediateMessage("Finished.");
        }
        else
        {
          AddImmediateMessage("Checking if newer version exists...");
          // CheckNewVersion returns true whenever a newer version was found, even if the update
          // was declined, so this message means the versions matched or the check failed.
          if (!CheckNewVersion())
            AddImmediateMessage("No Update...");
        }
      }
      else
      {
        DownloadFiles();
        AddImmediateMessage("Finished.");
      }

      // After a failed download the program may be broken, so it is not started.
      if (_downloadFailed || !File.Exists(Path.Combine(Application.StartupPath, _execName))) return;

      // The program is started from the startup folder; if starting it throws, the error stays in
      // the list and the updater remains open.
      try
      {
        var appProcess = new Process
        {
          StartInfo = new ProcessStartInfo(Path.Combine(Application.StartupPath,_execName))
        };
        appProcess.Start();
        appProcess.Dispose();
        Application.Exit();
      }
      catch (Exception ex)
      {
        AddImmediateMessage(ex.Message);
      }
    }

    private bool CheckNewVersion()
    {
            var retResult = false;
            try
            {
                var ws = new WebServiceVersionSoapClient();

                // The service is called off the UI thread: under Mono a call made on it can wait
                // for its own answer, which is posted back to that blocked thread, until it times out.
                var serviceVersionInt = Task.Run(() => ws.GetVersion(_softName)).GetAwaiter().GetResult();
                var serviceVersionString = Task.Run(() => ws.GetVersionString(_softName)).GetAwaiter().GetResult();
                ws.Close();
                // A result of -1 skips the comparison, so nothing is downloaded.
                if (serviceVersionInt != -1)
                {
                    // check current version and if a new version exists, download it
                    var versionInfo = FileVersionInfo.GetVersionInfo(_execName);
                    // The versions are compared part by part, so 1.10 is newer than 1.9.
                    if (new Version(serviceVersionString) > new Version(versionInfo.ProductVersion))
                    {
                        // The default button is No, so pressing Enter declines the update.
                        var result = _auto ? DialogResult.Yes : MessageBox.Show(this, "A new version is available on Web!\nVersion: " + serviceVersionString + "\nWould you like to update it?", "New Version", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);
                        // Set before the answer is known, so a declined update still counts as
                        // found.
                        retResult = true;
                        if (result == DialogResult.Yes)
                        {
                            DownloadFiles();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including new Version throwing on a string with fewer than two
                // parts, returns false after listing the error.
                retResult = false;
                AddImmediateMessage(ex.Message);
            }
            return retResult;
        }

        private void DownloadFiles()
        {
            var ws = new WebServiceVersionSoapClient();

            // Each row is read as: 0 remote URL, 1 local file name, 2 optional folder, 3 a bool
            // where true means always download.
            var ds = Task.Run(() => ws.GetUpdateXmlFile(_softName)).GetAwaiter().GetResult();
            ws.Close();

            // A null or empty set returns with no message, and the caller still reports
            // "Finished."
            if (ds == null) return;
            if (ds.Tables.Count <= 0 || ds.Tables[0].Rows.Count <= 0) return;
            AddImmediateMessage("Please Wait... Downloading updates...");

            foreach (DataRow row in ds.Tables[0].Rows)
            {
                if (row[2] != DBNull.Value && row[2].ToString() != "")
                {
                    // A folder outside the current directory skips the whole row, including its
                    // file.
                    if (!IsInsideFolder(row[2].ToString(), Environment.CurrentDirectory))
                    {
                        Logger("Invalid folder: " + row[2], true);
                        continue;
                    }
                    if (!Directory.Exists(row[2].ToString())) Directory.CreateDirectory(row[2].ToString());
                }

                // Create only these files if not exists
                if ((bool)row[3])
                {
                    DownloadFile(row[0].ToString(), row[1].ToString());
                }
                else
                {
                    if (!File.Exists(row[1].ToString())) DownloadFile(row[0].ToString(), row[1].ToString());
                }
            }
        }

      /// <summary>
      /// The empty second subitem is what the progress and completion handlers later overwrite
      /// through SubItems[1].
      /// </summary>
      private static ListViewItem AddMessage(string message)
        {
            var item = new ListViewItem {Text = message};
            item.SubItems.Add("");
            return item;
        }

        private void AddImmediateMessage(string message)
        {
            var item = AddMessage(message);
            listView1.Items.Add(item);

            Logger(item.Text + " - " + message);
        }

        /// <summary>
        /// Both paths are made absolute and stripped of trailing separators, then compared ignoring
        /// case. With base C:\App, "sub\a.dll" passes; "..\x" and "C:\AppOld\x" fail, since the
        /// separator is appended before StartsWith. Paths that GetFullPath rejects also fail.
        /// </summary>
        private static bool IsInsideFolder(string path, string baseFolder)
        {
            try
            {
                var basePath = Path.GetFullPath(baseFolder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
                var fullPath = Path.GetFullPath(path).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
                return string.Equals(fullPath, basePath, StringComparison.OrdinalIgnoreCase)
                    || fullPath.StartsWith(basePath + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase);
            }
            catch
            {
                return false;
            }
        }

        private void DownloadFile(string remoteFileName, string localFileName)
        {
            // Checked again here, because the file name comes straight from the service row.
            if (!IsInsideFolder(localFileName, Environment.CurrentDirectory))
            {
                Logger("Invalid file name: " + localFileName, true);
                return;
            }

            var item = AddMessage("");
            item.Text = localFileName;
            listView1.Items.Add(item);
            listView1.AutoResizeColumn(0, ColumnHeaderAutoResizeStyle.ColumnContent);
            Logger("Download " + localFileName);

            try
            {
                using (var client = new WebClient())
                {
                    client.DownloadProgressChanged += webClient_DownloadProgressChanged;
                    client.DownloadFileCompleted += webClient_DownloadFileCompleted;
                    _downloadCompleted = false;
                    // The list item is passed as user state so both handlers know which row to
                    // update.
                    client.DownloadFileAsync(new Uri(remoteFileName), localFileName, item);
                    // The completed handler is posted to this thread and runs after IsBusy is
                    // already false, so the wait lasts until it has run.
                    while (client.IsBusy || !_downloadCompleted)
                    {
                        Application.DoEvents();
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors thrown here, such as a malformed URI, are only logged and do not set
                // _downloadFailed.
                Logger("Problem download: " + localFileName + " - " + ex.Message, true);
            }
        }

        private void webClient_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            var item = (ListViewItem)e.UserState;
            // Integer division: 1536 of 4096 bytes shows "1 kb/4 kb", and an unknown total of -1
            // shows as 0 kb.
            item.SubItems[1].Text = e.BytesReceived / 1024 + " kb/" + e.TotalBytesToReceive / 1024 + " kb";
            item.EnsureVisible();
            listView1.AutoResizeColumn(1, ColumnHeaderAutoResizeStyle.ColumnContent);
        }

        private void webClient_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            var item = (ListViewItem)e.UserState;
            // Set before the error check, so a failed file also ends the wait loop in
            // DownloadFile.
            _downloadCompleted = true;
            // A failed download shows and logs its error instead of 100%.
            if (e.Error != null)
            {
                _downloadFailed = true;
                item.SubItems[1].Text = " " + e.Error.Message;
                Logger("Problem download: " + item.Text + " - " + e.Error.Message, true);
                return;
            }
            item.SubItems[1].Text = " 100%";

            Logger("Downloaded " + item.Text);
        }

        /// <summary>
        /// Appends a timestamped line, marked ERROR when asked, to WWUpdate_log.txt in the current
        /// directory; any write failure is swallowed so logging never stops the update.
        /// </summary>
        private void Logger(string message, bool error = false)
        {
            try
            {
                using (var log = new StreamWriter(Path.Combine(Environment.CurrentDirectory, "WWUpdate_log.txt"), true, Encoding.UTF8))
                {
                    log.WriteLine(DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " - " + (error?"ERROR - ":"") + message);
                    log.Close();
                }
            }
            catch
            {
            }
        }
  }
}
