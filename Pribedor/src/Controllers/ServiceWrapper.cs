using System;
using System.ServiceModel;
using System.ServiceModel.Channels;

/// <summary>
/// The controllers namespace contains the app's controller classes.
/// </summary>
namespace Pribedor.Controllers
{
    /// <summary>
    /// The service wrapper class is a base class for the service wrapper classes.
    /// </summary>
    public partial class ServiceWrapper
    {     
        /// <summary>
        /// The timeout for calls to webservice calls.
        /// </summary>
        public const int TIMEOUT = 6;

        /// <summary>
        /// Gets a BasicHttpBinding object for service calls that use SOAP (msg style).
        /// </summary>
        protected Binding BasicHttpBindingObject
        {
            get
            {
                BasicHttpBinding serviceBinding = new BasicHttpBinding();
                serviceBinding.CloseTimeout = new TimeSpan(0, 0, TIMEOUT);
                serviceBinding.OpenTimeout = new TimeSpan(0, 0, TIMEOUT);
                serviceBinding.SendTimeout = new TimeSpan(0, 0, TIMEOUT);
                serviceBinding.ReceiveTimeout = new TimeSpan(0, 0, TIMEOUT);
                serviceBinding.Name = "BasicHttpBinding";
                return serviceBinding;
            }
        }
    }
}
