// The asynchronous half of the wsdl.exe proxy in Service_Reference_NEW.Reference.cs: one completed-event
// handler and its arguments per operation (the result is the first of the call's results).
namespace AltaZo.WebReference1 {

    /// <summary>
    /// The proxy raises this when the asynchronous call completes, and the handler reads the
    /// outcome through e.Result.
    /// </summary>
    public delegate void ResetCompletedEventHandler(object sender, ResetCompletedEventArgs e);

    public partial class ResetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        /// <summary>
        /// Internal, so only code in this assembly, normally the proxy, creates these arguments.
        /// </summary>
        internal ResetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // The array reference is kept as is, not copied. The proxy puts the call's return
            // value at index 0.
            this.results = results;
        }

        public Holds Result {
            get {
                // Throws if the call failed or was cancelled: a TargetInvocationException wrapping
                // e.Error, or an InvalidOperationException when cancelled. Check e.Error and
                // e.Cancelled before reading Result.
                this.RaiseExceptionIfNecessary();
                // A null result comes back as null, and a value of any other type throws
                // InvalidCastException.
                return ((Holds)(this.results[0]));
            }
        }
    }

    public delegate void HoldCompletedEventHandler(object sender, HoldCompletedEventArgs e);

    public partial class HoldCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal HoldCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public Holds Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Holds)(this.results[0]));
            }
        }
    }

    public delegate void UniverzalnaProceduraCompletedEventHandler(object sender, UniverzalnaProceduraCompletedEventArgs e);

    public partial class UniverzalnaProceduraCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal UniverzalnaProceduraCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <summary>
        /// UniverzalnaProcedura also returns Holds, like Reset and Hold, so one result handling
        /// fits all three.
        /// </summary>
        public Holds Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Holds)(this.results[0]));
            }
        }
    }

    public delegate void SwapCompletedEventHandler(object sender, SwapCompletedEventArgs e);

    public partial class SwapCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal SwapCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <summary>
        /// Swap, Ticket and TicketByUnit return Tickets, while the V2 and V3 operations return
        /// TicketsV2 and TicketsV3, so their handlers are not interchangeable.
        /// </summary>
        public Tickets Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Tickets)(this.results[0]));
            }
        }
    }

    public delegate void TicketCompletedEventHandler(object sender, TicketCompletedEventArgs e);

    public partial class TicketCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal TicketCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public Tickets Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Tickets)(this.results[0]));
            }
        }
    }

    public delegate void ReservedCompletedEventHandler(object sender, ReservedCompletedEventArgs e);

    public partial class ReservedCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal ReservedCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <summary>
        /// Reserved is the only operation here that returns Reservations.
        /// </summary>
        public Reservations Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Reservations)(this.results[0]));
            }
        }
    }

    public delegate void TicketByUnitCompletedEventHandler(object sender, TicketByUnitCompletedEventArgs e);

    public partial class TicketByUnitCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal TicketByUnitCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public Tickets Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Tickets)(this.results[0]));
            }
        }
    }

    public delegate void TicketV2CompletedEventHandler(object sender, TicketV2CompletedEventArgs e);

    public partial class TicketV2CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal TicketV2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public TicketsV2 Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((TicketsV2)(this.results[0]));
            }
        }
    }

    public delegate void TicketByUnitV2CompletedEventHandler(object sender, TicketByUnitV2CompletedEventArgs e);

    public partial class TicketByUnitV2CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal TicketByUnitV2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public TicketsV2 Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((TicketsV2)(this.results[0]));
            }
        }
    }

    public delegate void TicketV3CompletedEventHandler(object sender, TicketV3CompletedEventArgs e);

    public partial class TicketV3CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal TicketV3CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public TicketsV3 Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((TicketsV3)(this.results[0]));
            }
        }
    }

    public delegate void TicketByUnitV3CompletedEventHandler(object sender, TicketByUnitV3CompletedEventArgs e);

    public partial class TicketByUnitV3CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal TicketByUnitV3CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public TicketsV3 Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((TicketsV3)(this.results[0]));
            }
        }
    }
}
