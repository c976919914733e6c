/*
 * The value converters that the inspection page, its templates and the subheading list name.
 */
using System;
using System.Globalization;
using System.IO;
using Pribedor.Interfaces;
using Xamarin.Forms;

namespace Pribedor.ValueConverters
{
    public class TrueToFalseConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(value is bool b && b);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(value is bool b && b);
        }
    }

    public class ValidStringToVisibleConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !string.IsNullOrEmpty(value as string);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    public class NotValidStringToVisibleConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return string.IsNullOrEmpty(value as string);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// A rating's header shows as its first letter above the rating boxes.
    /// </summary>
    public class String2CharConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var text = value as string;
            return string.IsNullOrEmpty(text) ? string.Empty : text.Substring(0, 1);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// A subheading's Summary number names the label of that summary section (1 is the first).
    /// </summary>
    public class Summary2StringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var labels = Globals.Globals.State.Doc?.Properties?.SummaryLabels;
            if (value is int summary && labels != null && summary > 0 && summary <= labels.Count)
                return labels[summary - 1].Label;
            return string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// An image file name of the inspection becomes the image stored under the app's files.
    /// </summary>
    public class FileToFullPathConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var name = value as string;
            if (string.IsNullOrEmpty(name))
                return null;
            return ImageSource.FromFile(DependencyService.Get<IFileSystem>().GetFilePath(name));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Like FileToFullPathConverter, but read through a stream of the file's bytes as they are now,
    /// so a cover photo that is replaced under the same name shows anew.
    /// </summary>
    public class FileToImageSourceStream : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var name = value as string;
            if (string.IsNullOrEmpty(name))
                return null;
            var fileSystem = DependencyService.Get<IFileSystem>();
            var path = fileSystem.GetFilePath(name);
            if (!File.Exists(path))
                return null;
            var bytes = fileSystem.Read(path);
            return ImageSource.FromStream(() => new MemoryStream(bytes));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// A narrative choice's Level indents its row by 40 per level; each part of the row sits at its
    /// own offset within the indent.
    /// </summary>
    public abstract class NarrativeMarginConverter : IValueConverter
    {
        protected abstract double Offset { get; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var level = value is int l ? l : 0;
            return new Thickness(level * 40 + Offset, 0, 0, 0);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    public class NarrativeCheckboxMarginConverter : NarrativeMarginConverter
    {
        protected override double Offset => 5;
    }

    public class NarrativeCheckboxForeMarginConverter : NarrativeMarginConverter
    {
        protected override double Offset => 7;
    }

    public class NarrativeCheckboxPlus1MarginConverter : NarrativeMarginConverter
    {
        protected override double Offset => 10;
    }

    public class NarrativeCheckboxPlus2MarginConverter : NarrativeMarginConverter
    {
        protected override double Offset => 14;
    }

    public class NarrativeLabelMarginConverter : NarrativeMarginConverter
    {
        protected override double Offset => 35;
    }
}
