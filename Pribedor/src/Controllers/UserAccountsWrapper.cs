using System;
using System.ServiceModel;
using System.Threading.Tasks;
using Pribedor.Web3dUserAccounts;

namespace Pribedor.Controllers
{
    /// <summary>
    /// The user accounts wrapper class uses the web service class in the web3dusersaccounts namespace to call for
    /// user accounts services. It uses async methods of the web service class.
    /// </summary>
    public class UserAccountsWrapper : ServiceWrapper
    {       
        /// <summary>
        /// The url to user accounts.
        /// </summary>
        public const String Web3dUserAccountsURL = "http://inspections.example/useraccounts.svc";

        /// <summary>
        /// Gets a login value, based on credentials, e.g., normal login, full login, inactive, invalid, etc.
        /// </summary>
        /// <param name="credentials">The login credentials to use.</param>
        /// <returns>The login value return.</returns>
        public async Task<modEnumReturnValueEnum> Login(IUserAccountsCredentials credentials)
        {
			var times = 0;
			Exception bubbleUp = null;

			while (times < 3)
			{
				UserAccountsClient pc = null;
				try
				{
                    var absoluteURL = await GetAbsoluteUrl(Web3dUserAccountsURL);

                    pc = new UserAccountsClient(this.BasicHttpBindingObject, new EndpointAddress(absoluteURL));

                    var channel = (IUserAccounts)pc.InnerChannel;
					
					var result = await Task<modEnumReturnValueEnum>.Factory.FromAsync(channel.BeginLogin, channel.EndLogin, credentials, null);
					return result;
				}
				catch (Exception ex)
				{
					bubbleUp = ex;
				}
				finally
				{
					pc?.Abort();
				}

				times++;
			}

			throw bubbleUp;
        }

        /// <summary>
        /// Gets the company ID, based on login credentials.
        /// </summary>
        /// <param name="credentials">The login credentials to use.</param>
        /// <returns>The CompanyID GUID for the logged in inspector/company.</returns>
        public async Task<String> GetCompanyID(IUserAccountsCredentials credentials)
        {
			var times = 0;
			Exception bubbleUp = null;


			while (times < 3)
			{
				UserAccountsClient pc = null;
				try
				{
                    var absoluteURL = await GetAbsoluteUrl(Web3dUserAccountsURL);

                    pc = new UserAccountsClient(this.BasicHttpBindingObject, new EndpointAddress(absoluteURL));

                    var channel = (IUserAccounts)pc.InnerChannel;

					var result = await Task<string>.Factory.FromAsync(channel.BeginGetCompanyID, channel.EndGetCompanyID, credentials, null);
					return result;
				}
				catch (Exception ex)
				{
					bubbleUp = ex;
				}
				finally
				{
					pc?.Abort();
				}

				times++;
			}

			throw bubbleUp;
        }
    }
}
