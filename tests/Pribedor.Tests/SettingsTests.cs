using System;
using System.IO;
using System.Threading.Tasks;
using Plugin.Vibrate;
using Pribedor.Models;
using Pribedor.Pages;
using Pribedor.ViewModels;
using SkiaSharp;
using Xunit;

namespace Pribedor.Tests
{
	/// <summary>
	/// Settings: the drawer's Settings entry opens the page; its two switches are kept in the one
	/// settings row that Globals.Load reads when an inspection opens.
	/// </summary>
	public class SettingsTests : IDisposable
	{
		public void Dispose() => Environment.SetEnvironmentVariable("PRIBEDOR_PICTURE", null);

		/// <summary>Chooses Settings in the drawer, as `pick NavMode NavModeSource[6]` does.</summary>
		static async Task<SettingsViewModel> OpenSettings(InspectionViewModel inspection)
		{
			inspection.NavMode = inspection.NavModeSource[6];
			await TestApp.Until(() => TestApp.CurrentPage is SettingsPage, "the settings page");
			return (SettingsViewModel)TestApp.CurrentPage.BindingContext;
		}

		static async Task Back(SettingsViewModel settings)
		{
			settings.GoBackCommand.Execute(null);
			await TestApp.Until(() => TestApp.CurrentPage is Inspection, "the inspection page");
		}

		/// <summary>Waits until the database holds one settings row and it shows the change.</summary>
		static async Task Saved(Func<AppSettings, bool> change)
		{
			using (var db = new PribedorDbContextAsync())
			{
				await db.Open();
				await TestApp.Until(() =>
				{
					var rows = db.SettingsModels.ToListAsync().GetAwaiter().GetResult();
					return rows.Count == 1 && change(rows[0].AppSettingsInfo);
				}, "the settings row");
			}
		}

		/// <summary>
		/// Without a settings row, a change creates it; a later change updates it. Each holds after a
		/// restart: Globals start with no settings, as in a new process, and opening reads the row.
		/// </summary>
		[Fact]
		public async Task ChangeIsSavedAndHoldsAfterRestart()
		{
			TestApp.Start();
			using (var db = new PribedorDbContextAsync())
			{
				await db.Open();
				await db.DbConnection.DeleteAllAsync<SettingsModel>();
			}
			Globals.Globals.Settings = null;

			var settings = await OpenSettings(await TestApp.OpenInspection());
			Assert.True(settings.AutoSavePhotos);
			Assert.True(settings.VibrationOnTap);
			settings.AutoSavePhotos = false;
			await Saved(s => !s.AutoSavePhotos);
			await Back(settings);

			Globals.Globals.Settings = null;
			settings = await OpenSettings(await TestApp.OpenInspection());
			Assert.False(settings.AutoSavePhotos);
			Assert.True(settings.VibrationOnTap);
			settings.VibrationOnTap = false;
			await Saved(s => !s.AutoSavePhotos && !s.VibrationOnTap);
			await Back(settings);

			Globals.Globals.Settings = null;
			settings = await OpenSettings(await TestApp.OpenInspection());
			Assert.False(settings.AutoSavePhotos);
			Assert.False(settings.VibrationOnTap);
		}

		/// <summary>
		/// A camera photo goes to the album only with auto-save on; a tap (Next) vibrates only with
		/// vibration on.
		/// </summary>
		[Theory]
		[InlineData(true, false)]
		[InlineData(false, true)]
		public async Task SettingsTakeEffect(bool autoSave, bool vibrate)
		{
			var inspection = await TestApp.OpenInspection();
			var settings = await OpenSettings(inspection);
			settings.AutoSavePhotos = autoSave;
			settings.VibrationOnTap = vibrate;
			await Back(settings);

			var picture = Path.Combine(TestApp.Home, "camera.jpg");
			using (var bitmap = new SKBitmap(40, 30))
			using (var file = File.Create(picture))
				bitmap.Encode(file, SKEncodedImageFormat.Jpeg, 90);
			Environment.SetEnvironmentVariable("PRIBEDOR_PICTURE", picture);
			var album = Path.Combine(TestApp.Home, "Pictures", "Pribedor", "Pribedor.jpg");
			if (File.Exists(album))
				File.Delete(album);
			var subheading = inspection.State.SelectedSubheading;
			inspection.CameraCommand.Execute(null);
			await TestApp.Until(() => !string.IsNullOrEmpty(subheading.ImageFilename), "the photo");
			Assert.Equal(autoSave, File.Exists(album));

			var count = CrossVibrate.Count;
			inspection.NextCommand.Execute(null);
			Assert.Equal(count + (vibrate ? 1 : 0), CrossVibrate.Count);
			await TestApp.Until(() => inspection.State.SelectedSubheading != subheading, "the next subheading");
		}
	}
}
