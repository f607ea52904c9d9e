using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;
using System.ServiceModel;

namespace BrideVan.AlbenoWebSelect
{
    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [MessageContractAttribute(WrapperName = "Select", WrapperNamespace = "http://albeno.example/albeno.web.select/", IsWrapped = true)]
    public class SelectRequest
    {

        [MessageBodyMemberAttribute(Namespace = "http://albeno.example/albeno.web.select/", Order = 0)]
        public string host;

        [MessageBodyMemberAttribute(Namespace = "http://albeno.example/albeno.web.select/", Order = 1)]
        public string catalog;

        [MessageBodyMemberAttribute(Namespace = "http://albeno.example/albeno.web.select/", Order = 2)]
        public string hostUser;

        [MessageBodyMemberAttribute(Namespace = "http://albeno.example/albeno.web.select/", Order = 3)]
        public string hostPassword;

        [MessageBodyMemberAttribute(Namespace = "http://albeno.example/albeno.web.select/", Order = 4)]
        public string storedProcedure;

        [MessageBodyMemberAttribute(Namespace = "http://albeno.example/albeno.web.select/", Order = 5)]
        public int commandTimeout;

        [MessageBodyMemberAttribute(Namespace = "http://albeno.example/albeno.web.select/", Order = 6)]
        [System.Xml.Serialization.XmlArrayItemAttribute("ArrayOfAnyType", NestingLevel = 0)]
        [System.Xml.Serialization.XmlArrayItemAttribute(NestingLevel = 1)]
        public object[][] vrednost;

        public SelectRequest()
        {
        }

        public SelectRequest(string host, string catalog, string hostUser, string hostPassword, string storedProcedure, int commandTimeout, object[][] vrednost)
        {
            this.host = host;
            this.catalog = catalog;
            this.hostUser = hostUser;
            this.hostPassword = hostPassword;
            this.storedProcedure = storedProcedure;
            this.commandTimeout = commandTimeout;
            this.vrednost = vrednost;
        }
    }
}
