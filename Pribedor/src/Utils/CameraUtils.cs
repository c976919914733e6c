/*
 * Captures a photo from the device camera or picks one from the gallery, then publishes it to
 * bindings as a file name, a display image source and a byte array shrunk to a maximum width. The
 * public permission-wrapping methods pass a callback to the helper that requests camera
 * permission. That callback gets the media file, converts its stream to bytes and resizes them
 * through a platform image service. The service is looked up once from the dependency service and
 * cached in a static field. The width limits and the image service are static and shared by all
 * instances, while each instance keeps its own picture state and raises a change notification on
 * every property set.
 */
using System;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Plugin.Permissions.Abstractions;
using System.IO;
using Xamarin.Forms;
using System.Threading.Tasks;
using Pribedor.Interfaces;
using Pribedor.Models;
using PCLStorage;
using System.ComponentModel;
using Pribedor.Helpers;
using System.Runtime.CompilerServices;

namespace Pribedor.Utils
{
    /// <summary>
    /// Each instance holds one picture at a time; a successful capture or pick replaces its file
    /// name, image source and bytes.
    /// </summary>
    public class CameraUtils : INotifyPropertyChanged
    {
        #region Constructors

        public CameraUtils()
        {
        }

        #endregion

        #region Private Variables

        /// <summary>
        /// Width limit applied to captured and picked pictures before they are stored in
        /// ImageBytes; being static, a change affects every instance.
        /// </summary>
        private static double _MaxImageWidth = 800;
        /// <summary>
        /// Width limit used by the byte-to-image converter; at 9999 only extremely wide images are
        /// scaled down for display.
        /// </summary>
        private static double _MaxImageSourceWidth = 9999;
        private byte[] _ImageBytes;
        private string _ImageFilename = "";
        private ImageSource _PictureImageSource;

        /// <summary>
        /// Cached platform image service; stays null until the first successful lookup through
        /// ImgTools.
        /// </summary>
        private static IPribedorImageTools _ImgTools = null;

        #endregion

        #region Public Properties

        /// <summary>
        /// Occurs when property changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The maximum width the image can be.
        /// </summary>
        /// <value>The max image width.</value>
        public static double MaxImageWidth { get { return _MaxImageWidth; } set { _MaxImageWidth = value; } }

        public static double MaxImageSourceWidth { get { return _MaxImageSourceWidth; } set { _MaxImageSourceWidth = value; } }

        private static IPribedorImageTools ImgTools
        {
            get
            {
                try
                {
                    // A null result from the dependency service is not cached, so the lookup is
                    // repeated on each access until a service is registered.
                    if (_ImgTools == null)
                        _ImgTools = DependencyService.Get<IPribedorImageTools>();
                    return _ImgTools;
                }
                catch (Exception ex)
                {
                    Logging.Error(ex);
                }
                // Lookup failures are logged and reported as null, which makes ReduceImageSize
                // return its input unchanged.
                return null;
            }
        }

        /// <summary>
        /// Gets or sets the image bytes.
        /// </summary>
        /// <value>The image bytes.</value>
        public byte[] ImageBytes
        {
            get
            {
                return _ImageBytes;
            }
            set
            {
                _ImageBytes = value;
                RaisePropertyChanged();
            }
        }

        public string ImageFilename
        {
            get { return _ImageFilename; }
            set
            {
                _ImageFilename = value;
                RaisePropertyChanged();
            }
        }

        public ImageSource PictureImageSource
        {
            get
            {
                return _PictureImageSource;
            }
            set
            {
                _PictureImageSource = value;
                RaisePropertyChanged();
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Delete the image from the inspection's folder in local storage
        /// </summary>
        /// <param name="filename">Filename.</param>
        public static async void DeleteImage(string filename, string folderName = "")
        {
            try
            {
                IFolder folder = FileSystem.Current.LocalStorage;

                // Without a folder name, the folder is named after the current inspection file
                // without its extension, taken from the application's binding context; for example
                // "Site42.pib" gives "Site42".
                if (String.IsNullOrEmpty(folderName))
                {
                    //Get the name of the folder
                    var inspectionFile = (Xamarin.Forms.Application.Current as App).BindingContext as PribedorInspectionFile;
                    folderName = System.IO.Path.GetFileNameWithoutExtension(inspectionFile.Filename);
                }

                // OpenIfExists reuses the inspection folder, creating it when absent.
                var inspectionFolder = await folder.CreateFolderAsync(folderName,
                    CreationCollisionOption.OpenIfExists);

                // ReplaceExisting yields a file handle whether or not the file existed, so
                // DeleteAsync has a target; any error in the sequence is swallowed and, because
                // the method returns void, callers cannot await it or observe failures.
                IFile file = await inspectionFolder.CreateFileAsync(filename,
                    CreationCollisionOption.ReplaceExisting);
                await file.DeleteAsync();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Converts a stream to byte[]
        /// </summary>
        /// <returns>The to bytes.</returns>
        /// <param name="stream">Stream.</param>
        private byte[] StreamToBytes(Stream stream)
        {
            // Returns null for a null stream or when reading fails; otherwise returns the bytes
            // already reduced to MaxImageWidth.
            byte[] ImageBytes = null;
            if (stream != null)
            {
                try
                {

                    using (MemoryStream ms = new MemoryStream())
                    {
                        using (var reader = new BinaryReader(stream))
                        {
                            // Copying exactly Length bytes needs a stream that reports its length;
                            // disposing the BinaryReader also disposes the source stream.
                            long len = stream.Length;

                            for (long i = 0; i < len; i++)
                            {
                                ms.WriteByte(reader.ReadByte());
                            }
                        }
                        ms.Flush();

                        ms.Seek(0, SeekOrigin.Begin);

                        ImageBytes = ReduceImageSize(ms.ToArray(), MaxImageWidth);
                    }
                }
                catch (Exception ex)
                {
                    Logging.Error(ex);
                }
            }
            return ImageBytes;
        }

        /// <summary>
        /// Converts an Image size to meet the MaxWidth requirements
        /// </summary>
        /// <returns>The image size.</returns>
        /// <param name="img">Image.</param>
        public static byte[] ReduceImageSize(byte[] img, double maxWidth)
        {
            // Returns the input untouched when no image service is available, when the image is
            // already within maxWidth, or when maxWidth is zero or negative, since the ratio must
            // be positive.
            var ImageBytes = img;
            if (ImgTools != null)
            {
                Xamarin.Forms.Size imageSize = ImgTools.GetImageSize(ImageBytes);

                //Now resize it to the maximum width
                if (imageSize.Width > maxWidth)
                {
                    // The ratio scales both sides to keep the aspect: a 1600x1200 image with
                    // maxWidth 800 gives 0.5 and is resized to 800x600.
                    double conversionRate = maxWidth / imageSize.Width;
                    if (conversionRate > 0)
                    {
                        double newWidth = (imageSize.Width * conversionRate);
                        double newHeight = (imageSize.Height * conversionRate);
                        if (newHeight > 0)
                        {

                            ImageBytes = ImgTools.ResizeImage(ImageBytes, (float)newWidth, (float)newHeight);
                        }
                    }
                }
            }
            return ImageBytes;
        }

        /// <summary>
        /// Returns the same ratio ReduceImageSize computes, or 1 when no shrinking applies: width
        /// 2000 with maxWidth 800 gives 0.4, width 500 gives 1, and a zero or negative maxWidth
        /// also gives 1.
        /// </summary>
        public static double CalculateConversionRate(double width, double maxWidth)
        {
            double normalConversionRate = 1;
            if (width > maxWidth)
            {
                double conversionRate = maxWidth / width;
                if (conversionRate > 0)
                    return conversionRate;
            }
            return normalConversionRate;
        }

        /// <summary>
        /// Takes a picture using the Camera
        /// </summary>
        /// <returns>The camera picture.</returns>
        public async Task TakeCameraPictureWithPermissions(bool saveImage = true)
        {
            try
            {
                // The capture runs inside the callback handed to the permission helper with
                // Permission.Camera; saveImage becomes the save-to-album flag.
                await Helpers.Permissions.GetPermissions(async () =>
                {
                    await TakeCameraPicture(saveImage);
                }, Permission.Camera);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private async Task TakeCameraPicture(bool saveToAlbum = true)
        {
            try
            {
                // Initialize must complete before the availability flags are read.
                await CrossMedia.Current.Initialize();

				// A missing camera reaches the caller as an exception rather than a silent return.
				if (!CrossMedia.Current.IsCameraAvailable || !CrossMedia.Current.IsTakePhotoSupported)
				{
					throw new Exception("No Camera Available");
				}

                // Rear camera, medium size and full quality, stored under the Pribedor directory
                // with a fixed base name; SaveToAlbum follows the caller's flag.
                var options = new StoreCameraMediaOptions
                {
                    DefaultCamera = CameraDevice.Rear,
                    PhotoSize = PhotoSize.Medium,
                    CompressionQuality = 100,
                    SaveToAlbum = saveToAlbum,
                    Name = "Pribedor.jpg",
                    Directory="Pribedor"
                };

                MediaFile result = await CrossMedia.Current.TakePhotoAsync(options);
                // A cancelled capture yields null or an empty path, which leaves the current
                // picture state untouched.
                if (result != null && !String.IsNullOrEmpty(result.Path))
                {
                    try
                    {
                        // A new GUID keeps stored names unique while keeping the original
                        // extension, so a path ending in ".jpg" yields a GUID followed by ".jpg".
                        ImageFilename = Guid.NewGuid().ToString() + Path.GetExtension(result.Path);

                        // The factory opens a new stream from the media file each time the image
                        // source loads, separate from the stream read for ImageBytes.
                        PictureImageSource = ImageSource.FromStream(() => { return result.GetStream(); });
                        // StreamToBytes already reduces to MaxImageWidth, and its result is passed
                        // through ReduceImageSize with the same limit before being stored.
                        ImageBytes = ReduceImageSize(StreamToBytes(result.GetStream()), MaxImageWidth);
                    }
                    catch
                    {
                        // Errors here end the method quietly; properties set before the failure,
                        // such as ImageFilename, keep their new values.
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the gallery picture.
        /// </summary>
        /// <returns>The gallery picture.</returns>
        public async Task GetGalleryPictureWithPermissions()
        {
            try
            {
                // Gallery access goes through the same permission helper and also requests
                // Permission.Camera.
                await Helpers.Permissions.GetPermissions(async () =>
                {
                    await GetGalleryPicture();
                }, Permission.Camera);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private async Task GetGalleryPicture()
        {
            try
            {
                await CrossMedia.Current.Initialize();

				// Only photo-picking support is checked; no camera is needed on this path.
				if (!CrossMedia.Current.IsPickPhotoSupported)
				{
					throw new Exception("No Gallery Available");
				}

                // Picked photos are requested at medium size and then reduced to MaxImageWidth
                // just like camera photos.
                MediaFile result = await CrossMedia.Current.PickPhotoAsync(new PickMediaOptions
                {
                    PhotoSize = PhotoSize.Medium,
                    CompressionQuality = 100
                });

                if (result != null && !String.IsNullOrEmpty(result.Path))
                {
                    try
                    {
                        // Naming, image source and byte handling match the camera path, so
                        // bindings see the same shape of result from either source.
                        ImageFilename = Guid.NewGuid().ToString() + Path.GetExtension(result.Path);

                        PictureImageSource = ImageSource.FromStream(() => { return result.GetStream(); });
                        ImageBytes = ReduceImageSize(StreamToBytes(result.GetStream()), MaxImageWidth);
                    }
                    catch
                    {
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        #endregion

        #region Private Methods

        /// <summary>
        /// Raises the property changed event.
        /// </summary>
        /// <param name="prop">Property.</param>
        private void RaisePropertyChanged([CallerMemberName]string prop = "")
        {
            // CallerMemberName fills prop with the calling setter's property, for example
            // "ImageBytes"; with no subscribers nothing is raised.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(prop));
            }
        }

        #endregion
    }
}
