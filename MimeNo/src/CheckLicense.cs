/*
 * Decides whether the program runs as a licensed copy, as a time-limited demo, or not at all. It
 * compares a license file in the working directory with values kept under a per-user registry key.
 * ReadRegistry creates or repairs that key and sets RegistryLicenseDate and the stored hash.
 * HasLicense then reads the file, checks its name, email, date and key against those values, and
 * sets the flags and HowDaysTryingPeriodLeft that the derived properties such as IsRegistered and
 * UserCannotUseAnymoreThisSoftware read. Mismatches are logged to a SOAP web service, and
 * WriteLicense stores a new license in both the file and the registry.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net;
using System.Reflection;
using System.Security.Principal;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Win32;
using NLog;
using MimeNo.WebTool;

namespace MimeNo
{
    public class CheckLicense
    {
        /// <summary>
        /// Length of the demo period in days. ReadRegistry also uses it to set the start date
        /// DemoVersionFreeDays + 1 days back, so the remaining days come out at -1 and the period
        /// counts as over.
        /// </summary>
        private const int DemoVersionFreeDays = 30;
        private readonly Logger _logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Name of the subkey under HKEY_CURRENT_USER\SOFTWARE that holds the Name, Email, Date,
        /// Hash and Version values. ReadRegistry also treats a value with this same name as an
        /// older place for the date and moves it into "Date".
        /// </summary>
        private string _registry = "SystemWWS";


        public CheckLicense()
        {
            // ReadRegistry must run first because HasLicense compares the file against
            // RegistryLicenseName, RegistryLicenseEmail, RegistryLicenseHash and
            // RegistryLicenseDate, which only ReadRegistry fills in.
            ReadRegistry();
            HasLicense();

            try
            {
                using (WebToolSoapClient c = new WebToolSoapClient())
                {
                    // Only a non-demo copy is registered. The end date sent is one year after the
                    // registry date, the same as LicenseEndDate for a full license. Any exception
                    // from the client is swallowed, so an unreachable service does not stop
                    // construction.
                    if (!IsDemoVersion)
                    {
                        c.RegisterAsync("WW", FileLicenseName, FileLicenseEmail, RegistryLicenseDate, RegistryLicenseDate.AddYears(1), FileLicenseHash, GetInfo());
                    }
                }
            }
            catch
            { }
        }

        public string GetInfo()
        {
            string s = "";
            try
            {
                s = SystemInformation.ComputerName + "@" + WindowsIdentity.GetCurrent().Name;
            }
            catch
            { }
            return s;
        }

        public bool IsDemoVersion { get; set; }

        /// <summary>
        /// Days remaining, set by HasLicense. A full license counts to one year after
        /// RegistryLicenseDate and a demo to 30 days after it; zero or less means the period is
        /// over.
        /// </summary>
        public int HowDaysTryingPeriodLeft { get; set; }

        /// <summary>
        /// LICENSE IN REGISTRY
        /// </summary>
        public string RegistryLicenseName { get; set; }

        /// <summary>
        /// LICENSE IN REGISTRY
        /// </summary>
        public string RegistryLicenseHash { get; set; }

        /// <summary>
        /// LICENSE IN REGISTRY
        /// </summary>
        public string RegistryLicenseEmail { get; set; }

        /// <summary>
        /// LICENSE IN REGISTRY
        /// </summary>
        public DateTime RegistryLicenseDate { get; set; }

        /// <summary>
        /// With a start date D this gives D + 30 days for a demo and D + 1 year otherwise; it
        /// follows whatever IsDemoVersion currently holds.
        /// </summary>
        public DateTime LicenseEndDate
        {
            get
            {
                if (IsDemoVersion)
                {
                    return RegistryLicenseDate.AddDays(DemoVersionFreeDays);
                }
                else
                {
                    return RegistryLicenseDate.AddYears(1);
                }
            }
        }

        /// <summary>
        /// FILE LICENSE
        /// </summary>
        public string FileLicenseName { get; set; }

        /// <summary>
        /// FILE LICENSE
        /// </summary>
        public string FileLicenseHash { get; set; }

        /// <summary>
        /// FILE LICENSE
        /// </summary>
        public string FileLicenseEmail { get; set; }

        /// <summary>
        /// FILE LICENSE
        /// </summary>
        public string FileLicenseDate { get; set; }

        public bool IsRegisteredUserButOldLicense { get; set; }
        public bool IsExpired { get; set; }
        public bool IsCrackedVersion { get; set; }
        public bool IsCenter { get; set; }
        public string IpAddresses { get; set; }
        protected bool RegistryWritingProblem { get; set; }

        /// <summary>
        /// True only while 1 to 30 days remain. Zero or negative values give false, because the
        /// period is then already over.
        /// </summary>
        public bool AlmostEndOfLicense
        {
            get
            {
                if ((HowDaysTryingPeriodLeft > 0) && (HowDaysTryingPeriodLeft <= DemoVersionFreeDays))
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Whole days elapsed since RegistryLicenseDate, truncated toward zero. For example, 2.9
        /// days gives 2, and a start date in the future gives a negative number.
        /// </summary>
        public int NumberOfDays
        {
            get { return TimeSpan.FromTicks(DateTime.Now.Ticks - RegistryLicenseDate.Ticks).Days; }
        }

        /// <summary>
        /// Any one of four conditions blocks use: a demo with no days left, a registry key that
        /// could not be written, an expired period, or a key mismatch flagged as cracked.
        /// </summary>
        public bool UserCannotUseAnymoreThisSoftware
        {
            get
            {
                if (IsDemoVersion && (HowDaysTryingPeriodLeft <= 0))
                {
                    return true;
                }

                if (RegistryWritingProblem)
                {
                    return true;
                }

                if (IsExpired)
                {
                    return true;
                }

                if (IsCrackedVersion)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Needs every failure flag clear and a non-demo state. Because HasLicense turns a full
        /// license with zero or fewer days into a demo marked expired, a value of 0 is in practice
        /// excluded through those flags.
        /// </summary>
        public bool IsRegistered
        {
            get
            {
                if (RegistryWritingProblem == false &&
                    IsExpired == false &&
                    IsDemoVersion == false &&
                    IsCrackedVersion == false &&
                    HowDaysTryingPeriodLeft >= 0)
                {
                    return true;
                }

                return false;
            }
        }

        private string GetAssemblyVersion()
        {
            FileVersionInfo version = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
            return version.FileVersion;
        }

        /// <summary>
        /// Asks the service for every license record matching name, email and key. An ordinary
        /// install may have one record and a center up to three; above that, an HTML email listing
        /// every column of every row plus the running version is sent. HasLicense calls this only
        /// after the file date matched the registry date. Exceptions, including those from
        /// CheckIsCenter, are logged as warnings.
        /// </summary>
        private void GetLicenses(string email, string name, string key)
        {
            string version = GetAssemblyVersion();
            // CheckIsCenter builds its key from FileLicenseName and FileLicenseEmail, so it must
            // run after HasLicense has read them from the file.
            CheckIsCenter();

            try
            {
                WebToolSoapClient wts = new WebToolSoapClient();
                DataSet dsLicenses = wts.GetLicense("WW", name, email, key);
                // Nothing is sent when the service returns null, no tables or an empty first
                // table.
                if ((dsLicenses != null) && (dsLicenses.Tables.Count > 0) && (dsLicenses.Tables[0].Rows.Count >
                                                                              0))
                {
                    if (IsCenter == false && dsLicenses.Tables[0].Rows.Count > 1)
                    {
                        //Send mail to admin
                        string s = "This USER seems to install more than 1 PC his licence? Verify!";
                        s += "<br><br>";
                        StringBuilder sb = new StringBuilder();
                        // Each record becomes one "column: value<br>" line per column, followed by
                        // the version and a blank line, so three records give three such blocks.
                        foreach (DataRow dr in dsLicenses.Tables[0].Rows)
                        {
                            foreach (DataColumn dc in dsLicenses.Tables[0].Columns)
                            {
                                sb.Append(dc.ColumnName).Append(": ").Append(dr[dc.ColumnName].ToString()).Append("<br>");
                            }

                            sb.Append("Version: " + version);
                            sb.Append("<br><br>");
                        }
                        s += sb.ToString();
                        wts.SendEmailAsync(s);
                    }
                    else if (IsCenter && dsLicenses.Tables[0].Rows.Count > 3)
                    {
                        //Send mail to admin
                        string s = "This CENTER seems to install more than 3 PC his licence? Verify!";
                        s += "<br><br>";
                        StringBuilder sb = new StringBuilder();
                        foreach (DataRow dr in dsLicenses.Tables[0].Rows)
                        {
                            foreach (DataColumn dc in dsLicenses.Tables[0].Columns)
                            {
                                sb.Append(dc.ColumnName).Append(": ").Append(dr[dc.ColumnName].ToString()).Append("<br>");
                            }

                            sb.Append("Version: " + version);
                            sb.Append("<br><br>");
                        }
                        s += sb.ToString();
                        wts.SendEmailAsync(s);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Warn(ex, "Error when write license: ");
            }
        }

        /// <summary>
        /// Stores a license in three places. It registers with the service, where a failure is only
        /// logged. It writes an XML file "License" with one row of name, date, serial and email. It
        /// puts the same values in the registry. Returns true only if all four registry writes
        /// succeed; the &amp;&amp; chain stops at the first failure, so later values are then not
        /// written.
        /// </summary>
        public bool WriteLicense(string email, string name, DateTime date, string key)
        {
            try
            {
                WebToolSoapClient wts = new WebToolSoapClient();
                wts.RegisterAsync("WW", name, email, date, date.AddYears(1), key, GetInfo());
            }
            catch (Exception ex)
            {
                _logger.Warn(ex, "Error when write license: ");
            }

            DataSet ds = new DataSet("data");
            ds.Tables.Add("License");
            ds.Tables[0].Columns.Add("name");
            ds.Tables[0].Columns.Add("date");
            ds.Tables[0].Columns.Add("serial");
            ds.Tables[0].Columns.Add("email");
            DataRow dr = ds.Tables[0].NewRow();
            dr[0] = name;
            // The custom "/" is the culture's date separator, and fr-FR uses "/", so the text
            // reads yyyy/MM/dd whatever the current culture. HasLicense parses this file date and
            // needs it to equal the registry date, which is written from the same string below.
            dr[1] = date.ToString("yyyy/MM/dd", new CultureInfo("fr-FR"));
            dr[2] = key;
            dr[3] = email;
            ds.Tables[0].Rows.Add(dr);
            // The file has no extension. HasLicense checks "Serial", "Serial.dat" and
            // "License.dat" before "License", so any of those in the same folder is read instead
            // of this one.
            ds.WriteXml(Environment.CurrentDirectory + "\\License");
            ds.Dispose();

            return (WriteInRegistry("Name", name) && WriteInRegistry("Email", email) &&
                    WriteInRegistry("Date", date.ToString("yyyy/MM/dd", new CultureInfo("fr-FR"))) &&
                    WriteInRegistry("Hash", key));
        }

        /// <summary>
        /// Covers three cases. If the subkey is missing, it is created and stamped with today's
        /// date and a hash of that date alone, which starts a demo. If the subkey cannot be
        /// reopened after creation, the date is pushed back and RegistryWritingProblem is set. If
        /// the subkey exists, the stored values are read and the hash is recomputed; a mismatch
        /// pushes the date back. Exceptions are logged, and the key is closed in finally.
        /// </summary>
        private void ReadRegistry()
        {
            RegistryKey rkWW = null;
            try
            {
                rkWW = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\" + _registry, true);
                string sDate = null;

                if (rkWW == null)
                {
                    rkWW = Registry.CurrentUser.OpenSubKey(@"SOFTWARE", true);
                    if (rkWW != null)
                    {
                        rkWW.CreateSubKey(_registry);
                        rkWW.Close();

                        rkWW = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\" + _registry, true);
                        if (rkWW != null)
                        {
                            sDate = DateTime.Now.ToString("yyyy/MM/dd");
                            // Midnight today becomes the start date, so a new install begins a
                            // full 30-day demo.
                            RegistryLicenseDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);
                            rkWW.SetValue("Date", sDate);
                            // Name and email are null, which concatenation inside Protector treats
                            // as empty, so the hash depends only on the date. On the next start
                            // ReadInRegistry returns null for the absent Name and Email, so the
                            // check below reproduces this same hash.
                            Protector p1 = new Protector(null, sDate, null);
                            p1.IsValid();
                            RegistryLicenseHash = p1.CryptoCode;
                            rkWW.SetValue("Hash", RegistryLicenseHash);
                        }
                        else
                        {
                            // Start date 31 days back makes the demo days come out at -1, so the
                            // program is blocked at once.
                            RegistryLicenseDate = DateTime.Now.AddDays(-DemoVersionFreeDays - 1);
                            RegistryWritingProblem = true;
                        }
                        RegistryLicenseName = null;
                    }
                }
                else
                {
                    string installedProgram = null;
                    try
                    {
                        // An older layout kept the date in a value named after the subkey; it is
                        // copied into "Date" and then deleted.
                        installedProgram = rkWW.GetValue(_registry)?.ToString();
                        if (!string.IsNullOrEmpty(installedProgram))
                        {
                            rkWW.SetValue("Date", installedProgram);
                            rkWW.DeleteValue(_registry);
                        }
                    }
                    catch
                    { }

                    try
                    {
                        // GetValue returns null for a missing value, so ToString throws and the
                        // catch writes the migrated date or today's date instead.
                        sDate = rkWW.GetValue("Date").ToString();
                    }
                    catch
                    {
                        if (!string.IsNullOrEmpty(installedProgram))
                        {
                            sDate = installedProgram;
                        }
                        else
                        {
                            sDate = DateTime.Now.ToString("yyyy/MM/dd");
                        }
                        rkWW.SetValue("Date", sDate);
                    }

                    try
                    {
                        // If reading Hash or parsing the date throws, the rest of this block is
                        // skipped and a date-only hash is stored for the next start.
                        RegistryLicenseHash = rkWW.GetValue("Hash").ToString();
                        RegistryLicenseName = ReadInRegistry("Name");
                        RegistryLicenseEmail = ReadInRegistry("Email");
                        RegistryLicenseDate = DateTime.Parse(sDate);
                    }
                    catch
                    {
                        string s = Protector.Create(sDate);
                        rkWW.SetValue("Hash", s);
                    }

                    // Recomputes the expected key from the registry name, date string and email;
                    // IsValid is called only to fill CryptoCode. A match keeps the stored date. A
                    // mismatch pushes the date 31 days back, which later makes both the file date
                    // check and the demo days fail.
                    Protector p2 = new Protector(RegistryLicenseName, sDate, RegistryLicenseEmail);
                    p2.IsValid();

                    if (RegistryLicenseHash.Equals(p2.CryptoCode, StringComparison.InvariantCultureIgnoreCase))
                    {
                        DateTime dt;
                        if (DateTime.TryParse(sDate, out dt))
                        {
                            RegistryLicenseDate = dt;
                        }
                    }
                    else
                    {
                        RegistryLicenseDate = DateTime.Now.AddDays(-DemoVersionFreeDays - 1);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Warn(ex);
            }
            finally
            {
                rkWW?.Close();
            }
        }

        /// <summary>
        /// Starts from a demo state and reads the first row of the first license file found. A name
        /// or email differing from the registry is flagged. Only a file date equal to
        /// RegistryLicenseDate gives full mode, lasting one year from that date and only if the
        /// file key equals the registry hash. Demo days are then computed, and any flagged finding
        /// is logged to the service together with every file and registry value.
        /// </summary>
        public void HasLicense()
        {
            bool crack = false;
            IsDemoVersion = true;
            IsExpired = false;
            IsCrackedVersion = false;
            IsRegisteredUserButOldLicense = false;

            string strCrack = "";

            //Read license file
            string serLic = null;
            if (File.Exists(Environment.CurrentDirectory + "\\Serial"))
            {
                serLic = "Serial";
            }
            else if (File.Exists(Environment.CurrentDirectory + "\\Serial.dat"))
            {
                serLic = "Serial.dat";
            }
            else if (File.Exists(Environment.CurrentDirectory + "\\License.dat"))
            {
                serLic = "License.dat";
            }
            else if (File.Exists(Environment.CurrentDirectory + "\\License"))
            {
                serLic = "License";
            }

            if (!string.IsNullOrEmpty(serLic) && File.Exists(Path.Combine(Environment.CurrentDirectory, serLic)))
            {
                try
                {
                    DataSet dsSerial = new DataSet("Serial");
                    dsSerial.ReadXml(Path.Combine(Environment.CurrentDirectory, serLic));
                    FileLicenseName = dsSerial.Tables[0].Rows[0]["name"].ToString();
                    // An empty name in the file is not counted as a mismatch; the comparison
                    // ignores case under the current culture.
                    if (!string.IsNullOrEmpty(FileLicenseName) && FileLicenseName.Equals(RegistryLicenseName, StringComparison.CurrentCultureIgnoreCase) == false)
                    {
                        crack = true;
                        strCrack = "The name in registry and license is different. ";
                    }
                    //EMail
                    try
                    {
                        // A file without an "email" column throws here and lands in the catch,
                        // which treats it the same as a differing email.
                        FileLicenseEmail = dsSerial.Tables[0].Rows[0]["email"].ToString();
                        if (FileLicenseEmail.Equals(RegistryLicenseEmail, StringComparison.CurrentCultureIgnoreCase) == false)
                        {
                            IsRegisteredUserButOldLicense = true;
                            crack = true;
                            strCrack += "This license doesn't contain email info. ";
                        }
                    }
                    catch
                    {
                        IsRegisteredUserButOldLicense = true;
                        crack = true;
                        strCrack += "This license doesn't contain email info. ";
                    }

                    // Without a "date" column the copy stays a demo and nothing further is
                    // checked.
                    if (dsSerial.Tables[0].Columns.Contains("date"))
                    {
                        var fileDate = DateTime.Parse(dsSerial.Tables[0].Rows[0]["date"].ToString());
                        FileLicenseDate = dsSerial.Tables[0].Rows[0]["date"].ToString();
                        // The comparison is exact to the tick. Both sides come from date-only
                        // strings, so both are at midnight.
                        if (fileDate.CompareTo(RegistryLicenseDate) == 0)
                        {
                            IsDemoVersion = false;
                            IsExpired = false;
                            IsCrackedVersion = false;
                            // Clearing crack here drops any name or email finding from above from
                            // the log, unless the key check below sets it again; strCrack keeps
                            // its text either way.
                            crack = false;
                            // One year after the start minus now, in whole days. For example, a
                            // start 300 days ago gives 65 days, or 66 in a leap year.
                            HowDaysTryingPeriodLeft = TimeSpan.FromTicks(RegistryLicenseDate.AddYears(1).Ticks - DateTime.Now.Ticks).Days;
                            if (HowDaysTryingPeriodLeft <= 0)
                            {
                                IsDemoVersion = true;
                                IsExpired = true;
                            }

                            // The key is compared only while the copy is still a full license. A
                            // mismatch marks it as demo, cracked and expired all at once.
                            if (IsDemoVersion == false && dsSerial.Tables[0].Columns.Contains("serial"))
                            {
                                FileLicenseHash = dsSerial.Tables[0].Rows[0]["serial"].ToString();
                                if (FileLicenseHash.Equals(RegistryLicenseHash, StringComparison.InvariantCultureIgnoreCase) == false)
                                {
                                    IsDemoVersion = true;
                                    IsCrackedVersion = true;
                                    IsExpired = true;
                                    crack = true;
                                    strCrack += "Date in registry not correspond to serial key, someone change the date or something else (cracked version?). ";
                                }
                            }

                            // Runs whether or not the key matched, as long as the dates matched.
                            GetLicenses(FileLicenseEmail, FileLicenseName, FileLicenseHash);
                        }
                        else
                        {
                            crack = true;
                            IsDemoVersion = true;
                            strCrack += "The date in registry is not the same the date in the license file. ";
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any read or parse error, such as an empty file or an unparseable date,
                    // leaves a demo. Flags set before the throw keep their values.
                    _logger.Debug(ex, "CheckLicense.HasLicense() error - ");
                    IsDemoVersion = true;
                }
            }
            else
            {
                // Without a license file, any registry name, email or hash is flagged as
                // suspicious; the copy is a demo either way.
                if (string.IsNullOrEmpty(RegistryLicenseName) == false ||
                    string.IsNullOrEmpty(RegistryLicenseEmail) == false ||
                    string.IsNullOrEmpty(RegistryLicenseHash) == false)
                {
                    crack = true;
                    strCrack += "No license file but registry data ???";
                    IsDemoVersion = true;
                }
                else
                {
                    IsDemoVersion = true;
                }
            }

            if (IsDemoVersion)
            {
                // Thirty days after the start minus now. A start 10 days ago gives 20 days, and
                // the 31-days-back fallback from ReadRegistry gives -1, which marks the demo
                // expired. This also replaces the one-year count when the key check above turned a
                // full license into a demo.
                HowDaysTryingPeriodLeft = TimeSpan.FromTicks(RegistryLicenseDate.AddDays(DemoVersionFreeDays).Ticks - DateTime.Now.Ticks).Days;
                if (HowDaysTryingPeriodLeft <= 0)
                {
                    IsDemoVersion = true;
                    IsExpired = true;
                }
            }

            //Possible crack
            if (crack)
            {
                try
                {
                    // One log entry holds the collected reasons and each file value next to its
                    // registry value. IpAddresses is empty in this text unless GetIpAddresses ran
                    // earlier.
                    WebToolSoapClient wts = new WebToolSoapClient();
                    wts.InsertLogAsync("WW",
                        $"{strCrack} - Name in file: '{FileLicenseName}' - Name in registry: '{RegistryLicenseName}' - Date in file: '{FileLicenseDate}' - Date in registry: '{RegistryLicenseDate}' - Email in file: '{FileLicenseEmail}' - Email in registry: '{RegistryLicenseEmail}' - Key in file: '{FileLicenseHash}' - Key in registry: '{RegistryLicenseHash}' - IP info: {IpAddresses}");
                }
                catch (Exception ex)
                {
                    _logger.Warn(ex, "Error when write through webservice in CheckLicense()");
                }
            }
        }

        /// <summary>
        /// Creates the subkey if needed, reopens it writable and stores the value. Returns false
        /// only when an exception is thrown; if the subkey still cannot be opened, SetValue is
        /// skipped and true is returned.
        /// </summary>
        public bool WriteInRegistry(string name, string value)
        {
            RegistryKey rkWW = null;
            try
            {
                rkWW = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\" + _registry, true);

                if (rkWW == null)
                {
                    rkWW = Registry.CurrentUser.OpenSubKey(@"SOFTWARE", true);
                    if (rkWW != null)
                    {
                        rkWW.CreateSubKey(_registry);
                    }
                }

                rkWW?.Close();
                rkWW = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\" + _registry, true);
                rkWW?.SetValue(name, value);
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                rkWW?.Close();
            }
        }

        /// <summary>
        /// Returns null when the subkey or the value is missing; a missing value makes ToString
        /// throw, which is caught.
        /// </summary>
        public string ReadInRegistry(string name)
        {
            RegistryKey rkWW = null;
            string res = null;
            try
            {
                rkWW = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\" + _registry, true);
                if (rkWW != null)
                {
                    res = rkWW.GetValue(name).ToString();
                }
            }
            catch { }
            finally
            {
                rkWW?.Close();
            }
            return res;
        }

        /// <summary>
        /// Returns the stored Version string, creating the subkey and storing the running version
        /// first if the subkey was absent. A stored version higher than the running one, or one
        /// that is not numeric once the dots are removed, is overwritten with the running version.
        /// The returned string is the one read before any overwrite, and it is null when no value
        /// could be read.
        /// </summary>
        public string ReadVersion()
        {
            string res = null;

            RegistryKey rkWW = null;
            try
            {
                rkWW = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\" + _registry, true);

                if (rkWW == null)
                {
                    rkWW = Registry.CurrentUser.OpenSubKey(@"SOFTWARE", true);
                    if (rkWW != null)
                    {
                        rkWW.CreateSubKey(_registry);
                        rkWW.Close();
                        rkWW = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\" + _registry, true);
                        rkWW?.SetValue("Version", GetAssemblyVersion());
                    }
                }

                if (rkWW != null)
                {
                    try
                    {
                        res = rkWW.GetValue("Version").ToString();

                        int versionFromRegistry = Convert.ToInt32(res.Replace(".", ""));
                        int versionFromAssembly = Convert.ToInt32(GetAssemblyVersion().Replace(".", ""));

                        if (versionFromRegistry.CompareTo(versionFromAssembly) > 0)
                        {
                            rkWW.SetValue("Version", GetAssemblyVersion());
                        }

                    }
                    catch
                    {
                        rkWW.SetValue("Version", GetAssemblyVersion());
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Debug(ex);
            }
            finally
            {
                rkWW?.Close();
            }

            return res;
        }

        /// <summary>
        /// Appends every local address followed by " | ". Repeated calls keep appending to the
        /// existing text rather than replacing it.
        /// </summary>
        public void GetIpAddresses()
        {
            //IP adress
            IPAddress[] ips;
            ips = Dns.GetHostEntry(Dns.GetHostName()).AddressList;

            for (int i = 0; i < ips.Length; i++)
            {
                IpAddresses += ips[i] + " | ";
            }
        }

        /// <summary>
        ///     Finds the external IP address using a web service
        /// </summary>
        /// <returns>An IP Address on success, null on failure</returns>
        public static IPAddress GetExternalIp()
        {
            const string url = "http://www.geekpedia.com/ip.php";
            // The pattern takes the first run of four dot-separated digit groups in the reply. If
            // the download fails, the reply stays empty, nothing matches and null is returned.
            const string srx = @"\d*\.\d*\.\d*\.\d*";
            WebClient wc = new WebClient();
            UTF8Encoding utf8 = new UTF8Encoding();
            string request = "";
            try
            {
                request = utf8.GetString(wc.DownloadData(url));
            }
            catch (WebException ex)
            {
                Console.Write(ex.ToString());
            }
            Regex rx = new Regex(srx);
            Match match = rx.Match(request);
            IPAddress ipAddress = null;
            if (match.Success)
            {
                ipAddress = IPAddress.Parse(match.Value);
            }

            return ipAddress;
        }

        /// <summary>
        /// True when the key equals the hash of name, date and email, ignoring case under the
        /// current culture. This is the same formula ReadRegistry uses to check the registry
        /// values.
        /// </summary>
        public bool TestKeyGen(string name, string email, string key, string date)
        {
            Protector p1 = new Protector(name, date, email);
            p1.IsValid();

            if (key.Equals(p1.CryptoCode, StringComparison.CurrentCultureIgnoreCase))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Sets IsCenter when Centre.xml exists and its first cell equals, case-sensitively, a hash
        /// built from the file name with a fixed suffix, a fixed date and the file email. A file
        /// whose first table has no rows throws; from GetLicenses that exception ends up in its
        /// catch.
        /// </summary>
        private bool CheckIsCenter()
        {
            IsCenter = false;
            if (File.Exists(Path.Combine(Environment.CurrentDirectory, "Centre.xml")))
            {
                DataSet ds = new DataSet("Data");
                ds.ReadXml(Path.Combine(Environment.CurrentDirectory, "Centre.xml"));
                if (ds.Tables.Count == 1)
                {
                    string sKey = ds.Tables[0].Rows[0][0].ToString();
                    Protector p1 = new Protector(FileLicenseName + "CENTER_SALT_PLACEHOLDER",
                        "1914/10/01", FileLicenseEmail);
                    p1.IsValid();
                    if ((string.IsNullOrEmpty(sKey) == false) && sKey.Equals(p1.CryptoCode))
                    {
                        IsCenter = true;
                    }
                }
            }

            return IsCenter;
        }
    }

}
