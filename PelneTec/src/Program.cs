/*
 * Starts the Windows Forms application. It hooks logging for UI-thread exceptions, checks whether
 * another process named PelneTec is running, and settles the interface language. It then runs
 * FrmMain with the result of that check. When the Language setting is empty, a language is derived
 * from the system culture and saved, so later starts reuse it.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace PelneTec
{
    internal static class Program
    {
        private static readonly NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();

        [STAThread]
        private static void Main()
        {
            // Attached before Application.Run so that exceptions raised in UI event handlers reach
            // the logger instead of the default error dialog.
            Application.ThreadException += Application_ThreadException;

            // Other processes named PelneTec are counted, but not this one; the result is passed
            // to the main form, which decides what to do.
            bool isOpen = false;

            foreach (Process process in Process.GetProcesses())
            {
                string name;
                // A process that has ended since the list was taken is not a running PelneTec.
                try { name = process.ProcessName; }
                catch (InvalidOperationException) { continue; }
                // The current process is excluded by Id, so only another instance sets the flag.
                // The first match ends the loop.
                if (name.Equals("PelneTec", StringComparison.InvariantCultureIgnoreCase) &&
                    process.Id != Process.GetCurrentProcess().Id)
                {
                    isOpen = true;
                    break;
                }
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            var culture = Properties.Settings.Default.Language;

            if (string.IsNullOrEmpty(culture))
            {
                // For example, fr-BE or fr-FR give fr-BE, nl-NL gives nl-BE, and de-DE or the
                // invariant culture (whose name is empty) gives en-US.
                if (CultureInfo.CurrentCulture.ToString().Contains("fr-") ||
                    CultureInfo.CurrentCulture.ToString() == "fr")
                {
                    Properties.Settings.Default.Language = "fr-BE";
                }
                else if (CultureInfo.CurrentCulture.ToString().Contains("nl-") ||
                         CultureInfo.CurrentCulture.ToString() == "nl")
                {
                    Properties.Settings.Default.Language = "nl-BE";
                }
                else
                {
                    Properties.Settings.Default.Language = "en-US";
                }

                Properties.Settings.Default.Save();
            }

            // Set before FrmMain is built, so the forms' localized resources load in this
            // language. CurrentCulture, which formats numbers, is left unchanged.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(Properties.Settings.Default.Language);

            try
            {
                Application.Run(new FrmMain(isOpen));
            }
            catch (Exception ex)
            {
                var msg = ex.Message;
                if (ex.InnerException != null) msg += " - " + ex.InnerException.Message;
                // UserEmail is set in the NLog configuration variables just before logging, so any
                // layout that references it gets the current value.
                NLog.LogManager.Configuration.Variables["UserEmail"] = MimeNo.Common.GetUserEmail();
                logger.Debug(ex, "Fatal error: " + msg);
            }
        }

        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            // The empty catch keeps a failure while logging from raising out of the handler.
            // Because nothing is rethrown, the message loop continues.
            try
            {
                var msg = e.Exception.Message;
                if (e.Exception.InnerException != null) msg += " - " + e.Exception.InnerException.Message;
                NLog.LogManager.Configuration.Variables["UserEmail"] = MimeNo.Common.GetUserEmail();
                logger.Debug(e.Exception, "Fatal error: " + msg);
            }
            catch
            {
            }
        }
    }
}
