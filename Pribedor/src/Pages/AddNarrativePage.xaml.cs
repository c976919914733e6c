/*
 * Builds the add-narrative page, hides its navigation bar and binds it to
 * App.Locator.AddNarrative.
 */
using Xamarin.Forms;

namespace Pribedor.Pages
{
	public partial class AddNarrativePage : ContentPage
	{
		public AddNarrativePage()
		{
			InitializeComponent();
			NavigationPage.SetHasNavigationBar(this, false);
			BindingContext = App.Locator.AddNarrative;
		}
	}
}
