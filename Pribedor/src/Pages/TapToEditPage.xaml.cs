/*
 * Shows an editor page with no navigation bar, bound to the locator's TapToEdit object, and
 * focuses the editor each time the page appears.
 */
using Pribedor.CustomRenderer;
using Xamarin.Forms;

namespace Pribedor.Pages
{
    public partial class TapToEditPage : ContentPage
    {
        public TapToEditPage()
        {
            InitializeComponent();

            NavigationPage.SetHasNavigationBar(this, false);
            BindingContext = App.Locator.TapToEdit;
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Subscribing on appearing and unsubscribing on disappearing means an InitPlaceholder
            // message from any Page refocuses the editor and sets its SelectedText only while this
            // page is shown.
            MessagingCenter.Subscribe<Page>(this, "InitPlaceholder", (sender) =>
            {
                this.Editor.Focus();
                this.Editor.SelectedText = "[___]";
            });

            this.Editor.Focus();

        }
        protected override void OnDisappearing()
        {
            MessagingCenter.Unsubscribe<Page>(this, "InitPlaceholder");
            base.OnDisappearing();
        }

    }
}
