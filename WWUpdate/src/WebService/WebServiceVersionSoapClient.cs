using System.ServiceModel;
using System.CodeDom.Compiler;
using System.Diagnostics;

namespace WWUpdate.WebService
{
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThrough()]
    public partial class WebServiceVersionSoapClient : ClientBase<WebServiceVersionSoap>, WebServiceVersionSoap
    {
        public WebServiceVersionSoapClient()
        {
        }

        public WebServiceVersionSoapClient(string endpointConfigurationName)
            : base(endpointConfigurationName)
        {
        }

        public WebServiceVersionSoapClient(string endpointConfigurationName, string remoteAddress)
            : base(endpointConfigurationName, remoteAddress)
        {
        }

        public WebServiceVersionSoapClient(string endpointConfigurationName, EndpointAddress remoteAddress)
            : base(endpointConfigurationName, remoteAddress)
        {
        }

        public WebServiceVersionSoapClient(System.ServiceModel.Channels.Binding binding, EndpointAddress remoteAddress)
            : base(binding, remoteAddress)
        {
        }

        public int GetVersion(string softwareName)
        {

            return base.Channel.GetVersion(softwareName);
        }

        public string GetVersionString(string softwareName)
        {

            return base.Channel.GetVersionString(softwareName);
        }

        public System.Data.DataSet GetUpdateXmlFile(string softwareName)
        {

            return base.Channel.GetUpdateXmlFile(softwareName);
        }
    }
}
