/*
 * Creates a page without a navigation bar and binds it to the locator's ViewSubheadingImage
 * object.
 */
using Xamarin.Forms;

namespace Pribedor.Pages
{
    public partial class ViewSubheadingImagePage : ContentPage
    {
        public ViewSubheadingImagePage()
        {
            InitializeComponent();

            NavigationPage.SetHasNavigationBar(this, false);
            BindingContext = App.Locator.ViewSubheadingImage;
        }
    }
}
