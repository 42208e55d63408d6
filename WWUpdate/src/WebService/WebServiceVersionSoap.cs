using System.ServiceModel;
using System.CodeDom.Compiler;

namespace WWUpdate.WebService
{
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [ServiceContract(ConfigurationName = "WebServiceVersion.WebServiceVersionSoap")]
    public interface WebServiceVersionSoap
    {
        [OperationContract(Action = "http://tempuri.org/GetVersion", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        int GetVersion(string softwareName);

        [OperationContract(Action = "http://tempuri.org/GetVersionString", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        string GetVersionString(string softwareName);

        [OperationContract(Action = "http://tempuri.org/GetUpdateXmlFile", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        System.Data.DataSet GetUpdateXmlFile(string softwareName);
    }
}
