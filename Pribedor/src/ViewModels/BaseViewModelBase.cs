/*
 * Base class for the app's view models. It holds the navigation service that subclasses assign and
 * offers navigation helpers, plus an overridable back command that navigates back.
 */
using System;
using GalaSoft.MvvmLight;
using System.Windows.Input;
using Xamarin.Forms;
using Pribedor.InspectionModels;
using System.Runtime.CompilerServices;

namespace Pribedor.ViewModels
{
	public class BaseViewModelBase : ViewModelBase
	{
		protected INavigationService _navigationService;

		/// <summary>
		/// Static, so a single value is shared by every view model.
		/// </summary>
		public static bool Restoring { get; set; }

		public void NavigateToModel(ViewModelLocator.AppPages pageKey, bool animated = false)
		{
			try
			{
                _navigationService.NavigateTo(pageKey);
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		public void CloseModal(bool animated = false)
		{
			_navigationService.GoBack();
		}

		/// <summary>
		/// CallerMemberName means a setter calling RaisePropertyChanged() with no argument reports
		/// its own property name.
		/// </summary>
		public override void RaisePropertyChanged([CallerMemberName]string propertyName = null)
		{
            base.RaisePropertyChanged(propertyName);
		}

		public virtual ICommand GoBackCommand
		{
			get
			{
				return new GalaSoft.MvvmLight.Command.RelayCommand(() =>
				{
					this.CloseModal(true);
				});
			}
		}
	}
}
