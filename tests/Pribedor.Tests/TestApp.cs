using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using AndroidHost;
using Pribedor;
using Pribedor.Pages;
using Pribedor.ViewModels;
using Xamarin.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Pribedor.Tests
{
	/// <summary>
	/// Starts the app as the Android host stand-in does, in one temporary home for the whole run
	/// (the app keeps its database connection for the life of the process).
	/// </summary>
	public static class TestApp
	{
		public const string Inspector = "inspector", InspectorPassword = "inspect123";
		public const string InspectorCompany = "7d3f2a9c-4b1e-4f6a-9c2d-5e8b1a0f3c47";
		public const string SampleCompany = "c1a5e8f2-36d4-4b9a-8e71-2f0d9b4c6a15";

		public static readonly string Home = Path.Combine(Path.GetTempPath(), "pribedor-tests-" + Guid.NewGuid().ToString("N"));

		static TestApp()
		{
			Directory.CreateDirectory(Home);
			Environment.SetEnvironmentVariable("HOME", Home);
		}

		/// <summary>The app's own files: the folder FileSystem_Android keeps them in.</summary>
		public static string Files => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal, Environment.SpecialFolderOption.Create), "RceFiles");

		public static App App { get; private set; }

		/// <summary>A new start of the app; without a saved state it opens on the start page.</summary>
		public static App Start(bool keepSavedState = false)
		{
			var saved = Path.Combine(Files, "SaveState.xml");
			if (!keepSavedState && File.Exists(saved))
				File.Delete(saved);
			App = Host.Start();
			return App;
		}

		public static Page CurrentPage => ((NavigationPage)App.MainPage).CurrentPage;

		public static async Task Until(Func<bool> condition, string what, int seconds = 30)
		{
			var end = DateTime.Now.AddSeconds(seconds);
			while (!Holds(condition))
			{
				if (DateTime.Now > end)
					throw new TimeoutException("Waited for " + what + "; page is " + CurrentPage?.GetType().Name + (Host.Questions.Count > 0 ? ", a question is open" : ""));
				await Task.Delay(50);
			}
		}

		/// <summary>The app changes its lists on other threads: a look in the middle of a change is "not yet".</summary>
		static bool Holds(Func<bool> condition)
		{
			try
			{
				return condition();
			}
			catch (Exception e) when (e is NullReferenceException || e is ArgumentException || e is InvalidOperationException)
			{
				return false;
			}
		}

		/// <summary>Waits for the next alert or action sheet and answers it with one of its buttons.</summary>
		public static async Task<string> Answer(string button)
		{
			await Until(() => Host.Questions.Count > 0, "a question");
			var question = Host.Questions.First();
			var text = question is Xamarin.Forms.Internals.AlertArguments alert ? alert.Title + ": " + alert.Message : ((Xamarin.Forms.Internals.ActionSheetArguments)question).Title;
			Host.Answer(button);
			return text;
		}

		/// <summary>Starts the app and signs in from the start page; ends on the loaded inspection list.</summary>
		public static async Task<InspectionSelectionViewModel> SignIn(string user = Inspector, string password = InspectorPassword)
		{
			Start();
			// The list keeps what an earlier sign-in listed until this one's Init has loaded it anew.
			App.Locator.InspectionSelection.UserInitialized = string.Empty;
			var start = App.Locator.StartPage;
			start.DisplayLoginCommand.Execute(null);
			start.UserName = user;
			start.Password = password;
			start.LoginCommand.Execute(null);
			await Until(() => CurrentPage is InspectionSelectionPage, "the inspection list");
			var list = App.Locator.InspectionSelection;
			await Until(() => list.UserInitialized == user && list.InspectionsOnServer.Count > 0 && !list.InspectionsOnServer.Busy, "the server's inspections");
			return list;
		}

		/// <summary>
		/// Signs in, downloads the inspection afresh from the list (a copy left on the phone by another
		/// test is deleted first) and opens it; ends on the inspection page at its first subheading.
		/// </summary>
		public static async Task<InspectionViewModel> OpenInspection(string file = "Maple-Street-12.rce")
		{
			var list = await SignIn();
			var onPhone = list.PhoneInspections.FirstOrDefault(i => i.File == file);
			if (onPhone != null)
			{
				await list.DeleteInspectionAsync(new Models.PribedorInspectionFile { PribedorInspectionFileID = onPhone.PribedorInspectionFileID });
				list.RefreshCommand.Execute(null);
				await Until(() => !list.IsRefreshing && !list.PhoneInspections.Any(i => i.File == file), "the old copy to go");
			}
			list.SelectedInspection = list.InspectionsOnServer.First(i => i.File == file);
			await Answer("Yes");
			await Until(() => list.PhoneInspections.Any(i => i.File == file) && !list.DownloadPaneVisible, "the download");

			list.SelectedInspection = list.PhoneInspections.First(i => i.File == file);
			list.OpenCommand.Execute(null);
			await Until(() => CurrentPage is Inspection, "the inspection page");
			var inspection = App.Locator.Inspection;
			await Until(() => inspection.State.SelectedSubheading != null && inspection.State.MenuItems.Count > 0, "the first subheading");
			return inspection;
		}
	}
}
