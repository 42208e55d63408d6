using System.ServiceModel;

namespace PelneTec.WebTool
{
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName="UploadPlumpFile", WrapperNamespace="http://shoptool.example/", IsWrapped=true)]
    public class UploadPlumpFileRequest
    {
        [MessageBodyMember(Namespace = "http://shoptool.example/", Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute(DataType = "base64Binary")]
        public byte[] f;

        [MessageBodyMember(Namespace="http://shoptool.example/", Order=1)]
        public string fileName;

        [MessageBodyMember(Namespace="http://shoptool.example/", Order=2)]
        public string email;

        public UploadPlumpFileRequest()
        {
        }

        public UploadPlumpFileRequest(byte[] f, string fileName, string email)
        {
            this.f = f;
            this.fileName = fileName;
            this.email = email;
        }
    }
}
