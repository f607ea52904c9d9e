#pragma warning disable 1591

namespace AltaZo.WebReference1 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.9149")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ServiceSoap", Namespace="http://albeno.co.yu/albeno.wpos.server/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Errors))]
    public class Service : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback ResetOperationCompleted;
        
        private System.Threading.SendOrPostCallback HoldOperationCompleted;
        
        private System.Threading.SendOrPostCallback UniverzalnaProceduraOperationCompleted;
        
        private System.Threading.SendOrPostCallback SwapOperationCompleted;
        
        private System.Threading.SendOrPostCallback TicketOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReservedOperationCompleted;
        
        private System.Threading.SendOrPostCallback TicketByUnitOperationCompleted;
        
        private System.Threading.SendOrPostCallback TicketV2OperationCompleted;
        
        private System.Threading.SendOrPostCallback TicketByUnitV2OperationCompleted;
        
        private System.Threading.SendOrPostCallback TicketV3OperationCompleted;
        
        private System.Threading.SendOrPostCallback TicketByUnitV3OperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        private ResetCompletedEventHandler resetCompleted;
        private HoldCompletedEventHandler holdCompleted;
        private UniverzalnaProceduraCompletedEventHandler univerzalnaProceduraCompleted;
        private SwapCompletedEventHandler swapCompleted;
        private TicketCompletedEventHandler ticketCompleted;
        private ReservedCompletedEventHandler reservedCompleted;
        private TicketByUnitCompletedEventHandler ticketByUnitCompleted;
        private TicketV2CompletedEventHandler ticketV2Completed;
        private TicketByUnitV2CompletedEventHandler ticketByUnitV2Completed;
        private TicketV3CompletedEventHandler ticketV3Completed;
        private TicketByUnitV3CompletedEventHandler ticketByUnitV3Completed;
        public Service() {
            this.Url = global::AltaZo.Properties.Settings.Default.AltaZo_WebReference1_Service;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public event ResetCompletedEventHandler ResetCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.resetCompleted += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.resetCompleted -= value;
            }
        }
        
        public event HoldCompletedEventHandler HoldCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.holdCompleted += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.holdCompleted -= value;
            }
        }
        
        public event UniverzalnaProceduraCompletedEventHandler UniverzalnaProceduraCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.univerzalnaProceduraCompleted += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.univerzalnaProceduraCompleted -= value;
            }
        }
        
        public event SwapCompletedEventHandler SwapCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.swapCompleted += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.swapCompleted -= value;
            }
        }
        
        public event TicketCompletedEventHandler TicketCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.ticketCompleted += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.ticketCompleted -= value;
            }
        }
        
        public event ReservedCompletedEventHandler ReservedCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.reservedCompleted += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.reservedCompleted -= value;
            }
        }
        
        public event TicketByUnitCompletedEventHandler TicketByUnitCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.ticketByUnitCompleted += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.ticketByUnitCompleted -= value;
            }
        }
        
        public event TicketV2CompletedEventHandler TicketV2Completed {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.ticketV2Completed += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.ticketV2Completed -= value;
            }
        }
        
        public event TicketByUnitV2CompletedEventHandler TicketByUnitV2Completed {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.ticketByUnitV2Completed += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.ticketByUnitV2Completed -= value;
            }
        }
        
        public event TicketV3CompletedEventHandler TicketV3Completed {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.ticketV3Completed += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.ticketV3Completed -= value;
            }
        }
        
        public event TicketByUnitV3CompletedEventHandler TicketByUnitV3Completed {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.ticketByUnitV3Completed += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.ticketByUnitV3Completed -= value;
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://albeno.co.yu/albeno.wpos.server/Reset", RequestNamespace="http://albeno.co.yu/albeno.wpos.server/", ResponseNamespace="http://albeno.co.yu/albeno.wpos.server/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Holds Reset(int unit, int sector, int partner, long ptr) {
            object[] results = this.Invoke("Reset", new object[] {
                        unit,
                        sector,
                        partner,
                        ptr});
            return ((Holds)(results[0]));
        }
        
        public void ResetAsync(int unit, int sector, int partner, long ptr) {
            this.ResetAsync(unit, sector, partner, ptr, null);
        }
        
        public void ResetAsync(int unit, int sector, int partner, long ptr, object userState) {
            if ((this.ResetOperationCompleted == null)) {
                this.ResetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnResetOperationCompleted);
            }
            this.InvokeAsync("Reset", new object[] {
                        unit,
                        sector,
                        partner,
                        ptr}, this.ResetOperationCompleted, userState);
        }
        
        private void OnResetOperationCompleted(object arg) {
            if ((this.resetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.resetCompleted(this, new ResetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://albeno.co.yu/albeno.wpos.server/Hold", RequestNamespace="http://albeno.co.yu/albeno.wpos.server/", ResponseNamespace="http://albeno.co.yu/albeno.wpos.server/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Holds Hold(int unit, int sector, int partner, long ptr, long number, System.DateTime date, int document, [System.Xml.Serialization.XmlElementAttribute("hold")] decimal hold1) {
            object[] results = this.Invoke("Hold", new object[] {
                        unit,
                        sector,
                        partner,
                        ptr,
                        number,
                        date,
                        document,
                        hold1});
            return ((Holds)(results[0]));
        }
        
        public void HoldAsync(int unit, int sector, int partner, long ptr, long number, System.DateTime date, int document, decimal hold1) {
            this.HoldAsync(unit, sector, partner, ptr, number, date, document, hold1, null);
        }
        
        public void HoldAsync(int unit, int sector, int partner, long ptr, long number, System.DateTime date, int document, decimal hold1, object userState) {
            if ((this.HoldOperationCompleted == null)) {
                this.HoldOperationCompleted = new System.Threading.SendOrPostCallback(this.OnHoldOperationCompleted);
            }
            this.InvokeAsync("Hold", new object[] {
                        unit,
                        sector,
                        partner,
                        ptr,
                        number,
                        date,
                        document,
                        hold1}, this.HoldOperationCompleted, userState);
        }
        
        private void OnHoldOperationCompleted(object arg) {
            if ((this.holdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.holdCompleted(this, new HoldCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://albeno.co.yu/albeno.wpos.server/UniverzalnaProcedura", RequestNamespace="http://albeno.co.yu/albeno.wpos.server/", ResponseNamespace="http://albeno.co.yu/albeno.wpos.server/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Holds UniverzalnaProcedura(int sifra_preduzeca, string Task, string DodatniPodatak, string DodatniPodatak1, System.Data.DataSet SetPodataka) {
            object[] results = this.Invoke("UniverzalnaProcedura", new object[] {
                        sifra_preduzeca,
                        Task,
                        DodatniPodatak,
                        DodatniPodatak1,
                        SetPodataka});
            return ((Holds)(results[0]));
        }
        
        public void UniverzalnaProceduraAsync(int sifra_preduzeca, string Task, string DodatniPodatak, string DodatniPodatak1, System.Data.DataSet SetPodataka) {
            this.UniverzalnaProceduraAsync(sifra_preduzeca, Task, DodatniPodatak, DodatniPodatak1, SetPodataka, null);
        }
        
        public void UniverzalnaProceduraAsync(int sifra_preduzeca, string Task, string DodatniPodatak, string DodatniPodatak1, System.Data.DataSet SetPodataka, object userState) {
            if ((this.UniverzalnaProceduraOperationCompleted == null)) {
                this.UniverzalnaProceduraOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUniverzalnaProceduraOperationCompleted);
            }
            this.InvokeAsync("UniverzalnaProcedura", new object[] {
                        sifra_preduzeca,
                        Task,
                        DodatniPodatak,
                        DodatniPodatak1,
                        SetPodataka}, this.UniverzalnaProceduraOperationCompleted, userState);
        }
        
        private void OnUniverzalnaProceduraOperationCompleted(object arg) {
            if ((this.univerzalnaProceduraCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.univerzalnaProceduraCompleted(this, new UniverzalnaProceduraCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://albeno.co.yu/albeno.wpos.server/Swap", RequestNamespace="http://albeno.co.yu/albeno.wpos.server/", ResponseNamespace="http://albeno.co.yu/albeno.wpos.server/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Tickets Swap(int unit, int sector, int partner, long ptr) {
            object[] results = this.Invoke("Swap", new object[] {
                        unit,
                        sector,
                        partner,
                        ptr});
            return ((Tickets)(results[0]));
        }
        
        public void SwapAsync(int unit, int sector, int partner, long ptr) {
            this.SwapAsync(unit, sector, partner, ptr, null);
        }
        
        public void SwapAsync(int unit, int sector, int partner, long ptr, object userState) {
            if ((this.SwapOperationCompleted == null)) {
                this.SwapOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSwapOperationCompleted);
            }
            this.InvokeAsync("Swap", new object[] {
                        unit,
                        sector,
                        partner,
                        ptr}, this.SwapOperationCompleted, userState);
        }
        
        private void OnSwapOperationCompleted(object arg) {
            if ((this.swapCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.swapCompleted(this, new SwapCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://albeno.co.yu/albeno.wpos.server/Ticket", RequestNamespace="http://albeno.co.yu/albeno.wpos.server/", ResponseNamespace="http://albeno.co.yu/albeno.wpos.server/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Tickets Ticket(int unit, int partner) {
            object[] results = this.Invoke("Ticket", new object[] {
                        unit,
                        partner});
            return ((Tickets)(results[0]));
        }
        
        public void TicketAsync(int unit, int partner) {
            this.TicketAsync(unit, partner, null);
        }
        
        public void TicketAsync(int unit, int partner, object userState) {
            if ((this.TicketOperationCompleted == null)) {
                this.TicketOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTicketOperationCompleted);
            }
            this.InvokeAsync("Ticket", new object[] {
                        unit,
                        partner}, this.TicketOperationCompleted, userState);
        }
        
        private void OnTicketOperationCompleted(object arg) {
            if ((this.ticketCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ticketCompleted(this, new TicketCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://albeno.co.yu/albeno.wpos.server/Reserved", RequestNamespace="http://albeno.co.yu/albeno.wpos.server/", ResponseNamespace="http://albeno.co.yu/albeno.wpos.server/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Reservations Reserved(int unit, int partner) {
            object[] results = this.Invoke("Reserved", new object[] {
                        unit,
                        partner});
            return ((Reservations)(results[0]));
        }
        
        public void ReservedAsync(int unit, int partner) {
            this.ReservedAsync(unit, partner, null);
        }
        
        public void ReservedAsync(int unit, int partner, object userState) {
            if ((this.ReservedOperationCompleted == null)) {
                this.ReservedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReservedOperationCompleted);
            }
            this.InvokeAsync("Reserved", new object[] {
                        unit,
                        partner}, this.ReservedOperationCompleted, userState);
        }
        
        private void OnReservedOperationCompleted(object arg) {
            if ((this.reservedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.reservedCompleted(this, new ReservedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://albeno.co.yu/albeno.wpos.server/TicketByUnit", RequestNamespace="http://albeno.co.yu/albeno.wpos.server/", ResponseNamespace="http://albeno.co.yu/albeno.wpos.server/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Tickets TicketByUnit(int unit, int partner, int sector, string Parametar1, string Parametar2, string Parametar3) {
            object[] results = this.Invoke("TicketByUnit", new object[] {
                        unit,
                        partner,
                        sector,
                        Parametar1,
                        Parametar2,
                        Parametar3});
            return ((Tickets)(results[0]));
        }
        
        public void TicketByUnitAsync(int unit, int partner, int sector, string Parametar1, string Parametar2, string Parametar3) {
            this.TicketByUnitAsync(unit, partner, sector, Parametar1, Parametar2, Parametar3, null);
        }
        
        public void TicketByUnitAsync(int unit, int partner, int sector, string Parametar1, string Parametar2, string Parametar3, object userState) {
            if ((this.TicketByUnitOperationCompleted == null)) {
                this.TicketByUnitOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTicketByUnitOperationCompleted);
            }
            this.InvokeAsync("TicketByUnit", new object[] {
                        unit,
                        partner,
                        sector,
                        Parametar1,
                        Parametar2,
                        Parametar3}, this.TicketByUnitOperationCompleted, userState);
        }
        
        private void OnTicketByUnitOperationCompleted(object arg) {
            if ((this.ticketByUnitCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ticketByUnitCompleted(this, new TicketByUnitCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://albeno.co.yu/albeno.wpos.server/TicketV2", RequestNamespace="http://albeno.co.yu/albeno.wpos.server/", ResponseNamespace="http://albeno.co.yu/albeno.wpos.server/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TicketsV2 TicketV2(int unit, int partner) {
            object[] results = this.Invoke("TicketV2", new object[] {
                        unit,
                        partner});
            return ((TicketsV2)(results[0]));
        }
        
        public void TicketV2Async(int unit, int partner) {
            this.TicketV2Async(unit, partner, null);
        }
        
        public void TicketV2Async(int unit, int partner, object userState) {
            if ((this.TicketV2OperationCompleted == null)) {
                this.TicketV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnTicketV2OperationCompleted);
            }
            this.InvokeAsync("TicketV2", new object[] {
                        unit,
                        partner}, this.TicketV2OperationCompleted, userState);
        }
        
        private void OnTicketV2OperationCompleted(object arg) {
            if ((this.ticketV2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ticketV2Completed(this, new TicketV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://albeno.co.yu/albeno.wpos.server/TicketByUnitV2", RequestNamespace="http://albeno.co.yu/albeno.wpos.server/", ResponseNamespace="http://albeno.co.yu/albeno.wpos.server/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TicketsV2 TicketByUnitV2(int unit, int partner, int sector, string Parametar1, string Parametar2, string Parametar3) {
            object[] results = this.Invoke("TicketByUnitV2", new object[] {
                        unit,
                        partner,
                        sector,
                        Parametar1,
                        Parametar2,
                        Parametar3});
            return ((TicketsV2)(results[0]));
        }
        
        public void TicketByUnitV2Async(int unit, int partner, int sector, string Parametar1, string Parametar2, string Parametar3) {
            this.TicketByUnitV2Async(unit, partner, sector, Parametar1, Parametar2, Parametar3, null);
        }
        
        public void TicketByUnitV2Async(int unit, int partner, int sector, string Parametar1, string Parametar2, string Parametar3, object userState) {
            if ((this.TicketByUnitV2OperationCompleted == null)) {
                this.TicketByUnitV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnTicketByUnitV2OperationCompleted);
            }
            this.InvokeAsync("TicketByUnitV2", new object[] {
                        unit,
                        partner,
                        sector,
                        Parametar1,
                        Parametar2,
                        Parametar3}, this.TicketByUnitV2OperationCompleted, userState);
        }
        
        private void OnTicketByUnitV2OperationCompleted(object arg) {
            if ((this.ticketByUnitV2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ticketByUnitV2Completed(this, new TicketByUnitV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://albeno.co.yu/albeno.wpos.server/TicketV3", RequestNamespace="http://albeno.co.yu/albeno.wpos.server/", ResponseNamespace="http://albeno.co.yu/albeno.wpos.server/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TicketsV3 TicketV3(int unit, int partner) {
            object[] results = this.Invoke("TicketV3", new object[] {
                        unit,
                        partner});
            return ((TicketsV3)(results[0]));
        }
        
        public void TicketV3Async(int unit, int partner) {
            this.TicketV3Async(unit, partner, null);
        }
        
        public void TicketV3Async(int unit, int partner, object userState) {
            if ((this.TicketV3OperationCompleted == null)) {
                this.TicketV3OperationCompleted = new System.Threading.SendOrPostCallback(this.OnTicketV3OperationCompleted);
            }
            this.InvokeAsync("TicketV3", new object[] {
                        unit,
                        partner}, this.TicketV3OperationCompleted, userState);
        }
        
        private void OnTicketV3OperationCompleted(object arg) {
            if ((this.ticketV3Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ticketV3Completed(this, new TicketV3CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://albeno.co.yu/albeno.wpos.server/TicketByUnitV3", RequestNamespace="http://albeno.co.yu/albeno.wpos.server/", ResponseNamespace="http://albeno.co.yu/albeno.wpos.server/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TicketsV3 TicketByUnitV3(int unit, int partner, int sector, string Parametar1, string Parametar2, string Parametar3) {
            object[] results = this.Invoke("TicketByUnitV3", new object[] {
                        unit,
                        partner,
                        sector,
                        Parametar1,
                        Parametar2,
                        Parametar3});
            return ((TicketsV3)(results[0]));
        }
        
        public void TicketByUnitV3Async(int unit, int partner, int sector, string Parametar1, string Parametar2, string Parametar3) {
            this.TicketByUnitV3Async(unit, partner, sector, Parametar1, Parametar2, Parametar3, null);
        }
        
        public void TicketByUnitV3Async(int unit, int partner, int sector, string Parametar1, string Parametar2, string Parametar3, object userState) {
            if ((this.TicketByUnitV3OperationCompleted == null)) {
                this.TicketByUnitV3OperationCompleted = new System.Threading.SendOrPostCallback(this.OnTicketByUnitV3OperationCompleted);
            }
            this.InvokeAsync("TicketByUnitV3", new object[] {
                        unit,
                        partner,
                        sector,
                        Parametar1,
                        Parametar2,
                        Parametar3}, this.TicketByUnitV3OperationCompleted, userState);
        }
        
        private void OnTicketByUnitV3OperationCompleted(object arg) {
            if ((this.ticketByUnitV3Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ticketByUnitV3Completed(this, new TicketByUnitV3CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9149")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://albeno.co.yu/albeno.wpos.server/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TicketsV3))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TicketsV2))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Reservations))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Holds))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Tickets))]
    public class Errors {
        
        private string errorField;
        
        public string Error {
            get {
                return this.errorField;
            }
            set {
                this.errorField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9149")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://albeno.co.yu/albeno.wpos.server/")]
    public class Holds : Errors {
        
        private Current[] currentsField;
        
        private long holdField;
        
        public Current[] Currents {
            get {
                return this.currentsField;
            }
            set {
                this.currentsField = value;
            }
        }
        
        public long Hold {
            get {
                return this.holdField;
            }
            set {
                this.holdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9149")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://albeno.co.yu/albeno.wpos.server/")]
    public class Current {
        
        private int countField;
        
        private int idField;
        
        private string nameField;
        
        private int ptrField;
        
        public int Count {
            get {
                return this.countField;
            }
            set {
                this.countField = value;
            }
        }
        
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public int Ptr {
            get {
                return this.ptrField;
            }
            set {
                this.ptrField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.9149")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://albeno.co.yu/albeno.wpos.server/")]
    public class TicketV3 {
        
        private System.DateTime dateField;
        
        private bool blockField;
        
        private decimal creditField;
        
        private decimal debitField;
        
        private decimal limitField;
        
        private decimal percentField;
        
        private short blockTypeField;
        
        private string blockDescriptionField;
        
        private string auxilaryData_1Field;
        
        private string auxilaryData_2Field;
        
        private string auxilaryData_3Field;
        
        private string blockedSAPField;
        
        public System.DateTime Date {
            get {
                return this.dateField;
            }
            set {
                this.dateField = value;
            }
        }
        
        public bool Block {
            get {
                return this.blockField;
            }
            set {
                this.blockField = value;
            }
        }
        
        public decimal Credit {
            get {
                return this.creditField;
            }
            set {
                this.creditField = value;
            }
        }
        
        public decimal Debit {
            get {
                return this.debitField;
            }
            set {
                this.debitField = value;
            }
        }
        
        public decimal Limit {
            get {
                return this.limitField;
            }
            set {
                this.limitField = value;
            }
        }
        
        public decimal Percent {
            get {
                return this.percentField;
            }
            set {
                this.percentField = value;
            }
        }
        
        public short BlockType {
            get {
                return this.blockTypeField;
            }
            set {
                this.blockTypeField = value;
            }
        }
        
        public string BlockDescription {
            get {
                return this.blockDescriptionField;
            }
            set {
                this.blockDescriptionField = value;
            }
        }
        
        public string AuxilaryData_1 {
            get {
                return this.auxilaryData_1Field;
            }
            set {
                this.auxilaryData_1Field = value;
            }
        }
        
        public string AuxilaryData_2 {
            get {
                return this.auxilaryData_2Field;
            }
            set {
                this.auxilaryData_2Field = value;
            }
        }
        
        public string AuxilaryData_3 {
            get {
                return this.auxilaryData_3Field;
            }
            set {
                this.auxilaryData_3Field = value;
            }
        }
        
        public string BlockedSAP {
            get {
                return this.blockedSAPField;
            }
            set {
                this.blockedSAPField = value;
            }
        }
    }
}

#pragma warning restore 1591
