/*
 * Turns a bound value into an image source for display. A non-empty byte array is shrunk to
 * MaxImageSourceWidth and served from memory, a string is read as a file name in the current
 * inspection's folder, and any other object is treated as a stream. A null value or an empty byte
 * array falls back to CoverImage.jpg in that folder, which sits under local storage and is named
 * after the inspection file without its extension. ConvertBack returns null for any input.
 */
using System;
using Pribedor.Models;
using PCLStorage;
using System.Globalization;
using System.IO;
using Pribedor.Utils;
using Xamarin.Forms;

namespace Pribedor.ValueConverters
{
    /// <summary>
    /// Class for converting a byte[] into an Image Source
    /// </summary>
    public class BytesToImageSourceConverter : IValueConverter
    {
        /// <summary>
        /// Converts this instance.
        /// </summary>
        /// <returns>The convert.</returns>
        /// <param name="value">Value.</param>
        /// <param name="targetType">Target type.</param>
        /// <param name="parameter">Parameter.</param>
        /// <param name="culture">Culture.</param>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null)
            {
                // The check goes by type name: System.Byte[] has the name "Byte[]", which
                // lowercases to contain "byte".
                if (value.GetType().Name.ToLower().Contains("byte") || value.GetType().Name.ToLower().Contains("byte[]"))
                {
                    byte[] bytes = (System.Byte[])value;
                    if (bytes != null && bytes.Length > 0)
                    {
                        // Reducing against MaxImageSourceWidth, 9999 by default, leaves most
                        // images at their stored size.
                        byte[] reducedBytes = CameraUtils.ReduceImageSize(bytes, CameraUtils.MaxImageSourceWidth);

                        // Each load of the source wraps the same reduced array in a new
                        // MemoryStream.
                        return ImageSource.FromStream(() => { return new MemoryStream(reducedBytes); });
                    }
                    else
                    {
                        try
                        {
                            //Use the CoverImage from the inspection's folder
                            var inspectionFile = (Xamarin.Forms.Application.Current as App).BindingContext as PribedorInspectionFile;
                            IFolder folder = FileSystem.Current.LocalStorage;

                            // A null binding context or inspection file throws inside the try and
                            // the converter then returns null; an inspection file "Site42.pib"
                            // resolves to local storage, then "Site42", then "CoverImage.jpg".
                            var imagePath = System.IO.Path.Combine(folder.Path, System.IO.Path.GetFileNameWithoutExtension(inspectionFile.Filename));
                            imagePath = System.IO.Path.Combine(imagePath, "CoverImage.jpg");

                            return ImageSource.FromFile(imagePath);
                        }
                        catch
                        {
                            //Just continue
                        }
                    }
                }
                else if (value.GetType().Name.ToLower().Contains("string"))
                {
                    // Unlike the byte and null branches, this one has no try, so a missing
                    // inspection file sends an exception to the binding.
                    var inspectionFile = (Xamarin.Forms.Application.Current as App).BindingContext as PribedorInspectionFile;
                    IFolder folder = FileSystem.Current.LocalStorage;

                    var imagePath = System.IO.Path.Combine(folder.Path, System.IO.Path.GetFileNameWithoutExtension(inspectionFile.Filename));
                    imagePath = System.IO.Path.Combine(imagePath, (value as string));

                    return ImageSource.FromFile(imagePath);
                }
                else
                {
                    // A value that is not a Stream becomes null here, and the factory then hands
                    // null to the image source.
                    Stream stream = value as Stream;
                    return ImageSource.FromStream(() => { return stream; });
                }
            }
            else
            {
                try
                {
                    //Use the CoverImage from the inspection's folder if no image has been set
                    var inspectionFile = (Xamarin.Forms.Application.Current as App).BindingContext as PribedorInspectionFile;
                    IFolder folder = FileSystem.Current.LocalStorage;

                    var imagePath = System.IO.Path.Combine(folder.Path, System.IO.Path.GetFileNameWithoutExtension(inspectionFile.Filename));
                    imagePath = System.IO.Path.Combine(imagePath, "CoverImage.jpg");

                    return ImageSource.FromFile(imagePath);
                }
                catch
                {
                    //Just continue
                }
            }

            // Reached only after one of the cover-image fallbacks has thrown.
            return null;
        }

        /// <summary>
        /// Converts back.
        /// </summary>
        /// <returns>The back.</returns>
        /// <param name="value">Value.</param>
        /// <param name="targetType">Target type.</param>
        /// <param name="parameter">Parameter.</param>
        /// <param name="culture">Culture.</param>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Image sources are never converted back into the bound value.
            return null;
        }
    }
}
