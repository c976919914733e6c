/*
 * The two app settings, kept in the settings row that Globals.Load reads when an inspection opens.
 */
using Pribedor.Models;

namespace Pribedor.ViewModels
{
	/// <summary>
	/// Binds the AutoSavePhotos and VibrationOnTap flags of the shared Globals.Globals.Settings
	/// object. A setter that changes a flag raises its change notice and then writes the whole
	/// settings row.
	/// </summary>
	public class SettingsViewModel : BaseViewModelBase
	{
		public SettingsViewModel(INavigationService navigationService)
		{
			_navigationService = navigationService;
		}

		public bool AutoSavePhotos
		{
			get { return Globals.Globals.Settings.AppSettingsInfo.AutoSavePhotos; }
			set
			{
				var settings = Globals.Globals.Settings.AppSettingsInfo;
				// Setting the value a flag already has returns here, with no notice and no write.
				if (settings.AutoSavePhotos == value)
					return;
				settings.AutoSavePhotos = value;
				RaisePropertyChanged("AutoSavePhotos");
				Save();
			}
		}

		public bool VibrationOnTap
		{
			get { return Globals.Globals.Settings.AppSettingsInfo.VibrationOnTap; }
			set
			{
				var settings = Globals.Globals.Settings.AppSettingsInfo;
				if (settings.VibrationOnTap == value)
					return;
				settings.VibrationOnTap = value;
				RaisePropertyChanged("VibrationOnTap");
				Save();
			}
		}

		/// <summary>
		/// Save is async void, so a setter returns before the write finishes.
		/// </summary>
		private async void Save()
		{
			var settings = Globals.Globals.Settings;
			using (var db = new PribedorDbContextAsync())
			{
				await db.Open();
				// An ID of zero marks a row that has never been stored, so it is inserted.
				// Otherwise the existing row is updated.
				if (settings.SettingsModelID == 0)
					await db.InsertAsync(settings);
				else
					await db.UpdateAsync(settings);
			}
		}
	}
}
