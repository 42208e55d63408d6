using System.ComponentModel;
using System.Diagnostics;

namespace MimeNo.WebTool {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UploadPlumpFile", WrapperNamespace="http://webtool.example/", IsWrapped=true)]
    public class UploadPlumpFileRequest {
        public UploadPlumpFileRequest()
        {
        }

        public UploadPlumpFileRequest(
                    byte[] f,
                    string fileName,
                    string email)
        {
            this.f = f;
            this.fileName = fileName;
            this.email = email;
        }
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://webtool.example/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] f;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://webtool.example/", Order=1)]
        public string fileName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://webtool.example/", Order=2)]
        public string email;
    }
}
