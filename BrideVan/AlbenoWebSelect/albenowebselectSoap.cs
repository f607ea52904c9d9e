using System.CodeDom.Compiler;
using System.Xml.Serialization;
using System.ServiceModel;

namespace BrideVan.AlbenoWebSelect
{
    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [ServiceContractAttribute(Name = "albeno.web.selectSoap", Namespace = "http://albeno.example/albeno.web.select/", ConfigurationName = "AlbenoWebSelect.albenowebselectSoap")]
    public interface albenowebselectSoap
    {
        [ServiceKnownType(typeof(object[][]))]
        [OperationContractAttribute(Action = "http://albeno.example/albeno.web.select/Select", ReplyAction = "*")]
        [XmlSerializerFormatAttribute()]
        SelectResponse Select(SelectRequest request);
    }
}
