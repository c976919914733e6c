/*
 * Settings page: loads its markup, hides the navigation bar, binds to App.Locator.Settings.
 */
using Xamarin.Forms;

namespace Pribedor.Pages
{
	public partial class SettingsPage : ContentPage
	{
		public SettingsPage()
		{
			InitializeComponent();
			NavigationPage.SetHasNavigationBar(this, false);
			BindingContext = App.Locator.Settings;
		}
	}
}
