using System.Xml.Serialization;


namespace BrideVan.AlbenoWebSelect {
    using System.Diagnostics;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.8773")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://albeno.co.rs/albeno.web.select/")]
    public class Response : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string errorField;
        
        private System.Data.DataSet resultField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Error {
            get {
                return this.errorField;
            }
            set {
                this.errorField = value;
                this.RaisePropertyChanged("Error");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public System.Data.DataSet Result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
                this.RaisePropertyChanged("Result");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

namespace BrideVan.AlbenoWebSelect {
    
    
    /// <remarks/>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://albeno.co.rs/albeno.web.select/", ConfigurationName="AlbenoWebSelect.albenowebselectSoap")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public interface albenowebselectSoap {
        
        // CODEGEN: Contract nije oblikovan kao RPC, ali je generisana operacija niza SelectResponse zato što je odgovor označen sa MessageContractAttribute.
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://albeno.co.rs/albeno.web.select/select", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        SelectResponse Select(SelectRequest request);
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SelectResponse", WrapperNamespace="http://albeno.co.rs/albeno.web.select/", IsWrapped=true)]
    public class SelectResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://albeno.co.rs/albeno.web.select/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("SelectResult")]
        public Response SelectResult;
        
        public SelectResponse() {
        }
        
        public SelectResponse(Response SelectResult) {
            this.SelectResult = SelectResult;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Select", WrapperNamespace="http://albeno.co.rs/albeno.web.select/", IsWrapped=true)]
    public class SelectRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://albeno.co.rs/albeno.web.select/", Order=0)]
        public string host;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://albeno.co.rs/albeno.web.select/", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string catalog;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://albeno.co.rs/albeno.web.select/", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string hostUser;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://albeno.co.rs/albeno.web.select/", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string hostPassword;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://albeno.co.rs/albeno.web.select/", Order=4)]
        public string storedProcedure;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://albeno.co.rs/albeno.web.select/", Order=5)]
        public int commandTimeout;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://albeno.co.rs/albeno.web.select/", Order=6)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public object[][] vrednost;
        
        public SelectRequest() {
        }
        
        public SelectRequest(string host, string catalog, string hostUser, string hostPassword, string storedProcedure, int commandTimeout, object[][] vrednost) {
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

namespace BrideVan.AlbenoWebSelect {
    using System.Diagnostics;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class albenowebselectSoapClient : System.ServiceModel.ClientBase<BrideVan.AlbenoWebSelect.albenowebselectSoap>, BrideVan.AlbenoWebSelect.albenowebselectSoap {
        
        /// <remarks/>
        public albenowebselectSoapClient() {
        }
        
        /// <remarks/>
        public albenowebselectSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <remarks/>
        public albenowebselectSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <remarks/>
        public albenowebselectSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <remarks/>
        public albenowebselectSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SelectResponse BrideVan.AlbenoWebSelect.albenowebselectSoap.Select(SelectRequest request) {
            return base.Channel.Select(request);
        }
        
        /// <remarks/>
        public Response Select(string host, string catalog, string hostUser, string hostPassword, string storedProcedure, int commandTimeout, object[][] vrednost) {
            SelectRequest inValue = new SelectRequest();
            inValue.host = host;
            inValue.catalog = catalog;
            inValue.hostUser = hostUser;
            inValue.hostPassword = hostPassword;
            inValue.storedProcedure = storedProcedure;
            inValue.commandTimeout = commandTimeout;
            inValue.vrednost = vrednost;
            SelectResponse retVal = ((BrideVan.AlbenoWebSelect.albenowebselectSoap)(this)).Select(inValue);
            return retVal.SelectResult;
        }
    }
}
