/*
 * Calls the back end through the app's own wrappers. It checks sign-in and the company ID, the
 * inspection list, a status change read back from the next list, and downloads through
 * AzureStorageUtils. The two aliases name namespaces that each define their own
 * IUserAccountsCredentials type, so the credentials are built once per service. Tests share one
 * back end, so any change a test makes is undone in a finally block.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Pribedor.Controllers;
using Xunit;
using Accounts = Pribedor.Web3dUserAccounts;
using Inspections = Pribedor.PribedorListInspections;

namespace Pribedor.Tests
{
	/// <summary>The back end as the app reaches it: through its own wrappers, at the addresses the settings give.</summary>
	public class ServiceTests
	{
		/// <summary>
		/// The inspection that the status and download tests act on.
		/// </summary>
		const string Inspection = "Oak-Lane-3.rce";

		static Accounts.IUserAccountsCredentials Account(string password) => new Accounts.IUserAccountsCredentials { User = TestApp.Inspector, Password = password };

		static readonly Inspections.IUserAccountsCredentials Inspector = new Inspections.IUserAccountsCredentials { User = TestApp.Inspector, Password = TestApp.InspectorPassword };

		static async Task<Inspections.IListInspectionsInspectionObject[]> List() => (await new InspectionsWrapper().GetInspections(Inspector)).InspectionList;

		/// <summary>
		/// Only the name and the status matter here; the other fields are sent with fixed values.
		/// </summary>
		static Task<Inspections.IListInspectionsReturnCondition> SetStatus(Inspections.modEnumStatusEnum status) =>
			new InspectionsWrapper().UpdateInspectionStatus(Inspector, new Inspections.IListInspectionsInspectionObject { InspectionName = Inspection, Status = status, ManagementData = "", RecordType = Inspections.IListInspectionsInspectionRecordType.Pocket });

		[Fact]
		public async Task SignIn_WithTheRightPassword_GivesTheCompany()
		{
			var service = new UserAccountsWrapper();

			Assert.Equal(Accounts.modEnumReturnValueEnum.E_NORMAL, await service.Login(Account(TestApp.InspectorPassword)));
			Assert.Equal(TestApp.InspectorCompany, await service.GetCompanyID(Account(TestApp.InspectorPassword)));
		}

		[Fact]
		public async Task SignIn_WithAWrongPassword_IsRefused()
		{
			Assert.Equal(Accounts.modEnumReturnValueEnum.E_LOGIN_FAILED, await new UserAccountsWrapper().Login(Account("wrong")));
		}

		[Fact]
		public async Task GetInspections_ListsTheCompanysInspections()
		{
			var list = await List();

			Assert.Equal(new[] { "Harbor-Road-7.rce", "Maple-Street-12.rce", "Oak-Lane-3.rce" }, list.Select(i => i.Name).OrderBy(n => n));
			Assert.Equal(new DateTime(2026, 10, 28), list.Single(i => i.Name == Inspection).InspectionDate);
		}

		[Fact]
		public async Task UpdateInspectionStatus_IsSeenOnTheNextList()
		{
			// Read the current status first, so the finally block can put it back even when an
			// assertion fails and other tests still see the same listing.
			var before = (await List()).Single(i => i.Name == Inspection).Status;
			try
			{
				// Item1 is the success value this call returns.
				Assert.Equal(Inspections.modEnumReturnBoolean.Item1, (await SetStatus(Inspections.modEnumStatusEnum.Finished)).Value);
				Assert.Equal(Inspections.modEnumStatusEnum.Finished, (await List()).Single(i => i.Name == Inspection).Status);
			}
			finally
			{
				await SetStatus(before);
			}
		}

		[Fact]
		public async Task Download_GivesTheFileOnTheServer()
		{
			// Unlike the wrapper tests, the download tests start the app first.
			TestApp.Start();
			var downloaded = Path.Combine(TestApp.Files, Inspection);
			try
			{
				await AzureStorageUtils.Download(TestApp.InspectorCompany, Inspection);
				// The expected bytes come from the server's data folder for the company, reached
				// from the test output folder.
				Assert.Equal(File.ReadAllBytes(Path.Combine(AppContext.BaseDirectory, "../../../../../stubs/InspectionServer/data", TestApp.InspectorCompany, Inspection)), File.ReadAllBytes(downloaded));
			}
			finally
			{
				// Removes the download so later tests find Files unchanged.
				File.Delete(downloaded);
			}
		}

		[Fact]
		public async Task Download_OfAFileNotOnTheServer_Fails()
		{
			TestApp.Start();

			// ThrowsAsync matches the exact type, so a subclass of Exception would fail the test.
			var error = await Assert.ThrowsAsync<Exception>(() => AzureStorageUtils.Download(TestApp.InspectorCompany, "No-Such-Place.rce"));
			Assert.Equal("The file does not exist on the server", error.Message);
		}
	}
}
