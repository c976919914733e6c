using System;
using System.ServiceModel;
using System.Xml.Serialization;
using System.Threading.Tasks;
using Pribedor.PribedorListInspections;
using Pribedor.Exceptions;
using System.Diagnostics.CodeAnalysis;

namespace Pribedor.Controllers
{
    /// <summary>
    /// The list inspection wrapper class uses the web service class in the list inspections webservice 
    /// namespace to call for a list of inspections based on login credentials and other parameters. It uses async
    /// method opening of the web service class.
    /// </summary>
    public class InspectionsWrapper : ServiceWrapper
    {
        /// <summary>
        /// The url to list inspections.
        /// </summary>
        public const String PribedorListInspectionsURL = "http://inspections.example/listinspections.svc";

        /// <summary>
        /// Gets a list of inspections based on login credentials.
        /// </summary>
        /// <param name="credentials">The login credentials to use.</param>
        /// <returns>The list of inspections and status.</returns>
        public async Task<IListInspectionsInspections> GetInspections(IUserAccountsCredentials credentials)
        {
			var times = 0;
			Exception bubbleUp = null;

			while (times < 3)
			{
				ListInspectionsClient pc = null;
				try
				{
					var absoluteURL = await GetAbsoluteUrl(PribedorListInspectionsURL);

					pc = new ListInspectionsClient(this.BasicHttpBindingObject, new EndpointAddress(absoluteURL));

					var channel = (IListInspections)pc.InnerChannel;

					IListInspectionsInspections inspections;

					inspections = await Task<IListInspectionsInspections>.Factory.FromAsync(channel.BeginGetInspections, channel.EndGetInspections, credentials, null);

					return inspections;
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

		public async Task<IListInspectionsReturnCondition> UpdateInspectionStatus(IUserAccountsCredentials credentials, IListInspectionsInspectionObject Inspection)
		{
			var times = 0;
			Exception bubbleUp = null;

			while (times < 3)
			{
				ListInspectionsClient pc = null;
				try
				{
                    var absoluteURL = await GetAbsoluteUrl(PribedorListInspectionsURL);

					pc = new ListInspectionsClient(this.BasicHttpBindingObject, new EndpointAddress(absoluteURL));

					var channel = (IListInspections)pc.InnerChannel;

					IListInspectionsReturnCondition returnCondition;

					returnCondition = await Task<IListInspectionsReturnCondition>.Factory.FromAsync(channel.BeginUpdateInspectionStatus, channel.EndUpdateInspectionStatus, credentials, Inspection, null);

					return returnCondition;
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
