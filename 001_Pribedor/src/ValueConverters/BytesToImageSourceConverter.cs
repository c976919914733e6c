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
                if (value.GetType().Name.ToLower().Contains("byte") || value.GetType().Name.ToLower().Contains("byte[]"))
                {
                    byte[] b = (System.Byte[])value;
                    if (b != null && b.Length > 0)
                    {
                        byte[] b2 = CameraUtils.ReduceImageSize((value as byte[]), CameraUtils.MaxImageSourceWidth);

                        return ImageSource.FromStream(() => { return new MemoryStream(b2); });
                    }
                    else
                    {
                        try
                        {
                            //Use the CoverImage from the inspection's folder
                            var ds = (Xamarin.Forms.Application.Current as App).BindingContext as PribedorInspectionFile;
                            IFolder folder = FileSystem.Current.LocalStorage;

                            var stIO = System.IO.Path.Combine(folder.Path, System.IO.Path.GetFileNameWithoutExtension(ds.Filename));
                            stIO = System.IO.Path.Combine(stIO, "CoverImage.jpg");

                            return ImageSource.FromFile(stIO);
                        }
                        catch
                        {
                            //Just continue
                        }
                    }
                }
                else if (value.GetType().Name.ToLower().Contains("string"))
                {
                    var ds = (Xamarin.Forms.Application.Current as App).BindingContext as PribedorInspectionFile;
                    IFolder folder = FileSystem.Current.LocalStorage;

                    var stIO = System.IO.Path.Combine(folder.Path, System.IO.Path.GetFileNameWithoutExtension(ds.Filename));
                    stIO = System.IO.Path.Combine(stIO, (value as string));

                    return ImageSource.FromFile(stIO);
                }
                else
                {
                    Stream s = value as Stream;
                    return ImageSource.FromStream(() => { return s; });
                }
            }
            else
            {
                try
                {
                    //Use the CoverImage from the inspection's folder if no image has been set
                    var ds = (Xamarin.Forms.Application.Current as App).BindingContext as PribedorInspectionFile;
                    IFolder folder = FileSystem.Current.LocalStorage;

                    var stIO = System.IO.Path.Combine(folder.Path, System.IO.Path.GetFileNameWithoutExtension(ds.Filename));
                    stIO = System.IO.Path.Combine(stIO, "CoverImage.jpg");

                    return ImageSource.FromFile(stIO);
                }
                catch
                {
                    //Just continue
                }
            }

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
            return null;
        }
    }
}
