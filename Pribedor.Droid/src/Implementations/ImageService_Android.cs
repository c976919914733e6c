/*
 * Android image helpers behind the shared image-service interface, all built on BitmapFactory and
 * JPEG re-encoding. The three resize methods share one pattern: a bounds-only decode reads the
 * pixel size, an integer sample factor is derived from the limits, and a second decode loads the
 * reduced bitmap. The two file-based resize methods then read the EXIF orientation tag and rotate
 * the pixels before writing a JPEG at quality 85, either over the source file or into a folder
 * under the app's external Pictures directory. The remaining methods load a file as JPEG bytes,
 * delete a file, or test whether it exists.
 */
using Android.Content;
using Android.Graphics;
using Android.Media;
using System;
using System.IO;
using System.Threading.Tasks;

[assembly: Xamarin.Forms.Dependency(typeof(Pribedor.Droid.Implementations.ImageService_Android))]
namespace Pribedor.Droid.Implementations
{
    public class ImageService_Android : Pribedor.Interfaces.IImageService
    {
        /// <summary>
        /// Returns JPEG bytes at quality 85 for the reduced image; both decodes run asynchronously,
        /// and no orientation tag is consulted because only raw bytes are given.
        /// </summary>
        public async Task<byte[]> ResizeImage(byte[] imageData, int maxWidth, int maxHeight)
        {
            // Resize by options!! 
            // REF: https://developer.xamarin.com/recipes/android/other_ux/image_gallery/load_a_scaled_down_version_of_an_image/


            // Load the bitmap 
            BitmapFactory.Options options = new BitmapFactory.Options { InJustDecodeBounds = true };
            // With InJustDecodeBounds set, no pixels are allocated; only OutWidth and OutHeight
            // are filled in.
            await BitmapFactory.DecodeByteArrayAsync(imageData, 0, imageData.Length, options); // Gets image size

            int height = options.OutHeight;
            int width = options.OutWidth;

            int sampleSize = 1;
            if (height > maxHeight || width > maxWidth)
            {
                // Integer division rounds the factor down: a 4000x3000 image with limits 1024x768
                // gives max(3000/768, 4000/1024) = max(3, 3) = 3. If only one side is too big the
                // other ratio may be 0, and Max picks the larger. Both limits must be nonzero once
                // this branch is reached, or the division throws.
                sampleSize = Math.Max(height / maxHeight, width / maxWidth);
            }

            options.InSampleSize = sampleSize;
            // Must be reset so the second decode returns a real bitmap rather than just the
            // dimensions.
            options.InJustDecodeBounds = false;

            using (Bitmap resizedImage = await BitmapFactory.DecodeByteArrayAsync(imageData, 0, imageData.Length, options))
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    await resizedImage.CompressAsync(Bitmap.CompressFormat.Jpeg, 85, ms);
                    return ms.ToArray();
                }
            }
        }

        /// <summary>
        /// Downsamples the file at path, bakes its EXIF rotation into the pixels and overwrites the
        /// same file with the JPEG result, so the original bytes are replaced.
        /// </summary>
        public void ResizeAndReplace(string path, int maxWidth, int maxHeight)
        {
            // Resize by options!! 
            // REF: https://developer.xamarin.com/recipes/android/other_ux/image_gallery/load_a_scaled_down_version_of_an_image/


            // Load the bitmap 
            BitmapFactory.Options options = new BitmapFactory.Options { InJustDecodeBounds = true };
            BitmapFactory.DecodeFile(path, options); // Gets image size

            int height = options.OutHeight;
            int width = options.OutWidth;

            int sampleSize = 1;
            if (height > maxHeight || width > maxWidth)
            {
                sampleSize = Math.Max(height / maxHeight, width / maxWidth);
            }

            options.InSampleSize = sampleSize;
            options.InJustDecodeBounds = false;

            Bitmap bitmap = BitmapFactory.DecodeFile(path, options);
            // Keeps the first decoded bitmap so it can be recycled once a rotated copy replaces
            // it.
            Bitmap decoded = bitmap;


            using (Matrix matrix = new Matrix())
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    var exif = new ExifInterface(path);
                    // A missing tag reads as the fallback 0, which casts to Orientation.Undefined
                    // and leaves the image as is; the tag is read here, before the file is
                    // overwritten below.
                    var orientation = (Orientation)exif.GetAttributeInt(ExifInterface.TagOrientation, 0);
                    switch (orientation)
                    {
                        case Orientation.Rotate180:
                            matrix.PreRotate(180);
                            bitmap = Bitmap.CreateBitmap(bitmap, 0, 0, bitmap.Width, bitmap.Height, matrix, false);
                            break;
                        case Orientation.Rotate270:
                            matrix.PreRotate(270);
                            bitmap = Bitmap.CreateBitmap(bitmap, 0, 0, bitmap.Width, bitmap.Height, matrix, false);
                            break;
                        case Orientation.Rotate90:
                            matrix.PreRotate(90);
                            bitmap = Bitmap.CreateBitmap(bitmap, 0, 0, bitmap.Width, bitmap.Height, matrix, false);
                            break;
                        // Mirrored and transposed orientations fall through without any change, so
                        // their pixels are written out as decoded.
                        case Orientation.FlipHorizontal:
                        case Orientation.FlipVertical:
                        case Orientation.Normal:
                        case Orientation.Transpose:
                        case Orientation.Transverse:
                        case Orientation.Undefined:
                            break;
                        // Any tag value outside the named cases is treated as a 90-degree
                        // rotation.
                        default:
                            matrix.PreRotate(90);
                            bitmap = Bitmap.CreateBitmap(bitmap, 0, 0, bitmap.Width, bitmap.Height, matrix, false);
                            break;

                    }
                    // CreateBitmap may hand back its source, so the first bitmap is recycled only
                    // when a new one was made; recycling the bitmap still in use would break the
                    // Compress call that follows.
                    if (bitmap != decoded)
                        decoded.Recycle();

                    bitmap.Compress(Bitmap.CompressFormat.Jpeg, 85, ms);

                    // Written only after all decoding is done, so the source file has been fully
                    // read before it is replaced.
                    File.WriteAllBytes(path, ms.ToArray());
                }
            }
            // Releases whichever bitmap ended up current, rotated or not.
            bitmap.Recycle();
            bitmap.Dispose();
        }

        /// <summary>
        /// Same resize and rotation as ResizeAndReplace, but the source is left alone and the JPEG
        /// goes to directory/fileName under the app's external Pictures folder; the full path
        /// written is returned.
        /// </summary>
        public string ResizeAndSave(string originalPath, string directory, string fileName, int maxWidth, int maxHeight)
        {
            // Resize by options!! 
            // REF: https://developer.xamarin.com/recipes/android/other_ux/image_gallery/load_a_scaled_down_version_of_an_image/


            // Load the bitmap 
            BitmapFactory.Options options = new BitmapFactory.Options { InJustDecodeBounds = true };
            BitmapFactory.DecodeFile(originalPath, options); // Gets image size

            int height = options.OutHeight;
            int width = options.OutWidth;

            int sampleSize = 1;
            if (height > maxHeight || width > maxWidth)
            {
                sampleSize = Math.Max(height / maxHeight, width / maxWidth);
            }

            options.InSampleSize = sampleSize;
            options.InJustDecodeBounds = false;

            Bitmap bitmap = BitmapFactory.DecodeFile(originalPath, options);
            Bitmap decoded = bitmap;

            string sdCard = Android.OS.Environment.DirectoryPictures;

            string newPath = "";
            // GetExternalFilesDir with the Pictures type points into app-specific external
            // storage; the empty child name makes this file object stand for that folder itself.
            using (var picturesDirectory = new Java.IO.File(Android.App.Application.Context.GetExternalFilesDir(sdCard), ""))
            {
                using (Matrix matrix = new Matrix())
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        var exif = new ExifInterface(originalPath);
                        var orientation = (Orientation)exif.GetAttributeInt(ExifInterface.TagOrientation, 0);
                        switch (orientation)
                        {
                            case Orientation.Rotate180:
                                matrix.PreRotate(180);
                                bitmap = Bitmap.CreateBitmap(bitmap, 0, 0, bitmap.Width, bitmap.Height,
                                        matrix, false);
                                break;
                            case Orientation.Rotate270:
                                matrix.PreRotate(270);
                                bitmap = Bitmap.CreateBitmap(bitmap, 0, 0, bitmap.Width, bitmap.Height,
                                        matrix, false);
                                break;
                            case Orientation.Rotate90:
                                matrix.PreRotate(90);
                                bitmap = Bitmap.CreateBitmap(bitmap, 0, 0, bitmap.Width, bitmap.Height,
                                        matrix, false);
                                break;
                            case Orientation.FlipHorizontal:
                            case Orientation.FlipVertical:
                            case Orientation.Normal:
                            case Orientation.Transpose:
                            case Orientation.Transverse:
                            case Orientation.Undefined:
                                break;
                            default:
                                matrix.PreRotate(90);
                                bitmap = Bitmap.CreateBitmap(bitmap, 0, 0, bitmap.Width, bitmap.Height,
                                        matrix, false);
                                break;
                        }
                        if (bitmap != decoded)
                            decoded.Recycle();

                        var combinedPath = System.IO.Path.Combine(picturesDirectory.Path, directory, fileName);

                        bitmap.Compress(Bitmap.CompressFormat.Jpeg, 85, ms);
                        // Creates the subfolder when needed; an existing file at combinedPath is
                        // overwritten by the next line.
                        Directory.CreateDirectory(System.IO.Path.Combine(picturesDirectory.Path, directory));
                        File.WriteAllBytes(combinedPath, ms.ToArray());

                        newPath = combinedPath;
                    }
                }
            }
            bitmap.Recycle();
            bitmap.Dispose();

            return newPath;
        }

        /// <summary>
        /// Decodes the whole file and re-encodes it at JPEG quality 100, so the bytes returned are
        /// not the file's own; returns null when the file does not exist.
        /// </summary>
        public byte[] ImageRetrieve(string path)
        {
            if (File.Exists(path))
            {
                using (Bitmap bitmap = BitmapFactory.DecodeFile(path))
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        bitmap.Compress(Bitmap.CompressFormat.Jpeg, 100, ms);
                        return ms.ToArray();
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Reports true only when a file was found and deleted, false when nothing was there.
        /// </summary>
        public bool DeleteImage(string path)
        {
            if (File.Exists(path))
            {
                File.Delete(path);
                return true;
            }
            else
            {
                return false;
            }
        }

        public bool CheckFileExist(string path)
        {
            return File.Exists(path);
        }
    }
}
