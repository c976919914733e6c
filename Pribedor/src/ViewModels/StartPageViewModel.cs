/*
 * The start page: try the sample inspection, sign in to an account, or visit the web site. A
 * sign-in that the service answers E_NORMAL keeps the user name, password and company ID in the
 * one InspectionConfig row and opens the inspection list.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using GalaSoft.MvvmLight.Command;
using Pribedor.Controllers;
using Pribedor.Models;
using Pribedor.Web3dUserAccounts;
using Xamarin.Forms;

namespace Pribedor.ViewModels
{
	/// <summary>
	/// StartPageVisible and LoginPageVisible switch between the start and sign-in panels. Both the
	/// typed credentials and the fixed sample account go through Login. The constructor listens for
	/// "Init" from a StartPageViewModel sender. When Restoring is set, that message skips straight
	/// to the inspection list. Otherwise it shows the start panel again.
	/// </summary>
	public class StartPageViewModel : BaseViewModelBase
	{
		public const string WebSiteAddress = "http://www.vendor-site.example";

		public StartPageViewModel(INavigationService navigationService)
		{
			_navigationService = navigationService;
			MessagingCenter.Subscribe<StartPageViewModel>(this, "Init", sender =>
			{
				if (Restoring)
					OpenInspectionList();
				else
				{
					LoginPageVisible = false;
					StartPageVisible = true;
				}
			});
		}

		private bool _startPageVisible = true;
		public bool StartPageVisible
		{
			get { return _startPageVisible; }
			set { _startPageVisible = value; RaisePropertyChanged("StartPageVisible"); }
		}

		private bool _loginPageVisible;
		public bool LoginPageVisible
		{
			get { return _loginPageVisible; }
			set { _loginPageVisible = value; RaisePropertyChanged("LoginPageVisible"); }
		}

		private bool _busy;
		public bool Busy
		{
			get { return _busy; }
			set { _busy = value; RaisePropertyChanged("Busy"); }
		}

		private string _userName = string.Empty;
		public string UserName
		{
			get { return _userName; }
			set { _userName = value; RaisePropertyChanged("UserName"); }
		}

		private string _password = string.Empty;
		public string Password
		{
			get { return _password; }
			set { _password = value; RaisePropertyChanged("Password"); }
		}

		public ICommand DisplayLoginCommand => new RelayCommand(() =>
		{
			StartPageVisible = false;
			LoginPageVisible = true;
		});

		public ICommand LoginCommand => new RelayCommand(async () =>
		{
			// This only checks for null or empty, so whitespace-only entries still reach Login.
			if (string.IsNullOrEmpty(UserName) || string.IsNullOrEmpty(Password))
			{
				await _navigationService.Alert("Login", "Enter your user name and password", "OK");
				return;
			}
			await Login(UserName, Password);
		});

		public ICommand OpenSampleCommand => new RelayCommand(async () => await Login("sample", "sample"));

		public ICommand VisitUsOnTheWebCommand => new RelayCommand(() => Device.OpenUri(new Uri(WebSiteAddress)));

		private async Task Login(string userName, string password)
		{
			// A second tap while a sign-in is running returns at once. The finally block clears
			// Busy whatever the outcome.
			if (Busy)
				return;
			Busy = true;
			try
			{
				var service = new UserAccountsWrapper();
				var credentials = new IUserAccountsCredentials { User = userName, Password = password };
				var result = await service.Login(credentials);
				// Any other result shows the enum value's name in the alert and leaves the stored
				// config unchanged.
				if (result != modEnumReturnValueEnum.E_NORMAL)
				{
					await _navigationService.Alert("Login", "Could not log in: " + result, "OK");
					return;
				}
				var companyID = await service.GetCompanyID(credentials);

				using (var db = new PribedorDbContextAsync())
				{
					await db.Open();
					var config = await db.Configs.FirstOrDefaultAsync();
					var isNew = config == null;
					// The first sign-in creates the row with ID 1 and dbIndex 1. Later sign-ins
					// overwrite the credentials and company ID in that same row.
					if (isNew)
						config = new InspectionConfig { PribedorInspectionConfigID = 1, dbIndex = 1 };
					config.Username = userName;
					config.Password = password;
					config.CompanyID = companyID;
					if (isNew)
						await db.InsertAsync(config);
					else
						await db.UpdateAsync(config);
				}
				// This is reached only after the config row has been written.
				Globals.Globals.ClearConfig();
				OpenInspectionList();
			}
			catch (Exception ex)
			{
				// An exception from the service or the database shows up as its message here. The
				// config may or may not have been written by then.
				await _navigationService.Alert("Login", ex.Message, "OK");
			}
			finally
			{
				Busy = false;
			}
		}

		private void OpenInspectionList()
		{
			NavigateToModel(ViewModelLocator.AppPages.InspectionSelection);
			// Navigation comes first, then the locator's InspectionSelection view model is sent
			// its own "Init".
			MessagingCenter.Send(App.Locator.InspectionSelection, "Init");
		}
	}
}
