namespace PelneTec.WebServiceVersion {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="WebServiceVersion.WebServiceVersionSoap")]
    public interface WebServiceVersionSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetVersion", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int GetVersion(string softwareName);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GetVersion", ReplyAction="*")]
        System.IAsyncResult BeginGetVersion(string softwareName, System.AsyncCallback callback, object asyncState);
        
        int EndGetVersion(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetVersionString", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetVersionString(string softwareName);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GetVersionString", ReplyAction="*")]
        System.IAsyncResult BeginGetVersionString(string softwareName, System.AsyncCallback callback, object asyncState);
        
        string EndGetVersionString(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetUpdateXmlFile", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet GetUpdateXmlFile(string softwareName);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GetUpdateXmlFile", ReplyAction="*")]
        System.IAsyncResult BeginGetUpdateXmlFile(string softwareName, System.AsyncCallback callback, object asyncState);
        
        System.Data.DataSet EndGetUpdateXmlFile(System.IAsyncResult result);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetVersionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetVersionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public int Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetVersionStringCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetVersionStringCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetUpdateXmlFileCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetUpdateXmlFileCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Data.DataSet Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Data.DataSet)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class WebServiceVersionSoapClient : System.ServiceModel.ClientBase<WebServiceVersionSoap>, WebServiceVersionSoap {
        private BeginOperationDelegate onBeginGetVersionDelegate;
        
        private EndOperationDelegate onEndGetVersionDelegate;
        
        private System.Threading.SendOrPostCallback onGetVersionCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetVersionStringDelegate;
        
        private EndOperationDelegate onEndGetVersionStringDelegate;
        
        private System.Threading.SendOrPostCallback onGetVersionStringCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetUpdateXmlFileDelegate;
        
        private EndOperationDelegate onEndGetUpdateXmlFileDelegate;
        
        private System.Threading.SendOrPostCallback onGetUpdateXmlFileCompletedDelegate;
        
        public WebServiceVersionSoapClient() {
        }
        
        public WebServiceVersionSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public WebServiceVersionSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public WebServiceVersionSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public WebServiceVersionSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public event System.EventHandler<GetVersionCompletedEventArgs> GetVersionCompleted;
        
        public event System.EventHandler<GetVersionStringCompletedEventArgs> GetVersionStringCompleted;
        
        public event System.EventHandler<GetUpdateXmlFileCompletedEventArgs> GetUpdateXmlFileCompleted;
        
        public int GetVersion(string softwareName) {
            return base.Channel.GetVersion(softwareName);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetVersion(string softwareName, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetVersion(softwareName, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndGetVersion(System.IAsyncResult result) {
            return base.Channel.EndGetVersion(result);
        }
        
        private System.IAsyncResult OnBeginGetVersion(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string softwareName = ((string)(inValues[0]));
            return this.BeginGetVersion(softwareName, callback, asyncState);
        }
        
        private object[] OnEndGetVersion(System.IAsyncResult result) {
            int retVal = this.EndGetVersion(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetVersionCompleted(object state) {
            if ((this.GetVersionCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetVersionCompleted(this, new GetVersionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetVersionAsync(string softwareName) {
            this.GetVersionAsync(softwareName, null);
        }
        
        public void GetVersionAsync(string softwareName, object userState) {
            if ((this.onBeginGetVersionDelegate == null)) {
                this.onBeginGetVersionDelegate = new BeginOperationDelegate(this.OnBeginGetVersion);
            }
            if ((this.onEndGetVersionDelegate == null)) {
                this.onEndGetVersionDelegate = new EndOperationDelegate(this.OnEndGetVersion);
            }
            if ((this.onGetVersionCompletedDelegate == null)) {
                this.onGetVersionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetVersionCompleted);
            }
            base.InvokeAsync(this.onBeginGetVersionDelegate, new object[] {
                        softwareName}, this.onEndGetVersionDelegate, this.onGetVersionCompletedDelegate, userState);
        }
        
        public string GetVersionString(string softwareName) {
            return base.Channel.GetVersionString(softwareName);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetVersionString(string softwareName, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetVersionString(softwareName, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndGetVersionString(System.IAsyncResult result) {
            return base.Channel.EndGetVersionString(result);
        }
        
        private System.IAsyncResult OnBeginGetVersionString(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string softwareName = ((string)(inValues[0]));
            return this.BeginGetVersionString(softwareName, callback, asyncState);
        }
        
        private object[] OnEndGetVersionString(System.IAsyncResult result) {
            string retVal = this.EndGetVersionString(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetVersionStringCompleted(object state) {
            if ((this.GetVersionStringCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetVersionStringCompleted(this, new GetVersionStringCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetVersionStringAsync(string softwareName) {
            this.GetVersionStringAsync(softwareName, null);
        }
        
        public void GetVersionStringAsync(string softwareName, object userState) {
            if ((this.onBeginGetVersionStringDelegate == null)) {
                this.onBeginGetVersionStringDelegate = new BeginOperationDelegate(this.OnBeginGetVersionString);
            }
            if ((this.onEndGetVersionStringDelegate == null)) {
                this.onEndGetVersionStringDelegate = new EndOperationDelegate(this.OnEndGetVersionString);
            }
            if ((this.onGetVersionStringCompletedDelegate == null)) {
                this.onGetVersionStringCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetVersionStringCompleted);
            }
            base.InvokeAsync(this.onBeginGetVersionStringDelegate, new object[] {
                        softwareName}, this.onEndGetVersionStringDelegate, this.onGetVersionStringCompletedDelegate, userState);
        }
        
        public System.Data.DataSet GetUpdateXmlFile(string softwareName) {
            return base.Channel.GetUpdateXmlFile(softwareName);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetUpdateXmlFile(string softwareName, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetUpdateXmlFile(softwareName, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Data.DataSet EndGetUpdateXmlFile(System.IAsyncResult result) {
            return base.Channel.EndGetUpdateXmlFile(result);
        }
        
        private System.IAsyncResult OnBeginGetUpdateXmlFile(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string softwareName = ((string)(inValues[0]));
            return this.BeginGetUpdateXmlFile(softwareName, callback, asyncState);
        }
        
        private object[] OnEndGetUpdateXmlFile(System.IAsyncResult result) {
            System.Data.DataSet retVal = this.EndGetUpdateXmlFile(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetUpdateXmlFileCompleted(object state) {
            if ((this.GetUpdateXmlFileCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetUpdateXmlFileCompleted(this, new GetUpdateXmlFileCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetUpdateXmlFileAsync(string softwareName) {
            this.GetUpdateXmlFileAsync(softwareName, null);
        }
        
        public void GetUpdateXmlFileAsync(string softwareName, object userState) {
            if ((this.onBeginGetUpdateXmlFileDelegate == null)) {
                this.onBeginGetUpdateXmlFileDelegate = new BeginOperationDelegate(this.OnBeginGetUpdateXmlFile);
            }
            if ((this.onEndGetUpdateXmlFileDelegate == null)) {
                this.onEndGetUpdateXmlFileDelegate = new EndOperationDelegate(this.OnEndGetUpdateXmlFile);
            }
            if ((this.onGetUpdateXmlFileCompletedDelegate == null)) {
                this.onGetUpdateXmlFileCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetUpdateXmlFileCompleted);
            }
            base.InvokeAsync(this.onBeginGetUpdateXmlFileDelegate, new object[] {
                        softwareName}, this.onEndGetUpdateXmlFileDelegate, this.onGetUpdateXmlFileCompletedDelegate, userState);
        }
    }
}
