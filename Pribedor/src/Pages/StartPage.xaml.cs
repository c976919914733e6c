/*
 * Builds the start page from its compiled XAML with no navigation bar, binding its controls to
 * App.Locator.StartPage.
 */
using Xamarin.Forms;

namespace Pribedor.Pages
{
	[global::Xamarin.Forms.Xaml.XamlCompilationAttribute (global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
	public partial class StartPage : global::Xamarin.Forms.ContentPage
	{
		public StartPage ()
		{
			InitializeComponent ();
			// This takes effect only when the page is shown inside a NavigationPage.
			NavigationPage.SetHasNavigationBar (this, false);
			BindingContext = App.Locator.StartPage;
		}
	}
}
