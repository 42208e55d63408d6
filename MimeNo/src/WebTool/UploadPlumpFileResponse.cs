namespace MimeNo.WebTool {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UploadPlumpFileResponse", WrapperNamespace="http://webtool.example/", IsWrapped=true)]
    public class UploadPlumpFileResponse {
        public UploadPlumpFileResponse()
        {
        }

        public UploadPlumpFileResponse(string UploadPlumpFileResult)
        {
            this.UploadPlumpFileResult = UploadPlumpFileResult;
        }
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://webtool.example/", Order=0)]
        public string UploadPlumpFileResult;
    }
}
