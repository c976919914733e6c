/*
 * Checks what the app shows on a fresh start and how the state saved by SendSleep picks the page
 * for the next start. TestApp.Start with keepSavedState keeps SaveState.xml so the new start can
 * read it.
 */
using System.IO;
using System.Threading.Tasks;
using Pribedor.Pages;
using Pribedor.ViewModels;
using Xunit;

namespace Pribedor.Tests
{
	public class StartTests
	{
		[Fact]
		public void Start_ShowsTheStartPanel()
		{
			TestApp.Start();

			Assert.IsType<StartPage>(TestApp.CurrentPage);
			Assert.True(App.Locator.StartPage.StartPageVisible);
			Assert.False(App.Locator.StartPage.LoginPageVisible);
		}

		[Fact]
		public async Task SleepOnTheInspectionList_NextStartRestoresIt()
		{
			var list = await TestApp.SignIn();
			// The groups are emptied so that the list seen after the restart has to be loaded
			// again.
			list.InspectionGroups.Clear();

			TestApp.App.SendSleep();
			Assert.Contains("<View>InspectionSelection</View>", File.ReadAllText(Path.Combine(TestApp.Files, "SaveState.xml")));

			TestApp.Start(keepSavedState: true);
			await TestApp.Until(() => TestApp.CurrentPage is InspectionSelectionPage, "the restored inspection list");
			// Restoring must be back to false once the restored list page is up.
			Assert.False(BaseViewModelBase.Restoring);
			await TestApp.Until(() => list.InspectionsOnServer?.Count > 0, "the restored list to load");
		}

		[Fact]
		public void SleepOnTheStartPage_SavesNoPageToRestore()
		{
			TestApp.Start();

			TestApp.App.SendSleep();
			// Sleeping on the start page saves None, so the next start falls back to the start
			// page.
			Assert.Contains("<View>None</View>", File.ReadAllText(Path.Combine(TestApp.Files, "SaveState.xml")));

			TestApp.Start(keepSavedState: true);
			Assert.IsType<StartPage>(TestApp.CurrentPage);
		}
	}
}
