/*
 * Android image helpers that scale image bytes to an exact size and read pixel dimensions from
 * bytes or from a file without decoding the pixels.
 */
using Android.Graphics;
using System.IO;
using Pribedor.Droid.Implementations;
using Pribedor.Interfaces;

[assembly: Xamarin.Forms.Dependency(typeof(PribedorImageTools_Android))]
namespace Pribedor.Droid.Implementations
{
    public class PribedorImageTools_Android : IPribedorImageTools
    {
        /// <summary>
        /// Scales to exactly the given size, so the aspect ratio follows the caller's numbers; the
        /// floats are truncated, e.g. 199.9 becomes 199. Output is JPEG at quality 100.
        /// </summary>
        public byte[] ResizeImage(byte[] imageData, float width, float height)
        {
            using (Bitmap originalImage = BitmapFactory.DecodeByteArray(imageData, 0, imageData.Length))
            using (Bitmap resizedImage = Bitmap.CreateScaledBitmap(originalImage, (int)width, (int)height, true))
            using (MemoryStream ms = new MemoryStream())
            {
                resizedImage.Compress(Bitmap.CompressFormat.Jpeg, 100, ms);
                return ms.ToArray();
            }
        }

        public Xamarin.Forms.Size GetImageSize(byte[] imageData)
        {
            BitmapFactory.Options options = new BitmapFactory.Options { InJustDecodeBounds = true };
            // Bounds-only decode: OutWidth and OutHeight are filled without allocating the bitmap.
            BitmapFactory.DecodeByteArray(imageData, 0, imageData.Length, options); // Gets image size
            return new Xamarin.Forms.Size(options.OutWidth, options.OutHeight);
        }

        public Xamarin.Forms.Size GetImageSizeFromFile(string filename)
        {
            BitmapFactory.Options options = new BitmapFactory.Options { InJustDecodeBounds = true };
            BitmapFactory.DecodeFile(filename, options); // Gets image size
            return new Xamarin.Forms.Size(options.OutWidth, options.OutHeight);
        }
    }
}
