using System;
using System.Threading.Tasks;

namespace Pribedor.Controllers
{
    public partial class ServiceWrapper
    {
        /// <summary>
        /// The address a service is called at: the setting PRIBEDOR_SERVICES, a base address,
        /// gives the scheme, host and port; unset, the service's own address stands.
        /// </summary>
        protected Task<string> GetAbsoluteUrl(string url)
        {
            var services = Environment.GetEnvironmentVariable("PRIBEDOR_SERVICES");
            if (string.IsNullOrEmpty(services))
                return Task.FromResult(url);

            var baseAddress = new Uri(services);
            var address = new UriBuilder(url) { Scheme = baseAddress.Scheme, Host = baseAddress.Host, Port = baseAddress.Port };
            return Task.FromResult(address.Uri.ToString());
        }
    }
}
