/*
 * Calls a remote SOAP select service and turns its reply into a DataSetErrorInfo. The constructor
 * builds one shared binding with timeouts and size limits, then a client for the given address.
 * Get flattens the request parameters, points the client at the request's address when it differs,
 * and runs the remote select. Failures are caught and returned as error messages rather than
 * thrown.
 */
using BrideVan.AlbenoWebSelect;
using System;
using System.Data;
using System.ServiceModel;

namespace BrideVan
{
    public class Result
    {
        private const string url = "http://{0}/albeno.web.select/service.asmx";
        private albenowebselectSoapClient client;
        private readonly BasicHttpBinding binding;

        public Result(string addressIp, int sendTimeout)
        {
            if (!string.IsNullOrEmpty(url) &&
                url.ToLower().StartsWith("https:"))
            {
                binding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
            }
            else
            {
                binding = new BasicHttpBinding();
            }
            // The timeout is read as seconds, so 60 gives one minute for each phase.
            binding.SendTimeout = new TimeSpan(0, 0, sendTimeout);
            binding.OpenTimeout = new TimeSpan(0, 0, sendTimeout);
            binding.CloseTimeout = new TimeSpan(0, 0, sendTimeout);
            binding.ReceiveTimeout = new TimeSpan(0, 0, sendTimeout);
            binding.AllowCookies = false;
            // Message, buffer and reader limits are raised to their maximums so large result sets
            // are not rejected.
            binding.MaxBufferPoolSize = 2147483647;
            binding.MaxBufferSize = int.MaxValue;
            binding.MaxReceivedMessageSize = 2147483647;
            binding.ReaderQuotas.MaxDepth = 2000000;
            binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            binding.ReaderQuotas.MaxArrayLength = int.MaxValue;
            binding.ReaderQuotas.MaxBytesPerRead = int.MaxValue;
            binding.ReaderQuotas.MaxNameTableCharCount = int.MaxValue;
            client = new albenowebselectSoapClient(binding, new EndpointAddress(string.Format(url, addressIp)));
        }

        public DataSetErrorInfo Get(WebSelectRequest request)
        {
            // Each parameter becomes a two-element row of name then value, so two parameters give
            // a 2x2 jagged array in collection order.
            object[][] parametres = new object[request.Parameters.Count][];
            int index = 0;
            foreach (WebSelectRequest.ParameterRequest param in request.Parameters)
            {
                parametres[index] = new object[2];
                parametres[index][0] = param.Name;
                parametres[index][1] = param.Value;
                index++;
            }

            try
            {
                // Only the host part of the endpoint URI is compared, and the client is rebuilt
                // with the same binding when it differs.
                if (client.Endpoint.Address.Uri.Host != request.AddressIp)
                {
                    client = new albenowebselectSoapClient(binding, new EndpointAddress(string.Format(url, request.AddressIp)));
                }
                var ds = client.Select(
                    request.Host,
                    request.Catalog,
                    request.HostUser,
                    request.HostPassword,
                    request.StoredProcedure,
                    request.CommandTimeout,
                    parametres
                );
                // A non-empty service error takes precedence over any returned result.
                if (!string.IsNullOrEmpty(ds.Error))
                    return new DataSetErrorInfo(ds.Error);
                return new DataSetErrorInfo(ds.Result);

            }
            catch (Exception ex)
            {
                // The channel may be faulted, so it is aborted and replaced on the same address so
                // the next call can still run.
                client.Abort();
                client = new albenowebselectSoapClient(binding, client.Endpoint.Address);
                return new DataSetErrorInfo(ex.Message);
            }
        }
    }
}
