namespace MimeNo.WebTool {
    using System.Data;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetPicLibraryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetPicLibraryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((string[])(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class WebToolSoapClient : System.ServiceModel.ClientBase<WebToolSoap>, WebToolSoap {
        
        private BeginOperationDelegate onBeginInsertLogDelegate;
        
        private EndOperationDelegate onEndInsertLogDelegate;
        
        private System.Threading.SendOrPostCallback onInsertLogCompletedDelegate;
        
        private BeginOperationDelegate onBeginRegisterDelegate;
        
        private EndOperationDelegate onEndRegisterDelegate;
        
        private System.Threading.SendOrPostCallback onRegisterCompletedDelegate;
        
        private BeginOperationDelegate onBeginSendEmailDelegate;
        
        private EndOperationDelegate onEndSendEmailDelegate;
        
        private System.Threading.SendOrPostCallback onSendEmailCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetPicLibraryDelegate;
        
        private EndOperationDelegate onEndGetPicLibraryDelegate;
        
        private System.Threading.SendOrPostCallback onGetPicLibraryCompletedDelegate;
        
        public WebToolSoapClient() {
        }
        
        public WebToolSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public WebToolSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public WebToolSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public WebToolSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> InsertLogCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> RegisterCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SendEmailCompleted;
        
        public event System.EventHandler<GetPicLibraryCompletedEventArgs> GetPicLibraryCompleted;
        
        public void InsertLog(string softwareName, string message) {
            base.Channel.InsertLog(softwareName, message);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginInsertLog(string softwareName, string message, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginInsertLog(softwareName, message, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndInsertLog(System.IAsyncResult result) {
            base.Channel.EndInsertLog(result);
        }
        
        private System.IAsyncResult OnBeginInsertLog(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string softwareName = ((string)(inValues[0]));
            string message = ((string)(inValues[1]));
            return this.BeginInsertLog(softwareName, message, callback, asyncState);
        }
        
        private object[] OnEndInsertLog(System.IAsyncResult result) {
            this.EndInsertLog(result);
            return null;
        }
        
        private void OnInsertLogCompleted(object state) {
            if ((this.InsertLogCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.InsertLogCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void InsertLogAsync(string softwareName, string message) {
            this.InsertLogAsync(softwareName, message, null);
        }
        
        public void InsertLogAsync(string softwareName, string message, object userState) {
            if ((this.onBeginInsertLogDelegate == null)) {
                this.onBeginInsertLogDelegate = new BeginOperationDelegate(this.OnBeginInsertLog);
            }
            if ((this.onEndInsertLogDelegate == null)) {
                this.onEndInsertLogDelegate = new EndOperationDelegate(this.OnEndInsertLog);
            }
            if ((this.onInsertLogCompletedDelegate == null)) {
                this.onInsertLogCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnInsertLogCompleted);
            }
            base.InvokeAsync(this.onBeginInsertLogDelegate, new object[] {
                        softwareName,
                        message}, this.onEndInsertLogDelegate, this.onInsertLogCompletedDelegate, userState);
        }
        
        public void Register(string softWare, string name, string email, System.DateTime startDate, System.DateTime endDate, string key, string processorInfo) {
            base.Channel.Register(softWare, name, email, startDate, endDate, key, processorInfo);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRegister(string softWare, string name, string email, System.DateTime startDate, System.DateTime endDate, string key, string processorInfo, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRegister(softWare, name, email, startDate, endDate, key, processorInfo, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndRegister(System.IAsyncResult result) {
            base.Channel.EndRegister(result);
        }
        
        private System.IAsyncResult OnBeginRegister(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string softWare = ((string)(inValues[0]));
            string name = ((string)(inValues[1]));
            string email = ((string)(inValues[2]));
            System.DateTime startDate = ((System.DateTime)(inValues[3]));
            System.DateTime endDate = ((System.DateTime)(inValues[4]));
            string key = ((string)(inValues[5]));
            string processorInfo = ((string)(inValues[6]));
            return this.BeginRegister(softWare, name, email, startDate, endDate, key, processorInfo, callback, asyncState);
        }
        
        private object[] OnEndRegister(System.IAsyncResult result) {
            this.EndRegister(result);
            return null;
        }
        
        private void OnRegisterCompleted(object state) {
            if ((this.RegisterCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.RegisterCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RegisterAsync(string softWare, string name, string email, System.DateTime startDate, System.DateTime endDate, string key, string processorInfo) {
            this.RegisterAsync(softWare, name, email, startDate, endDate, key, processorInfo, null);
        }
        
        public void RegisterAsync(string softWare, string name, string email, System.DateTime startDate, System.DateTime endDate, string key, string processorInfo, object userState) {
            if ((this.onBeginRegisterDelegate == null)) {
                this.onBeginRegisterDelegate = new BeginOperationDelegate(this.OnBeginRegister);
            }
            if ((this.onEndRegisterDelegate == null)) {
                this.onEndRegisterDelegate = new EndOperationDelegate(this.OnEndRegister);
            }
            if ((this.onRegisterCompletedDelegate == null)) {
                this.onRegisterCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRegisterCompleted);
            }
            base.InvokeAsync(this.onBeginRegisterDelegate, new object[] {
                        softWare,
                        name,
                        email,
                        startDate,
                        endDate,
                        key,
                        processorInfo}, this.onEndRegisterDelegate, this.onRegisterCompletedDelegate, userState);
        }
        
        public System.Data.DataSet GetLicenseOld(string softWare, string name, string key) {
            return base.Channel.GetLicenseOld(softWare, name, key);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetLicenseOld(string softWare, string name, string key, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetLicenseOld(softWare, name, key, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Data.DataSet EndGetLicenseOld(System.IAsyncResult result) {
            return base.Channel.EndGetLicenseOld(result);
        }
        
        public string GetCentre(string code) {
            return base.Channel.GetCentre(code);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetCentre(string code, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCentre(code, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndGetCentre(System.IAsyncResult result) {
            return base.Channel.EndGetCentre(result);
        }
        
        public string GetGeneral(string code) {
            return base.Channel.GetGeneral(code);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetGeneral(string code, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetGeneral(code, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndGetGeneral(System.IAsyncResult result) {
            return base.Channel.EndGetGeneral(result);
        }
        
        public System.Data.DataSet GetLicense(string softWare, string name, string email, string key) {
            return base.Channel.GetLicense(softWare, name, email, key);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetLicense(string softWare, string name, string email, string key, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetLicense(softWare, name, email, key, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Data.DataSet EndGetLicense(System.IAsyncResult result) {
            return base.Channel.EndGetLicense(result);
        }
        
        public int SynchroniseSectionPlump(string email, string name, string image) {
            return base.Channel.SynchroniseSectionPlump(email, name, image);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSynchroniseSectionPlump(string email, string name, string image, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSynchroniseSectionPlump(email, name, image, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndSynchroniseSectionPlump(System.IAsyncResult result) {
            return base.Channel.EndSynchroniseSectionPlump(result);
        }
        
        public int GetPlumpUserId(string email) {
            return base.Channel.GetPlumpUserId(email);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetPlumpUserId(string email, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetPlumpUserId(email, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndGetPlumpUserId(System.IAsyncResult result) {
            return base.Channel.EndGetPlumpUserId(result);
        }
        
        public UploadPlumpFileResponse UploadPlumpFile(UploadPlumpFileRequest request) {
            return base.Channel.UploadPlumpFile(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUploadPlumpFile(UploadPlumpFileRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUploadPlumpFile(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public UploadPlumpFileResponse EndUploadPlumpFile(System.IAsyncResult result) {
            return base.Channel.EndUploadPlumpFile(result);
        }
        
        public int SynchronisePlumpProduct(string email, double price, string code, string name, string image, string sectionName) {
            return base.Channel.SynchronisePlumpProduct(email, price, code, name, image, sectionName);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSynchronisePlumpProduct(string email, double price, string code, string name, string image, string sectionName, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSynchronisePlumpProduct(email, price, code, name, image, sectionName, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndSynchronisePlumpProduct(System.IAsyncResult result) {
            return base.Channel.EndSynchronisePlumpProduct(result);
        }
        
        public void SendEmail(string msg) {
            base.Channel.SendEmail(msg);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSendEmail(string msg, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSendEmail(msg, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSendEmail(System.IAsyncResult result) {
            base.Channel.EndSendEmail(result);
        }
        
        private System.IAsyncResult OnBeginSendEmail(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string msg = ((string)(inValues[0]));
            return this.BeginSendEmail(msg, callback, asyncState);
        }
        
        private object[] OnEndSendEmail(System.IAsyncResult result) {
            this.EndSendEmail(result);
            return null;
        }
        
        private void OnSendEmailCompleted(object state) {
            if ((this.SendEmailCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SendEmailCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SendEmailAsync(string msg) {
            this.SendEmailAsync(msg, null);
        }
        
        public void SendEmailAsync(string msg, object userState) {
            if ((this.onBeginSendEmailDelegate == null)) {
                this.onBeginSendEmailDelegate = new BeginOperationDelegate(this.OnBeginSendEmail);
            }
            if ((this.onEndSendEmailDelegate == null)) {
                this.onEndSendEmailDelegate = new EndOperationDelegate(this.OnEndSendEmail);
            }
            if ((this.onSendEmailCompletedDelegate == null)) {
                this.onSendEmailCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSendEmailCompleted);
            }
            base.InvokeAsync(this.onBeginSendEmailDelegate, new object[] {
                        msg}, this.onEndSendEmailDelegate, this.onSendEmailCompletedDelegate, userState);
        }
        
        public string[] GetPicLibrary() {
            return base.Channel.GetPicLibrary();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetPicLibrary(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetPicLibrary(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string[] EndGetPicLibrary(System.IAsyncResult result) {
            return base.Channel.EndGetPicLibrary(result);
        }
        
        private System.IAsyncResult OnBeginGetPicLibrary(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetPicLibrary(callback, asyncState);
        }
        
        private object[] OnEndGetPicLibrary(System.IAsyncResult result) {
            string[] retVal = this.EndGetPicLibrary(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetPicLibraryCompleted(object state) {
            if ((this.GetPicLibraryCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetPicLibraryCompleted(this, new GetPicLibraryCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetPicLibraryAsync() {
            this.GetPicLibraryAsync(null);
        }
        
        public void GetPicLibraryAsync(object userState) {
            if ((this.onBeginGetPicLibraryDelegate == null)) {
                this.onBeginGetPicLibraryDelegate = new BeginOperationDelegate(this.OnBeginGetPicLibrary);
            }
            if ((this.onEndGetPicLibraryDelegate == null)) {
                this.onEndGetPicLibraryDelegate = new EndOperationDelegate(this.OnEndGetPicLibrary);
            }
            if ((this.onGetPicLibraryCompletedDelegate == null)) {
                this.onGetPicLibraryCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPicLibraryCompleted);
            }
            base.InvokeAsync(this.onBeginGetPicLibraryDelegate, null, this.onEndGetPicLibraryDelegate, this.onGetPicLibraryCompletedDelegate, userState);
        }
    }
}
