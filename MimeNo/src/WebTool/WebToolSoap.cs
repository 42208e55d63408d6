namespace MimeNo.WebTool {
    using System.Data;
    using System.ServiceModel;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://CalberoWebTool.org/", ConfigurationName="WebTool.WebToolSoap")]
    public interface WebToolSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://CalberoWebTool.org/InsertLog", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void InsertLog(string softwareName, string message);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://CalberoWebTool.org/InsertLog", ReplyAction="*")]
        System.IAsyncResult BeginInsertLog(string softwareName, string message, System.AsyncCallback callback, object asyncState);
        
        void EndInsertLog(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://CalberoWebTool.org/Register", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void Register(string softWare, string name, string email, System.DateTime startDate, System.DateTime endDate, string key, string processorInfo);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://CalberoWebTool.org/Register", ReplyAction="*")]
        System.IAsyncResult BeginRegister(string softWare, string name, string email, System.DateTime startDate, System.DateTime endDate, string key, string processorInfo, System.AsyncCallback callback, object asyncState);
        
        void EndRegister(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://CalberoWebTool.org/GetLicenseOld", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet GetLicenseOld(string softWare, string name, string key);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://CalberoWebTool.org/GetLicenseOld", ReplyAction="*")]
        System.IAsyncResult BeginGetLicenseOld(string softWare, string name, string key, System.AsyncCallback callback, object asyncState);
        
        System.Data.DataSet EndGetLicenseOld(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://CalberoWebTool.org/GetCentre", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetCentre(string code);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://CalberoWebTool.org/GetCentre", ReplyAction="*")]
        System.IAsyncResult BeginGetCentre(string code, System.AsyncCallback callback, object asyncState);
        
        string EndGetCentre(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://CalberoWebTool.org/GetGeneral", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetGeneral(string code);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://CalberoWebTool.org/GetGeneral", ReplyAction="*")]
        System.IAsyncResult BeginGetGeneral(string code, System.AsyncCallback callback, object asyncState);
        
        string EndGetGeneral(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://CalberoWebTool.org/GetLicense", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet GetLicense(string softWare, string name, string email, string key);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://CalberoWebTool.org/GetLicense", ReplyAction="*")]
        System.IAsyncResult BeginGetLicense(string softWare, string name, string email, string key, System.AsyncCallback callback, object asyncState);
        
        System.Data.DataSet EndGetLicense(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://CalberoWebTool.org/SynchroniseSectionPlump", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int SynchroniseSectionPlump(string email, string name, string image);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://CalberoWebTool.org/SynchroniseSectionPlump", ReplyAction="*")]
        System.IAsyncResult BeginSynchroniseSectionPlump(string email, string name, string image, System.AsyncCallback callback, object asyncState);
        
        int EndSynchroniseSectionPlump(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://CalberoWebTool.org/GetPlumpUserId", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int GetPlumpUserId(string email);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://CalberoWebTool.org/GetPlumpUserId", ReplyAction="*")]
        System.IAsyncResult BeginGetPlumpUserId(string email, System.AsyncCallback callback, object asyncState);
        
        int EndGetPlumpUserId(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://CalberoWebTool.org/UploadPlumpFile", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        UploadPlumpFileResponse UploadPlumpFile(UploadPlumpFileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://CalberoWebTool.org/UploadPlumpFile", ReplyAction="*")]
        System.IAsyncResult BeginUploadPlumpFile(UploadPlumpFileRequest request, System.AsyncCallback callback, object asyncState);
        
        UploadPlumpFileResponse EndUploadPlumpFile(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://CalberoWebTool.org/SynchronisePlumpProduct", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int SynchronisePlumpProduct(string email, double price, string code, string name, string image, string sectionName);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://CalberoWebTool.org/SynchronisePlumpProduct", ReplyAction="*")]
        System.IAsyncResult BeginSynchronisePlumpProduct(string email, double price, string code, string name, string image, string sectionName, System.AsyncCallback callback, object asyncState);
        
        int EndSynchronisePlumpProduct(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://CalberoWebTool.org/SendEmail", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void SendEmail(string msg);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://CalberoWebTool.org/SendEmail", ReplyAction="*")]
        System.IAsyncResult BeginSendEmail(string msg, System.AsyncCallback callback, object asyncState);
        
        void EndSendEmail(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://CalberoWebTool.org/GetPicLibrary", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string[] GetPicLibrary();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://CalberoWebTool.org/GetPicLibrary", ReplyAction="*")]
        System.IAsyncResult BeginGetPicLibrary(System.AsyncCallback callback, object asyncState);
        
        string[] EndGetPicLibrary(System.IAsyncResult result);
    }
}
