// Stand-in for the Xam.Plugin.Media package (not served by any registry): the camera and the
// gallery hand back the picture file named by environment variable PRIBEDOR_PICTURE; unset or
// empty means the user cancelled (null). SaveToAlbum copies the picture to
// $HOME/Pictures/<Directory>/<Name>.
using System;
using System.IO;
using System.Threading.Tasks;
using Plugin.Media.Abstractions;

namespace Plugin.Media.Abstractions
{
    public enum CameraDevice { Rear }

    public enum PhotoSize { Medium }

    public class PickMediaOptions
    {
        public PhotoSize PhotoSize { get; set; }
        public int CompressionQuality { get; set; }
    }

    public class StoreCameraMediaOptions : PickMediaOptions
    {
        public CameraDevice DefaultCamera { get; set; }
        public bool SaveToAlbum { get; set; }
        public string Name { get; set; }
        public string Directory { get; set; }
    }

    public class MediaFile
    {
        public MediaFile(string path) { Path = path; }

        public string Path { get; }

        public Stream GetStream() => File.OpenRead(Path);
    }
}

namespace Plugin.Media
{
    public class CrossMedia
    {
        public static CrossMedia Current { get; } = new CrossMedia();

        /// <summary>
        /// Fixed at true in this stub, whereas the plugin reports what the device actually has.
        /// </summary>
        public bool IsCameraAvailable => true;
        public bool IsTakePhotoSupported => true;
        public bool IsPickPhotoSupported => true;

        public Task<bool> Initialize() => Task.FromResult(true);

        /// <summary>
        /// PhotoSize and CompressionQuality are ignored and the file comes back as it is, whereas
        /// the plugin resizes and compresses the photo it takes.
        /// </summary>
        public Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options)
        {
            var picture = Picture();
            if (picture != null && options.SaveToAlbum)
            {
                var album = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "Pictures", options.Directory ?? "");
                Directory.CreateDirectory(album);
                File.Copy(picture.Path, Path.Combine(album, options.Name ?? Path.GetFileName(picture.Path)), true);
            }
            return Task.FromResult(picture);
        }

        public Task<MediaFile> PickPhotoAsync(PickMediaOptions options = null) => Task.FromResult(Picture());

        static MediaFile Picture()
        {
            var path = Environment.GetEnvironmentVariable("PRIBEDOR_PICTURE");
            return string.IsNullOrEmpty(path) ? null : new MediaFile(path);
        }
    }
}
