/*
 * Boots the app: the constructor builds or reuses one navigation service, maps page keys to page
 * types, and shows StartPage inside a NavigationPage. OnSleep turns the current page key into a
 * view to reopen and writes the shared Globals.State.SaveState to SaveState.xml. OnStart reads
 * that file back into the same state, sets BaseViewModelBase.Restoring for views it can reopen,
 * then sends Init to the start page's view model.
 */
using Pribedor.Pages;
using Pribedor.ViewModels;
using Xamarin.Forms;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Pribedor.Models;
using Pribedor.Utils;
using Plugin.DeviceInfo;
using Plugin.DeviceInfo.Abstractions;
using GalaSoft.MvvmLight.Ioc;

namespace Pribedor
{
	public partial class App : Application
	{
		private static ViewModelLocator _locator;

		public App()
		{
			NavigationService navigationService;

			InitializeComponent();

			System.Threading.Tasks.TaskScheduler.UnobservedTaskException += (sender, eventArgs) =>
			{

				// Eat the exception
				eventArgs.SetObserved();
			};

			// Register the page your navigation service to be able to nagivate between your pages.
			if (!SimpleIoc.Default.IsRegistered<INavigationService>())
			{
				// Only the first App instance builds and registers the service. A later instance
				// takes the registered one, whose page keys are already configured, so nothing is
				// registered twice.
				navigationService = new NavigationService();
				navigationService.Configure(ViewModelLocator.AppPages.Inspection, typeof(Inspection));
				navigationService.Configure(ViewModelLocator.AppPages.InspectionSelection, typeof(InspectionSelectionPage));
				navigationService.Configure(ViewModelLocator.AppPages.Start, typeof(StartPage));
				navigationService.Configure(ViewModelLocator.AppPages.TapToEdit, typeof(TapToEditPage));
				navigationService.Configure(ViewModelLocator.AppPages.ViewSubheadingImage, typeof(ViewSubheadingImagePage));
				navigationService.Configure(ViewModelLocator.AppPages.AddNarrative, typeof(AddNarrativePage));
				navigationService.Configure(ViewModelLocator.AppPages.Settings, typeof(SettingsPage));

				SimpleIoc.Default.Register(() => (INavigationService)navigationService);
			}
			else
			{
				navigationService = SimpleIoc.Default.GetInstance<INavigationService>() as NavigationService;
			}

			// Initialize gives the service this NavigationPage, so later navigation by key pushes
			// onto the stack that MainPage shows.
			var navigationPage = new NavigationPage(new StartPage());
			navigationService.Initialize(navigationPage);
			MainPage = navigationPage;
		}

		public static ViewModelLocator Locator
		{
			get
			{
				// Created on first access and kept in a static field, so every caller shares one
				// locator.
				return _locator ?? (_locator = new ViewModelLocator());
			}
		}

		public static Page GetMainPage()
		{
			return ViewModelLocator.Page(Locator.StartPage);
		}

		protected override void OnStart()
		{
			AppCenter.Start("uwp=<uwp-app-secret>;" +
				"android=<android-app-secret>;" +
				"ios=<ios-app-secret>;",
				typeof(Analytics), typeof(Crashes));

			var files = DependencyService.Get<Pribedor.Interfaces.IFileSystem>();
			var stateFile = files.GetFilePath("SaveState.xml");
			var data = files.ReadString(stateFile);
			// An empty result leaves SaveState as it was, and Restoring is not set.
			if (!string.IsNullOrEmpty(data))
			{
				Pribedor.Globals.Globals.State.SaveState = Reflection.Deserialize<SaveStateModel>(data);
				// On Windows the state is still loaded but nothing is marked for restore; None is
				// what OnSleep stores for the start page.
				if (Pribedor.Globals.Globals.State.SaveState.View != ViewModelLocator.AppPages.None && CrossDeviceInfo.Current.Platform != Plugin.DeviceInfo.Abstractions.Platform.Windows)
				{
					switch (Pribedor.Globals.Globals.State.SaveState.View)
					{
						case ViewModelLocator.AppPages.Inspection:
							// An inspection is marked for restore only if a form is already
							// selected; otherwise Restoring is left unchanged.
							if (Pribedor.Globals.Globals.State.SelectedForm != null)
								ViewModels.BaseViewModelBase.Restoring = true;

							break;
						case ViewModelLocator.AppPages.InspectionSelection:
							ViewModels.BaseViewModelBase.Restoring = true;
							break;
						default:
							break;
					}
				}
			}

			// Sent in every case, after Restoring has been decided.
			MessagingCenter.Send(Locator.StartPage, "Init");
		}

		protected override void OnSleep()
		{
			var nav = SimpleIoc.Default.GetInstance<INavigationService>() as NavigationService;
			// Example: sleeping on TapToEdit stores Inspection, so the next OnStart treats it as
			// an inspection. Pages with no case here, such as Settings or AddNarrative, keep
			// whatever View was stored before.
			switch (nav.CurrentPageKey)
			{
				case ViewModelLocator.AppPages.Start:
					Pribedor.Globals.Globals.State.SaveState.View = ViewModelLocator.AppPages.None;
					break;
				case ViewModelLocator.AppPages.InspectionSelection:
					Pribedor.Globals.Globals.State.SaveState.View = ViewModelLocator.AppPages.InspectionSelection;
					break;
				case ViewModelLocator.AppPages.Inspection:
				case ViewModelLocator.AppPages.TapToEdit:
				case ViewModelLocator.AppPages.ViewSubheadingImage:
					Pribedor.Globals.Globals.State.SaveState.View = ViewModelLocator.AppPages.Inspection;
					break;
			}
			// The whole SaveState is written, not only View, to the same file OnStart reads.
			var save = Reflection.Serialize(Pribedor.Globals.Globals.State.SaveState);
			var files = DependencyService.Get<Pribedor.Interfaces.IFileSystem>();
			var stateFile = files.GetFilePath("SaveState.xml");
			files.WriteString(stateFile, save);
		}

		protected override void OnResume()
		{
			// Handle when your app resumes
		}

	}
}
