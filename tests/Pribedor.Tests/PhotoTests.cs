/*
 * Drives the inspection view model's photo commands the way a user would: camera, long-press
 * source choice, tapping a photo to view it, removing it, preview mode and the cover photo. Each
 * test then checks the JPEG written under TestApp.Files and reads the row back from the database.
 * The camera and gallery read the PRIBEDOR_PICTURE variable. The constructor points it at a
 * picture shared by the class, and Dispose puts back whatever was there before. xUnit builds a
 * fresh instance for every test, so each test starts with the variable set, even after one clears
 * it.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Pribedor.InspectionModels;
using Pribedor.Models;
using Pribedor.Pages;
using Pribedor.ViewModels;
using SkiaSharp;
using Xamarin.Forms;
using Xunit;

namespace Pribedor.Tests
{
	/// <summary>
	/// Photos: the camera and gallery stand-ins hand back the picture PRIBEDOR_PICTURE names, here a
	/// 2000x1500 JPEG. CameraUtils brings it to 800 wide (800x600), then IImageService.ResizeImage
	/// (800, 600) keeps it (sample size 1): the stored photo is an 800x600 JPEG.
	/// </summary>
	public class PhotoTests : IDisposable
	{
		/// <summary>
		/// Built once, on first use of the class, and written to TestApp.Home; every test hands the
		/// camera this same file.
		/// </summary>
		static readonly string Picture = MakePicture();
		/// <summary>
		/// Field initialisers run before the constructor body, so this keeps the variable's value
		/// from before the constructor overwrites it, and Dispose can restore it.
		/// </summary>
		readonly string _picture = Environment.GetEnvironmentVariable("PRIBEDOR_PICTURE");

		public PhotoTests() => Environment.SetEnvironmentVariable("PRIBEDOR_PICTURE", Picture);

		public void Dispose() => Environment.SetEnvironmentVariable("PRIBEDOR_PICTURE", _picture);

		/// <summary>
		/// Writes a solid-colour JPEG at quality 90 and returns its full path.
		/// </summary>
		static string MakePicture()
		{
			var path = Path.Combine(TestApp.Home, "picture.jpg");
			using (var bitmap = new SKBitmap(2000, 1500))
			using (var file = File.Create(path))
			{
				bitmap.Erase(SKColors.SteelBlue);
				bitmap.Encode(file, SKEncodedImageFormat.Jpeg, 90);
			}
			return path;
		}

		static void AssertStoredPhoto(string name)
		{
			// An empty name means no photo was stored, so the file check below would be pointless.
			Assert.False(string.IsNullOrEmpty(name));
			// SKCodec reads the format and size from the file's header, so the check covers what
			// was really written rather than what the model claims.
			using (var codec = SKCodec.Create(Path.Combine(TestApp.Files, name)))
			{
				Assert.Equal(SKEncodedImageFormat.Jpeg, codec.EncodedFormat);
				Assert.Equal(new SKSizeI(800, 600), codec.Info.Size);
			}
		}

		/// <summary>
		/// Opens a new context and looks the row up by ID, so assertions see what was saved, not
		/// the in-memory object the view model holds.
		/// </summary>
		static async Task<SubheadingModel> Saved(long subheadingModelID)
		{
			using (var db = new PribedorDbContextAsync())
			{
				await db.Open();
				return await db.SubheadingModels.Where(s => s.SubheadingModelID == subheadingModelID).FirstAsync();
			}
		}

		/// <summary>Opens the heading list and taps Grounds, whose one subheading, Driveway, has a photo.</summary>
		static async Task<InspectionViewModel> OpenDriveway()
		{
			var inspection = await TestApp.OpenInspection();
			var grounds = inspection.State.Headings.First(h => h.Name == "Grounds");
			inspection.HeadingListCommand.Execute(null);
			// The list takes a tap once it has settled; until then a tap leaves it open.
			await TestApp.Until(() =>
			{
				if (inspection.HeadingListVisible)
				{
					// Clearing first means each retry assigns a new value rather than the one
					// already held, so every attempt counts as a fresh tap.
					inspection.SelectedHeading = null;
					inspection.SelectedHeading = grounds;
				}
				return !inspection.HeadingListVisible;
			}, "the heading list to take Grounds");
			// Picking Grounds moves the selection on to its subheading; wait for that before the
			// test uses it.
			await TestApp.Until(() => inspection.State.SelectedSubheading?.Name == "Driveway", "Driveway");
			return inspection;
		}

		[Fact]
		public async Task Camera_StoresTheResizedPhotoAsTheSubheadingsImage()
		{
			var inspection = await TestApp.OpenInspection();
			var subheading = inspection.State.SelectedSubheading;
			// The first selected subheading of the default inspection starts with an empty
			// filename, not null.
			Assert.Equal("", subheading.ImageFilename);

			inspection.CameraCommand.Execute(null);

			// Waiting for Busy to clear as well as the filename ensures the save has finished
			// before the database is read.
			await TestApp.Until(() => subheading.ImageFilename != "" && !inspection.Busy, "the photo");
			AssertStoredPhoto(subheading.ImageFilename);
			// A subheading with no photo takes the new one itself; compare the copy made for
			// Driveway below.
			Assert.Same(subheading, inspection.State.SelectedSubheading);
			var saved = await Saved(subheading.SubheadingModelID);
			Assert.Equal(subheading.ImageFilename, saved.ImageFilename);
			Assert.True(saved.Changed);
		}

		[Theory]
		[InlineData("Use Camera")]
		[InlineData("Select From Gallery")]
		public async Task LongPress_TakesThePhotoFromTheChosenSource(string source)
		{
			var inspection = await TestApp.OpenInspection();
			var subheading = inspection.State.SelectedSubheading;

			inspection.ImageSelectCommand.Execute(null);
			Assert.Equal("Select Photo", await TestApp.Answer(source));

			await TestApp.Until(() => subheading.ImageFilename != "" && !inspection.Busy, "the photo");
			AssertStoredPhoto(subheading.ImageFilename);
			Assert.Equal(subheading.ImageFilename, (await Saved(subheading.SubheadingModelID)).ImageFilename);
		}

		[Fact]
		public async Task Camera_OnASubheadingWithAPhoto_PutsTheNewOneOnACopy()
		{
			var inspection = await OpenDriveway();
			var driveway = inspection.State.SelectedSubheading;
			var oldPhoto = driveway.ImageFilename;

			inspection.CameraCommand.Execute(null);

			// Driveway already has a photo, so the command selects a new subheading; the wait is
			// for the selection to move.
			await TestApp.Until(() => inspection.State.SelectedSubheading != driveway && !inspection.Busy, "the copy");
			var copy = inspection.State.SelectedSubheading;
			Assert.Equal("Driveway", copy.Name);
			// The copy goes straight after the original: index n becomes n + 1.
			Assert.Equal(driveway.Index + 1, copy.Index);
			Assert.NotEqual(driveway.SubheadingModelID, copy.SubheadingModelID);
			AssertStoredPhoto(copy.ImageFilename);
			Assert.Equal(copy.ImageFilename, (await Saved(copy.SubheadingModelID)).ImageFilename);
			// The original row keeps its old photo.
			Assert.Equal(oldPhoto, (await Saved(driveway.SubheadingModelID)).ImageFilename);
			// Grounds now holds Driveway and its copy.
			Assert.Equal(2, inspection.State.Subheadings.Count);
		}

		[Fact]
		public async Task CancelledCamera_ChangesNothing()
		{
			// With no picture named, the camera returns nothing, as when a capture is cancelled.
			Environment.SetEnvironmentVariable("PRIBEDOR_PICTURE", null);
			var inspection = await TestApp.OpenInspection();
			var subheading = inspection.State.SelectedSubheading;
			var files = Directory.GetFiles(TestApp.Files);

			inspection.CameraCommand.Execute(null);
			// There is no state change to wait for, so a fixed delay gives the command time to act
			// before asserting that nothing did.
			await Task.Delay(500);

			Assert.Same(subheading, inspection.State.SelectedSubheading);
			Assert.Equal("", subheading.ImageFilename);
			Assert.False((await Saved(subheading.SubheadingModelID)).Changed);
			// No file was written and no question was raised.
			Assert.Equal(files, Directory.GetFiles(TestApp.Files));
			Assert.Empty(AndroidHost.Host.Questions);
		}

		[Fact]
		public async Task TappingThePhoto_ShowsItFullSize_AndBackReturns()
		{
			var inspection = await OpenDriveway();
			var driveway = inspection.State.SelectedSubheading;

			inspection.ImageClickedCommand.Execute(driveway);

			await TestApp.Until(() => TestApp.CurrentPage is ViewSubheadingImagePage, "the photo page");
			var view = App.Locator.ViewSubheadingImage;
			Assert.Same(driveway, view.Subheading);
			// Outside preview mode the photo page allows editing.
			Assert.True(view.CanEdit);
			// Single also asserts the page's StackLayout holds exactly one Image.
			var image = ((StackLayout)((ContentPage)TestApp.CurrentPage).Content).Children.OfType<Image>().Single();
			Assert.Equal(Path.Combine(TestApp.Files, driveway.ImageFilename), ((FileImageSource)image.Source).File);

			view.GoBackCommand.Execute(null);

			await TestApp.Until(() => TestApp.CurrentPage is Inspection, "the inspection page");
			// Going back leaves the photo file in place.
			Assert.True(File.Exists(Path.Combine(TestApp.Files, driveway.ImageFilename)));
		}

		[Fact]
		public async Task RemovingThePhoto_DeletesItAndSavesTheSubheading()
		{
			var inspection = await OpenDriveway();
			var driveway = inspection.State.SelectedSubheading;
			var photo = Path.Combine(TestApp.Files, driveway.ImageFilename);
			Assert.True(File.Exists(photo));
			inspection.ImageClickedCommand.Execute(driveway);
			await TestApp.Until(() => TestApp.CurrentPage is ViewSubheadingImagePage, "the photo page");

			// Removing deletes the file, clears the name, marks the subheading changed, saves it
			// and returns to the inspection, as checked below.
			App.Locator.ViewSubheadingImage.RemoveImageCommand.Execute(null);

			await TestApp.Until(() => TestApp.CurrentPage is Inspection, "the inspection page");
			Assert.False(File.Exists(photo));
			Assert.Equal("", driveway.ImageFilename);
			Assert.True(driveway.Changed);
			var saved = await Saved(driveway.SubheadingModelID);
			Assert.Equal("", saved.ImageFilename);
			Assert.True(saved.Changed);
		}

		[Fact]
		public async Task TappingThePhotoInThePreview_ShowsItButLeavesItUnremovable()
		{
			var inspection = await OpenDriveway();
			var driveway = inspection.State.SelectedSubheading;
			var photo = Path.Combine(TestApp.Files, driveway.ImageFilename);
			inspection.SetNavMode(InspectionViewModel.eNavMode.Preview);

			inspection.ImageClickedCommand.Execute(driveway);

			await TestApp.Until(() => TestApp.CurrentPage is ViewSubheadingImagePage, "the photo page");
			var view = App.Locator.ViewSubheadingImage;
			Assert.False(view.CanEdit);
			// With CanEdit false the command does nothing: the page stays, and so do the file and
			// the saved name.
			view.RemoveImageCommand.Execute(null);
			Assert.IsType<ViewSubheadingImagePage>(TestApp.CurrentPage);
			Assert.True(File.Exists(photo));
			Assert.Equal(Path.GetFileName(photo), (await Saved(driveway.SubheadingModelID)).ImageFilename);
		}

		[Theory]
		[InlineData("Use Camera")]
		[InlineData("Select From Gallery")]
		public async Task CoverPhoto_IsStoredAsTheDocumentsCoverAndShown(string source)
		{
			// Oak Lane has no cover yet.
			var inspection = await TestApp.OpenInspection("Oak-Lane-3.rce");
			// In cover-image mode the cover command is used instead of the subheading ones.
			inspection.SetNavMode(InspectionViewModel.eNavMode.CoverImage);
			Assert.False(inspection.IsCoverImage);

			inspection.CoverImageSelectCommand.Execute(null);
			Assert.Equal("Select Photo", await TestApp.Answer(source));

			await TestApp.Until(() => inspection.IsCoverImage && !inspection.Busy, "the cover photo");
			var doc = inspection.State.Doc;
			// The name comes from the inspection file ID; an ID of 5 gives "CoverImage5.jpg".
			Assert.Equal("CoverImage" + doc.PribedorInspectionFileID + ".jpg", doc.CoverImageFile);
			// The cover goes through the same resizing as subheading photos.
			AssertStoredPhoto(doc.CoverImageFile);
			using (var db = new PribedorDbContextAsync())
			{
				await db.Open();
				Assert.Equal(doc.CoverImageFile, (await db.DocModels.Where(d => d.DocModelID == doc.DocModelID).FirstAsync()).CoverImageFile);
			}
		}
	}
}
