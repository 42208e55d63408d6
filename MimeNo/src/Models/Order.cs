/*
 * Order files live in the Orders folder under the current directory. Each name joins meeting
 * number, date, hour and meeting hour with underscores and ends in _order.xml, and an Order is
 * read back from such a name. GetUniqueDateOrders turns a folder listing into one Order per
 * meeting number, date and meeting hour. CleanUp uses that list to merge each group's files
 * through ProductCollection into a single file, or to move groups older than a month into
 * Orders/Old/yyyy-MM. GetOldMonth lists those month folders, GetDateOrders lists every file of one
 * meeting and meeting hour, and GetAllUniqueDateOrders walks subfolders recursively.
 */
using System;
using System.Collections.Generic;
using System.IO;
using NLog;

namespace MimeNo.Models
{
    public class Order
    {
        /// <summary>
        /// Taken from the current directory when the object is built. GetUniqueDateOrders and
        /// GetDateOrders overwrite it with the folder the file was found in.
        /// </summary>
        private string _filePath = Path.Combine(Environment.CurrentDirectory, "Orders");
        private static readonly Logger _logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Orders/Old, fixed once when the type is first used. CleanUp writes month folders under
        /// it and GetOldMonth reads them.
        /// </summary>
        static readonly string pathOld = Path.Combine(Path.Combine(Environment.CurrentDirectory, "Orders"), "Old");
      

        public string MeetingHour { get; set; }
        public string MeetingNumber { get; set; }
        public string Date { get; set; }
        public string Hour { get; set; }

        /// <summary>
        /// Reads Hour as hours-minutes-seconds split on '-', so 14-30-05 gives 14:30:05. An empty
        /// Hour, or one without exactly three parts, gives zero. A non-numeric part makes
        /// Convert.ToInt32 throw FormatException.
        /// </summary>
        public TimeSpan Time
        {
            get
            {
                if (!string.IsNullOrEmpty(this.Hour))
                {
                    var tmp = Hour.Split('-');
                    if (tmp.Length == 3)
                    {
                        return new TimeSpan(0, Convert.ToInt32(tmp[0]), Convert.ToInt32(tmp[1]), Convert.ToInt32(tmp[2]));
                    }
                }

                return new TimeSpan(0, 0, 0, 0);
            }
        }

        public string File { get; set; }

        public string FilePath
        {
            get { return _filePath; }
            set { _filePath = value; }
        }

        /// <summary>
        /// Builds the name that GetUniqueDateOrders splits back apart: meeting 3, date D, hour
        /// 14-30-05 and meeting hour 2 give 3_D_14-30-05_2_order.xml.
        /// </summary>
        public static string ConstructFileName(string date, string hour, string meetingNumber, string meetingHour)
        {
            return meetingNumber + "_" + date + "_" + hour + "_" + meetingHour + "_order.xml";
        }

        /// <summary>
        /// Consolidates each group of order files that share meeting number, date and meeting hour.
        /// Every matching file is loaded into one ProductCollection and deleted, and the merged
        /// products are written back under one name or archived by month.
        /// </summary>
        public static void CleanUp()
        {
            // The folder is created first so the listing below works even when it does not exist
            // yet.
            if (Directory.Exists(Path.Combine(Environment.CurrentDirectory, "Orders")) == false)
            {
                Directory.CreateDirectory(Path.Combine(Environment.CurrentDirectory, "Orders"));
            }


            foreach (var order in GetUniqueDateOrders())
            {

                // One collection per group. LoadXmlFile appends each file's rows to it, so
                // products accumulate across the group's files.
                var data = new ProductCollection();
                // The pattern matches the files of that meeting, date and meeting hour only. Each
                // matched file is deleted as soon as it has been loaded.
                foreach (var fileName in Directory.GetFiles(Path.Combine(Environment.CurrentDirectory, "Orders"), order.MeetingNumber + "_" + order.Date + "_*_" + order.MeetingHour + "_*.xml"))
                {
                    data.LoadXmlFile(fileName);
                    System.IO.File
                        .Delete(fileName);
                }

                // The name with hour 00-00-00 also matches the pattern above, so it is loaded here
                // only if it still exists after that loop.
                var seekFile = new FileInfo(Path.Combine(Path.Combine(Environment.CurrentDirectory, "Orders"), order.MeetingNumber + "_" + order.Date + "_00-00-00_" + order.MeetingHour + "_order.xml"));
                if (System.IO.File.Exists(seekFile.FullName))
                {
                    data.LoadXmlFile(seekFile.FullName);
                }

                // seekFile ends up as the name built from the group's own Hour, the one
                // GetUniqueDateOrders kept, and both branches below use it as their target.
                seekFile = new FileInfo(Path.Combine(Path.Combine(Environment.CurrentDirectory, "Orders"), order.MeetingNumber + "_" + order.Date + "_" + order.Hour + "_" + order.MeetingHour + "_order.xml"));
                if (System.IO.File.Exists(seekFile.FullName))
                {
                    data.LoadXmlFile(seekFile.FullName);
                }

                // A group whose files held no products is written nowhere, its files having
                // already been deleted.
                if (data.Count > 0)
                {

                    // Archives when the order date plus one month is already before now.
                    // DateTime.Parse reads Date with the current culture and throws if it cannot
                    // parse it.
                    if (DateTime.Parse(order.Date)
                        .AddMonths(1).CompareTo(DateTime.Now) < 0)
                    {
                        if (!System.IO.Directory.Exists(pathOld))
                            System.IO.Directory.CreateDirectory(pathOld);

                        // Month folder named yyyy-MM under Old; GetOldMonth parses that name back
                        // by appending -01.
                        var pathDate = Path.Combine(pathOld, DateTime.Parse(order.Date).ToString("yyyy-MM"));


                        if (!System.IO.Directory.Exists(pathDate))
                            System.IO.Directory.CreateDirectory(pathDate);

                        data.Save(Path.Combine(pathDate, seekFile.Name));

                        // File.Delete does nothing when the file is missing, so this step holds
                        // whether or not the merged name existed in Orders.
                        System.IO.File.Delete(seekFile.FullName);

                    }
                    else
                    {
                        // Recent groups are rewritten in place as one file under the kept hour.
                        data.Save(seekFile.FullName);
                    }
                }
            }
        }

        /// <summary>
        /// Lists each Orders/Old subfolder whose name, with -01 appended, parses as a date. Each
        /// item shows the year and full month name in the current culture and carries the folder
        /// path as its value. A missing Old folder gives an empty list.
        /// </summary>
        public static List<ComboItem> GetOldMonth()
        {
            var comboItems = new List<ComboItem>();
            if (Directory.Exists(pathOld))
            {
                var folderList = Directory.GetDirectories(pathOld);

                foreach (var s in folderList)
                {
                    DateTime tmpDate;
                    if (DateTime.TryParse(new DirectoryInfo(s).Name + "-01", out tmpDate))
                    {
                        comboItems.Add(new ComboItem(tmpDate.ToString("yyyy MMMM"), s));
                    }
                }
            }
            return comboItems;
        }

        public static List<Order> GetUniqueDateOrders()
        {
            return GetUniqueDateOrders(Path.Combine(Environment.CurrentDirectory, "Orders"));
        }

        public static List<Order> GetAllUniqueDateOrders()
        {
            var list = new List<Order>();

            // Starts at the Orders subfolders, so files lying directly in Orders are not included.
            GetAllUniqueDateOrders(Path.Combine(Environment.CurrentDirectory, "Orders"), list);

            return list;
        }

        /// <summary>
        /// Depth-first: each folder's unique orders are appended before its own subfolders are
        /// visited. Duplicates are removed only within one folder, so the same group can appear
        /// once per folder. Returns the same list it was given.
        /// </summary>
        public static List<Order> GetAllUniqueDateOrders(string path, List<Order> list)
        {
            var directories = Directory.GetDirectories(path);
            foreach (var directory in directories)
            {
                list.AddRange(GetUniqueDateOrders(directory));
                GetAllUniqueDateOrders(directory, list);
            }

            return list;
        }

        public static List<Order> GetUniqueDateOrders(string path)
        {
            // Null for a null or empty path, but an empty list for a folder that does not exist.
            if (string.IsNullOrEmpty(path))
                return null;

            var list = new List<Order>();
            if (Directory.Exists(path))
            {
                foreach (var fileName in Directory.GetFiles(path, "*.xml"))
                {
                    // A file name with fewer than three parts is not an order file.
                    if (new FileInfo(fileName).Name.Split('_').Length < 3)
                        continue;

                    var file = new FileInfo(fileName).Name;
                    var splitted = file.Split('_');

                    // Name parts are 0 meeting number, 1 date, 2 hour and 3 meeting hour. In
                    // 3_D_14-30-05_order.xml the fourth part is order.xml, so the meeting hour
                    // falls back to "0" below.
                    var numberOfMeeting = splitted[0];
                    var date = splitted[1];
                    var hour = splitted[2];
                    string meetingHour = null;
                    if (splitted.Length > 3 && splitted[3] != "order.xml")
                    {

                        meetingHour = splitted[3];
                    }

                    var o = new Order
                    {
                        Date = date,
                        MeetingNumber = numberOfMeeting,
                        MeetingHour = meetingHour ?? "0",
                        Hour = hour,
                        File = file,
                        FilePath = path
                    };
                    // Keeps the first file seen for each date, meeting number and meeting hour.
                    // This happens before sorting, so which file, and therefore which Hour and
                    // File, stands for the group follows Directory.GetFiles order.
                    if (list.Count > 0)
                    {
                        if (list.Exists(o1 =>
                        {
                            return o1.Date == o.Date
                                   && o1.MeetingNumber == o.MeetingNumber
                                   && o1.MeetingHour == o.MeetingHour;
                        }))
                            continue;

                        list.Add(o);

                    }
                    else
                    {
                        list.Add(o);
                    }
                }
                // Newest first: date strings are compared in descending order, then hours
                // descending. CompareTo is a culture-aware string comparison, so dates sort
                // chronologically only when their text does.
                if (list.Count > 0)
                    list.Sort((p1, p2) =>
                    {
                        if (p1.Date != p2.Date)
                        return p2.Date.CompareTo(p1.Date);

                        return p2.Hour.CompareTo(p1.Hour);
                    });
            }

            return list;
        }

        /// <summary>
        /// Every order file of one meeting number and meeting hour, across all dates, from the
        /// Orders folder only. Returns null when either argument is null or empty.
        /// </summary>
        public static List<Order> GetDateOrders(string NumberOfMeeting, string MeetingHour)
        {
            if (string.IsNullOrEmpty(NumberOfMeeting) || string.IsNullOrEmpty(MeetingHour))
                return null;

            var list = new List<Order>();
            if (Directory.Exists(Path.Combine(Environment.CurrentDirectory, "Orders")))
            {
                // The * spans the date and hour parts between the meeting number and the meeting
                // hour.
                foreach (
                    var fileName in
                        Directory.GetFiles(Path.Combine(Environment.CurrentDirectory, "Orders"),
                            NumberOfMeeting + "*" + MeetingHour + "_order.xml"))
                {
                    if (new FileInfo(fileName).Name.Split('_').Length < 3)
                        continue;

                    var file = new FileInfo(fileName).Name;
                    var splitted = file.Split('_');
                    var numberOfMeeting = splitted[0];
                    var date = splitted[1];
                    var hour = splitted[2];
                    // The meeting hour comes from the argument, not from the file name.
                    var meetingHour = MeetingHour;
                    var o = new Order { Date = date, MeetingNumber = numberOfMeeting, MeetingHour = meetingHour, Hour = hour, File = file, FilePath = new FileInfo(fileName).DirectoryName };

                    list.Add(o);
                }
                // Sorted by hour text only, ascending and ordinal, so files of different dates
                // interleave by hour.
                if (list.Count > 0)
                    list.Sort((p1, p2) => String.Compare(p1.Hour, p2.Hour, System.StringComparison.Ordinal));
            }

            return list;
        }
    }
}
