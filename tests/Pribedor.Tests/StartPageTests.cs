/*
 * Drives the start page through its commands and checks where each leads: a sign-in with the test
 * inspector's account, the sample account, the web link and refused sign-ins. Each test begins
 * with TestApp.Start or TestApp.SignIn, which starts the app anew. The sign-in results are read
 * back through Globals.GetConfig.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Pribedor.Pages;
using Xunit;

namespace Pribedor.Tests
{
	public class StartPageTests
	{
		[Fact]
		public async Task SignIn_OpensTheInspectionListAndKeepsTheAccountInTheConfig()
		{
			await TestApp.SignIn();

			// ClearConfig comes first so that the values asserted below come from a fresh
			// GetConfig call made after the sign-in.
			Globals.Globals.ClearConfig();
			var config = await Globals.Globals.GetConfig();
			Assert.Equal(TestApp.Inspector, config.Username);
			Assert.Equal(TestApp.InspectorPassword, config.Password);
			Assert.Equal(TestApp.InspectorCompany, config.CompanyID);
			Assert.True(App.Locator.InspectionSelection.UploadEnabled);
		}

		[Fact]
		public async Task TrySample_SignsInAsTheSampleAccountThatCannotUpload()
		{
			TestApp.Start();
			// This is reset as TestApp.SignIn does, so that the wait at the end sees
			// UserInitialized become "sample" only when the sample list has loaded, not a value
			// left by an earlier test.
			App.Locator.InspectionSelection.UserInitialized = string.Empty;

			App.Locator.StartPage.OpenSampleCommand.Execute(null);

			await TestApp.Until(() => TestApp.CurrentPage is InspectionSelectionPage, "the inspection list");
			var config = await Globals.Globals.GetConfig();
			Assert.Equal("sample", config.Username);
			Assert.Equal(TestApp.SampleCompany, config.CompanyID);
			// Its list loads to the end, so that it can't race the next test's sign-in.
			await TestApp.Until(() => !App.Locator.InspectionSelection.UploadEnabled && App.Locator.InspectionSelection.UserInitialized == "sample", "upload to be off and its list loaded");
		}

		[Fact]
		public void VisitUsOnTheWeb_OpensTheAddressThePageShows()
		{
			TestApp.Start();
			var output = new StringWriter();
			var console = Console.Out;
			// The command's output is captured and then restored in finally, so Console.Out is
			// left as it was for later tests even if the command throws.
			Console.SetOut(output);
			try
			{
				App.Locator.StartPage.VisitUsOnTheWebCommand.Execute(null);
			}
			finally
			{
				Console.SetOut(console);
			}

			Assert.Contains("open http://www.vendor-site.example/", output.ToString());
		}

		/// <summary>
		/// TestApp.Answer returns an alert as "Title: Message". Assert.Contains needs only part of
		/// it, because the wrong-password alert goes on past "E_".
		/// </summary>
		[Theory]
		[InlineData(TestApp.Inspector, "", "Enter your user name and password")]
		[InlineData(TestApp.Inspector, "wrong", "Could not log in: E_")]
		public async Task RefusedSignIn_AlertsAndStaysOnTheLoginPanel(string user, string password, string alert)
		{
			TestApp.Start();
			var start = App.Locator.StartPage;
			start.DisplayLoginCommand.Execute(null);
			start.UserName = user;
			start.Password = password;

			start.LoginCommand.Execute(null);

			Assert.Contains(alert, await TestApp.Answer("OK"));
			Assert.IsType<StartPage>(TestApp.CurrentPage);
			Assert.True(start.LoginPageVisible);
			// Waiting for Busy to clear keeps the refused sign-in from overlapping the next test's
			// start.
			await TestApp.Until(() => !start.Busy, "the sign-in to end");
		}
	}
}
