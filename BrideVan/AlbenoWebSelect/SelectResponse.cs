using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ServiceModel;

namespace BrideVan.AlbenoWebSelect
{
    [GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [MessageContractAttribute(WrapperName = "SelectResponse", WrapperNamespace = "http://albeno.example/albeno.web.select/", IsWrapped = true)]
    public class SelectResponse
    {

        [MessageBodyMemberAttribute(Namespace = "http://albeno.example/albeno.web.select/", Order = 0)]
        public BrideVan.AlbenoWebSelect.Response SelectResult;
        

        public SelectResponse()
        {
        }
        
        public SelectResponse(BrideVan.AlbenoWebSelect.Response SelectResult)
        {
            this.SelectResult = SelectResult;
        }
    }
}
