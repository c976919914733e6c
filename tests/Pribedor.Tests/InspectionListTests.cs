/*
 * Drives the inspection list's view model against the server and its blob storage to check
 * listing, refreshing, downloading, opening, cancelling and uploading. Helpers read the server's
 * list and set statuses through InspectionsWrapper, read the phone's copies straight from the
 * local database, and reach the Harbor-Road-7 blob directly so a test can swap in a changed file.
 * Tests that change shared state (a server status, the blob, the stored password, a phone copy)
 * put it back in a finally block, so later tests find it as before. Most tests sign in first and
 * then reach the state they need through the list's own commands and bound properties.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.WindowsAzure.Storage;
using Pribedor.Controllers;
using Pribedor.InspectionModels;
using Pribedor.Interfaces;
using Pribedor.Models;
using Pribedor.Pages;
using Pribedor.ViewModels;
using Xamarin.Forms;
using Xunit;
using Inspections = Pribedor.PribedorListInspections;

namespace Pribedor.Tests
{
	/// <summary>The inspection list's jobs: list, refresh, download, open, upload, cancel.</summary>
	public class InspectionListTests
	{
		/// <summary>
		/// The two inspection files the tests work on, as the server lists them by name; a blob is
		/// named by the company ID followed by one of these.
		/// </summary>
		const string Maple = "Maple-Street-12.rce", Harbor = "Harbor-Road-7.rce";

		/// <summary>
		/// The credentials of the account the tests sign in with, sent on every direct call to the
		/// server below.
		/// </summary>
		static readonly Inspections.IUserAccountsCredentials Inspector = new Inspections.IUserAccountsCredentials { User = TestApp.Inspector, Password = TestApp.InspectorPassword };

		/// <summary>
		/// Asks the server itself rather than the view model, so a test can compare what the list
		/// shows with what the server holds.
		/// </summary>
		static async Task<Inspections.IListInspectionsInspectionObject[]> ServerList() => (await new InspectionsWrapper().GetInspections(Inspector)).InspectionList;

		/// <summary>
		/// ManagementData and RecordType are filled in because the request object carries them; the
		/// server's UpdateInspectionStatus reads only InspectionName and Status from it.
		/// </summary>
		static Task SetStatus(string file, Inspections.modEnumStatusEnum status) =>
			new InspectionsWrapper().UpdateInspectionStatus(Inspector, new Inspections.IListInspectionsInspectionObject { InspectionName = file, Status = status, ManagementData = "", RecordType = Inspections.IListInspectionsInspectionRecordType.Pocket });

		/// <summary>
		/// Returns every row with that file name rather than one, so a test can assert on no copy,
		/// exactly one, or more than one; the database context is opened and disposed on each call.
		/// </summary>
		static async Task<List<PribedorInspectionFile>> OnPhone(string file)
		{
			using (var db = new PribedorDbContextAsync())
			{
				await db.Open();
				return await db.InspectionFiles.Where(f => f.Filename == file).ToListAsync();
			}
		}

		/// <summary>Harbor-Road-7's blob, straight from the storage account the settings name.</summary>
		static Microsoft.WindowsAzure.Storage.Blob.CloudBlockBlob HarborBlob() =>
			CloudStorageAccount.Parse(Environment.GetEnvironmentVariable("PRIBEDOR_STORAGE")).CreateCloudBlobClient()
				.GetContainerReference("inspectionstorage").GetBlockBlobReference(TestApp.InspectorCompany + Harbor);

		/// <summary>
		/// Climbs five folders from the test output folder to the server's data for the inspector's
		/// company, the same .rce the server puts into blob storage when it starts, so tests can
		/// restore a blob or parse the untouched original.
		/// </summary>
		static string DataFile(string file) => Path.Combine(AppContext.BaseDirectory, "../../../../../stubs/InspectionServer/data", TestApp.InspectorCompany, file);

		/// <summary>Deletes any copy of the file on the phone and refreshes the list.</summary>
		static async Task RemoveFromPhone(InspectionSelectionViewModel list, string file)
		{
			// Deletes each copy found, not just the first, so the file leaves the phone however
			// many rows it has.
			foreach (var copy in await OnPhone(file))
				await list.DeleteInspectionAsync(copy);
			// The deletion does not by itself change the list; the refresh is what drops the file
			// from PhoneInspections.
			list.RefreshCommand.Execute(null);
			// The condition checks that the file is gone as well as IsRefreshing, so a wait that
			// starts before the refresh does cannot end too early.
			await TestApp.Until(() => !list.IsRefreshing && !list.PhoneInspections.Any(i => i.File == file), "the copy to go");
		}

		/// <summary>Downloads the file through the list, as a tap on it and a yes do.</summary>
		static async Task Download(InspectionSelectionViewModel list, string file)
		{
			// Setting SelectedInspection is what a tap on a server row does, and it raises the
			// question that Answer replies to.
			list.SelectedInspection = list.InspectionsOnServer.First(i => i.File == file);
			// The text Answer gives back must be the download question for exactly this file,
			// title then message.
			Assert.Equal("Download: Do you wish to download " + file + "?", await TestApp.Answer("Yes"));
			// Done only once the file is in the phone group and the download pane has closed, so a
			// caller can read the phone copy straight away.
			await TestApp.Until(() => list.PhoneInspections.Any(i => i.File == file) && !list.DownloadPaneVisible, "the download");
		}

		/// <summary>
		/// Signs in with no Harbor-Road-7 on the phone and runs the test while the server holds the
		/// changed copy of its file; then the server has the whole file again and the phone none.
		/// </summary>
		static async Task WithHarborChanged(Func<string, string> change, Func<InspectionSelectionViewModel, Task> test)
		{
			var list = await TestApp.SignIn();
			await RemoveFromPhone(list, Harbor);
			var blob = HarborBlob();
			// The whole text comes from the data folder, not the blob, so it is whole even if an
			// earlier run left the blob changed.
			var whole = File.ReadAllText(DataFile(Harbor));
			try
			{
				await blob.UploadTextAsync(change(whole));
				await test(list);
			}
			finally
			{
				// The blob gets the whole file back and the phone copy of the changed file is
				// removed, also when the change or the test threw.
				await blob.UploadTextAsync(whole);
				await RemoveFromPhone(list, Harbor);
			}
		}

		static async Task<InspectionSelectionViewModel> SignInWithOnPhone(string file)
		{
			var list = await TestApp.SignIn();
			// Downloads only when the file is not already on the phone, so tests that just need
			// one copy can share it.
			if (!list.PhoneInspections.Any(i => i.File == file))
				await Download(list, file);
			return list;
		}

		/// <summary>What the app's parser reads from an inspection file, element by element.</summary>
		static async Task<List<string>> Parse(string path)
		{
			// Each parsed element becomes one line of a letter for its kind and its fields, so two
			// files can be compared as lists of strings; element kinds not named in the switch add
			// nothing.
			var read = new List<string>();
			await DependencyService.Get<IParseInspection>().ParseAsync(path, async element =>
			{
				switch (element)
				{
					case PropertiesModel p: read.Add("P " + p.RatingCount + " " + p.RatingGUID + " " + string.Join("|", p.Ratings.Select(r => r.Header)) + " " + p.SummaryLabel1 + " " + p.SummaryLabel2 + " " + p.JobID); break;
					case FormModel f: read.Add("F " + f.ID + " " + f.Name); break;
					case HeadingModel h: read.Add("H " + h.ID + " " + h.HeadingType + " " + h.Name); break;
					case SubheadingModel s: read.Add("S " + s.ID + " " + s.Name + " " + s.Changed + " " + s.Summary + " " + s.VerboseCombinedNarrative); break;
					case MenuItemModel m: read.Add("M " + m.ID + " " + m.SubID + " " + m.Name + " " + m.Level + " " + m.Checked + " " + m.Summary + " " + m.Text); break;
					case BookmarkModel b: read.Add("B " + b.Form + " " + b.Heading + " " + b.Subheading); break;
					case DocModel _: read.Add("D"); break;
				}
			}, 1);
			return read;
		}

		[Fact]
		public async Task List_ShowsTheDownloadedAndTheServersInspections()
		{
			var list = await SignInWithOnPhone(Maple);

			Assert.Equal(new[] { "Downloaded Inspections", "Inspections On Server" }, list.InspectionGroups.Select(g => g.Title));
			using (var db = new PribedorDbContextAsync())
			{
				await db.Open();
				var rows = await db.InspectionFiles.Where(f => f.CompanyID == TestApp.InspectorCompany).OrderBy(f => f.Filename).ToListAsync();
				// The phone group must list exactly this company's rows, ordered by file name.
				Assert.Equal(rows.Select(f => f.Filename), list.PhoneInspections.Select(i => i.File));
			}
			Assert.Equal("Downloaded", list.PhoneInspections.Single(i => i.File == Maple).Status);
			// The server group must match the server's list in inspection-date order, by name,
			// status and date.
			var server = (await ServerList()).OrderBy(i => i.InspectionDate);
			Assert.Equal(server.Select(i => i.Name + " " + i.Status + " " + i.InspectionDate), list.InspectionsOnServer.Select(i => i.File + " " + i.Status + " " + i.Date));
		}

		[Fact]
		public async Task Refresh_ReloadsBothGroups()
		{
			var list = await SignInWithOnPhone(Harbor);
			// The server's current status is kept so the finally block can put it back for later
			// tests.
			var status = (await ServerList()).Single(i => i.Name == Harbor).Status;
			try
			{
				await SetStatus(Harbor, Inspections.modEnumStatusEnum.Finished);
				// Both the status change and the deletion happen without the list being told, so
				// only the refresh can bring the two groups up to date.
				await list.DeleteInspectionAsync((await OnPhone(Harbor)).Single());

				list.RefreshCommand.Execute(null);

				await TestApp.Until(() => !list.IsRefreshing, "the refresh");
				Assert.DoesNotContain(list.PhoneInspections, i => i.File == Harbor);
				Assert.Equal("Finished", list.InspectionsOnServer.Single(i => i.File == Harbor).Status);
			}
			finally
			{
				await SetStatus(Harbor, status);
			}
		}

		[Fact]
		public async Task ServerListThatFails_ShowsTheErrorText()
		{
			var list = await TestApp.SignIn();
			(await Globals.Globals.GetConfig()).Password = "wrong";
			try
			{
				list.RefreshCommand.Execute(null);

				await TestApp.Until(() => !list.IsRefreshing, "the refresh");
				Assert.True(list.ErrorVisible);
				Assert.Equal("Failed to Get Inspections from the Server: The user name or password is wrong", list.ErrorText);
			}
			finally
			{
				// Clearing the stored config keeps the wrong password from reaching later tests.
				Globals.Globals.ClearConfig();
			}
		}

		[Fact]
		public async Task Download_WhenConfirmed_ParsesItAndSetsItWorkingOnTheServer()
		{
			var list = await TestApp.SignIn();
			// Removing any copy and setting Pending first means that the Working status checked at
			// the end can come only from this download.
			await RemoveFromPhone(list, Maple);
			await SetStatus(Maple, Inspections.modEnumStatusEnum.Pending);

			await Download(list, Maple);

			var copy = (await OnPhone(Maple)).Single();
			Assert.Equal(TestApp.InspectorCompany, copy.CompanyID);
			using (var db = new PribedorDbContextAsync())
			{
				await db.Open();
				var forms = await db.FormModels.Where(f => f.PribedorInspectionFileID == copy.PribedorInspectionFileID).OrderBy(f => f.Index).ToListAsync();
				Assert.Equal(new[] { "Exterior", "Interior" }, forms.Select(f => f.Name));
				var doc = await db.DocModels.Where(d => d.PribedorInspectionFileID == copy.PribedorInspectionFileID).FirstAsync();
				// The cover image named by the parsed document must exist as a file under the
				// app's files folder.
				Assert.True(File.Exists(Path.Combine(TestApp.Files, doc.CoverImageFile)));
			}
			// The status is checked both in the list and on the server, as the list could show
			// Working without having sent it.
			Assert.Equal("Working", list.InspectionsOnServer.Single(i => i.File == Maple).Status);
			Assert.Equal(Inspections.modEnumStatusEnum.Working, (await ServerList()).Single(i => i.Name == Maple).Status);
		}

		[Fact]
		public async Task Download_WhenDeclined_DoesNothing()
		{
			var list = await TestApp.SignIn();
			await RemoveFromPhone(list, Maple);

			list.SelectedInspection = list.InspectionsOnServer.First(i => i.File == Maple);
			await TestApp.Answer("No");
			// There is no condition to wait for when nothing happens, so a fixed pause gives a
			// download that wrongly started time to show.
			await Task.Delay(1000);

			Assert.Empty(await OnPhone(Maple));
			Assert.DoesNotContain(list.PhoneInspections, i => i.File == Maple);
			Assert.False(list.DownloadPaneVisible);
			// The No must have closed the question, leaving none open.
			Assert.Empty(AndroidHost.Host.Questions);
		}

		[Fact]
		public async Task Download_OfAnInspectionOnThePhone_SaysAlreadyDownloaded()
		{
			var list = await SignInWithOnPhone(Maple);

			list.SelectedInspection = list.InspectionsOnServer.First(i => i.File == Maple);

			// A file already on the phone gives an OK-only notice instead of the yes/no question.
			Assert.Equal("Already Downloaded: The Inspection you are attempting to download already exists on the phone.", await TestApp.Answer("OK"));
			await Task.Delay(500);
			// Afterwards there is still exactly one copy, none added.
			Assert.Single(await OnPhone(Maple));
			Assert.False(list.DownloadPaneVisible);
		}

		/// <summary>A blob that is not whole: the parse stores its properties, then fails.</summary>
		[Fact]
		public async Task Download_OfAFileThatFailsToParse_IsRemovedAgainAndReported()
		{
			// Cutting the text just before <Forms> keeps the properties for the parse to store and
			// then ends the file early.
			await WithHarborChanged(whole => whole.Substring(0, whole.IndexOf("<Forms>")), async list =>
			{
				list.SelectedInspection = list.InspectionsOnServer.First(i => i.File == Harbor);
				await TestApp.Answer("Yes");

				Assert.StartsWith("Download Failed: Failed To Download Inspection From Server: Failed To Parse Inspection:", await TestApp.Answer("OK"));
				await TestApp.Until(() => !list.DownloadPaneVisible, "the download to end");
				Assert.Empty(await OnPhone(Harbor));
				Assert.DoesNotContain(list.PhoneInspections, i => i.File == Harbor);
				using (var db = new PribedorDbContextAsync())
				{
					await db.Open();
					// Every properties and rating row must belong to a file still listed, so the
					// failed download left none of its rows behind.
					var files = (await db.InspectionFiles.ToListAsync()).Select(f => f.PribedorInspectionFileID).ToList();
					Assert.All(await db.PropertiesModels.ToListAsync(), p => Assert.Contains(p.PribedorInspectionFileID, files));
					Assert.All(await db.RatingModels.ToListAsync(), r => Assert.Contains(r.PribedorInspectionFileID, files));
				}
			});
		}

		/// <summary>A subheading with only the first of the inspection's two rating choices: its second rating is hidden.</summary>
		[Fact]
		public async Task Download_OfASubheadingWithFewerChoicesThanRatings_HidesTheRatingsItLacks()
		{
			string WithoutTheSecondRating(string whole)
			{
				var second = whole.IndexOf("<M I=\"a4d2f6b8-91c3-4e57-8f0a-3b6d2c9e1f48\" S=\"2\"", whole.IndexOf("<N>Water Heater</N>"));
				return whole.Substring(0, second) + whole.Substring(whole.IndexOf("</Ms>", second));
			}

			await WithHarborChanged(WithoutTheSecondRating, async list =>
			{
				await Download(list, Harbor);

				using (var db = new PribedorDbContextAsync())
				{
					await db.Open();
					var copy = (await OnPhone(Harbor)).Single();
					// Looks the subheading up by name within this copy, as other files may have a
					// Water Heater too.
					var heater = await db.SubheadingModels.Where(s => s.PribedorInspectionFileID == copy.PribedorInspectionFileID && s.Name == "Water Heater").FirstAsync();
					Assert.True(heater.Rating1Visible);
					Assert.False(heater.Rating2Visible);
				}
			});
		}

		[Fact]
		public async Task Open_LoadsTheInspectionAndShowsItsPage()
		{
			var list = await SignInWithOnPhone(Maple);

			list.SelectedInspection = list.PhoneInspections.First(i => i.File == Maple);
			// Selecting a phone inspection shows the open/upload choice instead of a download
			// question.
			Assert.True(list.OpenUploadVisible);
			list.OpenCommand.Execute(null);

			await TestApp.Until(() => TestApp.CurrentPage is Inspection, "the inspection page");
			Assert.False(list.OpenUploadVisible);
			var state = Globals.Globals.State;
			Assert.Equal(Maple, state.InspectionFile.Filename);
			Assert.Equal(new[] { "Exterior", "Interior" }, state.Doc.Forms.Select(f => f.Name));
			// Opening lands on the first heading of the first form, Roof in Maple-Street-12.
			Assert.Equal("Roof", state.SelectedHeading.Name);
		}

		[Fact]
		public async Task Cancel_ClosesTheChoice()
		{
			var list = await SignInWithOnPhone(Maple);

			list.SelectedInspection = list.PhoneInspections.First(i => i.File == Maple);
			Assert.True(list.OpenUploadVisible);
			list.UploadOpenCancelCommand.Execute(null);

			// Cancel only closes the choice: the list page stays and the phone copy is untouched.
			Assert.False(list.OpenUploadVisible);
			Assert.IsType<InspectionSelectionPage>(TestApp.CurrentPage);
			Assert.Single(await OnPhone(Maple));
		}

		/// <summary>
		/// The server then holds the inspection as the phone had it: status Complete, and a file the
		/// app's parser reads back, with the choice checked on the phone.
		/// </summary>
		[Fact]
		public async Task Upload_PutsItOnTheServerCompleteAndTakesItOffThePhone()
		{
			var list = await TestApp.SignIn();
			// A fresh download gives a phone copy whose only change is the one made below.
			await RemoveFromPhone(list, Harbor);
			await Download(list, Harbor);
			try
			{
				var copy = (await OnPhone(Harbor)).Single();
				using (var db = new PribedorDbContextAsync())
				{
					await db.Open();
					// The choice is changed straight in the database, so the upload must read it
					// from there to carry it to the server.
					var loose = await db.MenuItemModels.Where(m => m.PribedorInspectionFileID == copy.PribedorInspectionFileID && m.Name == "Loose").FirstAsync();
					loose.Checked = true;
					await db.UpdateAsync(loose);
				}

				list.SelectedInspection = list.PhoneInspections.First(i => i.File == Harbor);
				list.UploadCommand.Execute(null);
	
				await TestApp.Until(() => !list.PhoneInspections.Any(i => i.File == Harbor) && !list.DownloadPaneVisible, "the upload");
				// Unlike a download, an upload asks no question.
				Assert.Empty(AndroidHost.Host.Questions);
				Assert.Empty(await OnPhone(Harbor));
				Assert.Equal("Complete", list.InspectionsOnServer.Single(i => i.File == Harbor).Status);
				Assert.Equal(Inspections.modEnumStatusEnum.Complete, (await ServerList()).Single(i => i.Name == Harbor).Status);
	
				// The expected parse is that of the untouched file with one line changed: the line
				// starting with f1h1s2m2, whose Loose choice goes from False to True; every other
				// element must come back unchanged.
				var expected = await Parse(DataFile(Harbor));
				var loosely = expected.FindIndex(e => e.StartsWith("M f1h1s2m2 "));
				expected[loosely] = expected[loosely].Replace(" Loose 0 False ", " Loose 0 True ");
				// The uploaded blob is fetched back through the app's own storage code into its
				// files folder and parsed the same way.
				await AzureStorageUtils.Download(TestApp.InspectorCompany, Harbor);
				Assert.Equal(expected, await Parse(Path.Combine(TestApp.Files, Harbor)));
			}
			finally
			{
				// The whole file goes back into the blob so other tests get the untouched
				// inspection.
				await HarborBlob().UploadFromFileAsync(DataFile(Harbor));
			}
		}

		[Theory]
		[InlineData(TestApp.Inspector, TestApp.InspectorPassword, true)]
		[InlineData("sample", "sample", false)]
		public async Task UploadButton_IsOffForTheSampleAccount(string user, string password, bool enabled)
		{
			await TestApp.SignIn(user, password);

			var page = (InspectionSelectionPage)TestApp.CurrentPage;
			// The Upload button is found by its text among the buttons of the StackLayouts in the
			// page's top Grid.
			var upload = ((Grid)page.Content).Children.OfType<StackLayout>().SelectMany(s => s.Children).OfType<Button>().Single(b => b.Text == "Upload");
			Assert.Equal(enabled, upload.IsEnabled);
		}
	}
}
