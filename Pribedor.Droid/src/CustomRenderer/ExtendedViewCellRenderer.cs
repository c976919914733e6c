/*
 * Registers a renderer for every ViewCell that adds nothing to ViewCellRenderer, so cells keep the
 * default Android rendering.
 */
using Android.Content;
using Android.Runtime;
using Android.Views;
using Pribedor.CustomRenderer;
using Pribedor.Droid.CustomRenderer;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(Xamarin.Forms.ViewCell), typeof(ExtendedViewCellRenderer))]
namespace Pribedor.Droid.CustomRenderer
{
    public class ExtendedViewCellRenderer : ViewCellRenderer
    {
    }
}
