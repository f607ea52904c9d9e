using System.Collections;

namespace BrideVan
{
    /// <summary>
    /// Plain settings holder with no validation of host, catalog, credentials or timeouts.
    /// </summary>
    public class WebSelectRequest
    {
        private string _host;
        private string _hostUser;
        private string _hostPassword;
        private string _catalog;
        /// <summary>
        /// CommandTimeout and SendTimeout both start at 60 when not set.
        /// </summary>
        private int _commandTimeout = 60;
        private ParameterRequestCollection _parameters = new ParameterRequestCollection();
        private string _storedProcedure;
        /// <summary>
        /// Without an explicit AddressIp the request targets localhost.
        /// </summary>
        private string _addressIp = "localhost";
        private int _sendTimeout = 60;

        /// <summary>
        /// Gets and sets Adress Ip serwera na kojem se nalazi albeno web service
        /// </summary>
        public string AddressIp
        {
            get { return _addressIp; }
            set { _addressIp = value; }
        }

        /// <summary>
        /// Gets and sets Host password je bas taj Password za baze
        /// </summary>
        public string HostPassword
        {
            get { return _hostPassword; }
            set { _hostPassword = value; }
        }

        /// <summary>
        /// Gets and sets Host User je bas taj user za baze
        /// </summary>
        public string HostUser
        {
            get { return _hostUser; }
            set { _hostUser = value; }
        }

        /// <summary>
        /// Gets and sets ekstern data serweradoliva baze podataka
        /// </summary>
        public string Host
        {
            get { return _host; }
            set { _host = value; }
        }

        /// <summary>
        /// Gets and sets Catalogiy je ime baze
        /// </summary>
        public string Catalog
        {
            get { return _catalog; }
            set { _catalog = value; }
        }

        /// <summary>
        /// Gets and sets CommandTimout trajanje komande
        /// </summary>
        public int CommandTimeout
        {
            get { return _commandTimeout; }
            set { _commandTimeout = value; }
        }

        /// <summary>
        /// Gets collection of Parameters request
        /// </summary>
        public ParameterRequestCollection Parameters
        {
            // There is no setter. The collection is created with the request and filled through
            // Add, never replaced.
            get { return _parameters; }
        }

        /// <summary>
        /// Gets and sets StoredProcedure je ime storeduru
        /// </summary>
        public string StoredProcedure
        {
            get { return _storedProcedure; }
            set { _storedProcedure = value; }
        }

        /// <summary>
        /// Gets and sets SendTimeout odnosi se na provere pristupa i slanje zahteva
        /// </summary>
        public int SendTimeout
        {
            get { return _sendTimeout; }
            set { _sendTimeout = value; }
        }

        /// <summary>
        /// Stores ParameterRequest items in insertion order through CollectionBase.List.
        /// </summary>
        public class ParameterRequestCollection : CollectionBase
        {
            public void Add(ParameterRequest add)
            {
                // Null entries are dropped without error, so Count reflects only the non-null
                // parameters that were added.
                if (add != null)
                    List.Add(add);
            }

            public ParameterRequest this[int id]
            {
                get
                {
                    // An index outside 0 to Count-1 returns null rather than throwing, so callers
                    // must check the result.
                    return id > -1 && id < List.Count ? (ParameterRequest)List[id] : null;
                }
            }
        }

        public class ParameterRequest
        {
            public string Name { get; set; }
            public object Value { get; set; }
        }
    }
}
