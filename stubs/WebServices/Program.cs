// Stand-in for the two web services the programs call, which can't be had here: the web tool
// (licence, logs, picture library) and the version service (versions and update files). It hosts
// both with WCF on 127.0.0.1, under the clients' contract namespaces and actions, with only the
// operations the programs call, and serves the pictures and update files over HTTP itself.
// The licence operations always refuse: this stand-in never grants a licence.
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.ServiceModel;

namespace WebServices
{
    [ServiceContract(Namespace = "http://CalberoWebTool.org/", ConfigurationName = "WebTool.WebToolSoap")]
    public interface IWebTool
    {
        [OperationContract(Action = "http://CalberoWebTool.org/InsertLog")]
        [XmlSerializerFormat(SupportFaults = true)]
        void InsertLog(string softwareName, string message);

        [OperationContract(Action = "http://CalberoWebTool.org/Register")]
        [XmlSerializerFormat(SupportFaults = true)]
        void Register(string softWare, string name, string email, DateTime startDate, DateTime endDate, string key, string processorInfo);

        [OperationContract(Action = "http://CalberoWebTool.org/GetLicense")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet GetLicense(string softWare, string name, string email, string key);

        [OperationContract(Action = "http://CalberoWebTool.org/SendEmail")]
        [XmlSerializerFormat(SupportFaults = true)]
        void SendEmail(string msg);

        [OperationContract(Action = "http://CalberoWebTool.org/GetPicLibrary")]
        [XmlSerializerFormat(SupportFaults = true)]
        string[] GetPicLibrary();
    }

    [ServiceContract(ConfigurationName = "WebServiceVersion.WebServiceVersionSoap")]
    public interface IWebServiceVersion
    {
        [OperationContract(Action = "http://tempuri.org/GetVersion")]
        [XmlSerializerFormat(SupportFaults = true)]
        int GetVersion(string softwareName);

        [OperationContract(Action = "http://tempuri.org/GetVersionString")]
        [XmlSerializerFormat(SupportFaults = true)]
        string GetVersionString(string softwareName);

        [OperationContract(Action = "http://tempuri.org/GetUpdateXmlFile")]
        [XmlSerializerFormat(SupportFaults = true)]
        DataSet GetUpdateXmlFile(string softwareName);
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple, UseSynchronizationContext = false)]
    public class Services : IWebTool, IWebServiceVersion
    {
        private readonly string _pictures;
        private readonly string _updates;
        private readonly string _files;
        private readonly string _log;

        public Services(string pictures, string updates, string files, string log)
        {
            _pictures = pictures;
            _updates = updates;
            _files = files;
            _log = log;
        }

        private void Log(string message)
        {
            lock (this)
                File.AppendAllText(_log, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + message + Environment.NewLine);
        }

        public void InsertLog(string softwareName, string message)
        {
            Log("InsertLog " + softwareName + ": " + message);
        }

        public void Register(string softWare, string name, string email, DateTime startDate, DateTime endDate, string key, string processorInfo)
        {
            Log("Register refused " + softWare + ": " + name + " " + email + " " + startDate.ToString("yyyy-MM-dd") + " " + key + " " + processorInfo);
            throw new FaultException("No licence is granted here.");
        }

        public DataSet GetLicense(string softWare, string name, string email, string key)
        {
            Log("GetLicense refused " + softWare + ": " + name + " " + email + " " + key);
            throw new FaultException("No licence is granted here.");
        }

        public void SendEmail(string msg)
        {
            Log("SendEmail: " + msg);
        }

        public string[] GetPicLibrary()
        {
            return Directory.GetFiles(_pictures).Select(f => _files + "pictures/" + Path.GetFileName(f)).ToArray();
        }

        private string ProgramFile
        {
            get { return Path.Combine(_updates, "PelneTec.exe"); }
        }

        public int GetVersion(string softwareName)
        {
            return File.Exists(ProgramFile) ? Convert.ToInt32(GetVersionString(softwareName).Replace(".", "")) : -1;
        }

        public string GetVersionString(string softwareName)
        {
            return File.Exists(ProgramFile) ? FileVersionInfo.GetVersionInfo(ProgramFile).ProductVersion : "";
        }

        /// <summary>
        /// One row a file of the updates folder: its address here, its name in the program's
        /// folder, that name's folder (empty for the program's own folder) and overwrite.
        /// </summary>
        public DataSet GetUpdateXmlFile(string softwareName)
        {
            var table = new DataTable("File");
            table.Columns.Add("Url", typeof(string));
            table.Columns.Add("FileName", typeof(string));
            table.Columns.Add("Folder", typeof(string));
            table.Columns.Add("Overwrite", typeof(bool));
            foreach (var file in Directory.GetFiles(_updates, "*", SearchOption.AllDirectories))
            {
                var name = file.Substring(_updates.Length).TrimStart('/').Replace('\\', '/');
                table.Rows.Add(_files + "updates/" + name, name, Path.GetDirectoryName(name), true);
            }
            var dataSet = new DataSet("Update");
            dataSet.Tables.Add(table);
            return dataSet;
        }
    }

    public static class Program
    {
        public const int Port = 8731;

        /// <summary>
        /// Usage: WebServices.exe PICTURES_FOLDER UPDATES_FOLDER. The services answer on
        /// http://127.0.0.1:8731/ and the files on http://127.0.0.1:8732/; calls are logged to
        /// WebServices_log.txt in the current folder.
        /// </summary>
        public static void Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("Usage: WebServices.exe PICTURES_FOLDER UPDATES_FOLDER");
                Environment.Exit(2);
            }
            var pictures = Path.GetFullPath(args[0]);
            var updates = Path.GetFullPath(args[1]);
            var files = "http://127.0.0.1:" + (Port + 1) + "/";

            var host = new ServiceHost(new Services(pictures, updates, files, Path.Combine(Environment.CurrentDirectory, "WebServices_log.txt")));
            host.AddServiceEndpoint(typeof(IWebTool), new BasicHttpBinding(), "http://127.0.0.1:" + Port + "/WebTool");
            host.AddServiceEndpoint(typeof(IWebServiceVersion), new BasicHttpBinding(), "http://127.0.0.1:" + Port + "/WebServiceVersion");
            host.Open();

            var listener = new HttpListener();
            listener.Prefixes.Add(files);
            listener.Start();
            Console.WriteLine("Web services on http://127.0.0.1:" + Port + "/ - stop with Ctrl+C");
            Serve(listener, pictures, updates);
        }

        /// <summary>
        /// Serves the files of the pictures and updates folders, one request at a time.
        /// </summary>
        private static void Serve(HttpListener listener, string pictures, string updates)
        {
            while (true)
            {
                var context = listener.GetContext();
                var path = Uri.UnescapeDataString(context.Request.Url.AbsolutePath).TrimStart('/');
                var root = path.StartsWith("pictures/") ? pictures : path.StartsWith("updates/") ? updates : null;
                var file = root == null ? null : Path.Combine(root, path.Substring(path.IndexOf('/') + 1));
                if (file != null && File.Exists(file))
                {
                    var bytes = File.ReadAllBytes(file);
                    context.Response.ContentLength64 = bytes.Length;
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                }
                else
                {
                    context.Response.StatusCode = 404;
                }
                context.Response.Close();
            }
        }
    }
}
