/*
 * Builds, in code, the list cell for a form entry on the inspection master-detail page. It shows a
 * large, white, centred form name above a grid of five rating names, and the grid's visibility
 * follows State.RatingsVisible. Rating-name text passes through the String2CharConv converter,
 * which FindConverter looks up first in the page's resources and then in the application's.
 */
using Pribedor.Controls;
using Pribedor.CustomRenderer;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.Xaml;

namespace Pribedor.Pages
{
	public partial class Inspection : MasterDetailPage
	{
		private object CreateFormCell ()
		{
			var cell = new ExtendedViewCell ();
			cell.SetValue (ExtendedViewCell.SelectedBackgroundColorProperty, Color.Black);

			var stack = new StackLayout {
				Orientation = StackOrientation.Vertical
			};

			var formNameLabel = new Label {
				Margin = new Thickness (0, 10, 0, 0),
				HorizontalOptions = LayoutOptions.Center,
				FontSize = Device.GetNamedSize (NamedSize.Large, typeof (Label)),
				TextColor = Color.White
			};
			formNameLabel.SetBinding (Label.TextProperty, "Form.Name");
			stack.Children.Add (formNameLabel);

			var ratingsGrid = new Grid ();
			ratingsGrid.SetBinding (VisualElement.IsVisibleProperty, "State.RatingsVisible");
			// All five labels share the grid's single cell, so the left margins 3, 43, 83, 123 and
			// 163 (steps of 40) are what set them side by side.
			ratingsGrid.Children.Add (CreateRatingLabel (3, "State.Rating1Name"));
			ratingsGrid.Children.Add (CreateRatingLabel (43, "State.Rating2Name"));
			ratingsGrid.Children.Add (CreateRatingLabel (83, "State.Rating3Name"));
			ratingsGrid.Children.Add (CreateRatingLabel (123, "State.Rating4Name"));
			ratingsGrid.Children.Add (CreateRatingLabel (163, "State.Rating5Name"));
			stack.Children.Add (ratingsGrid);

			cell.View = stack;
			return cell;
		}

		private Label CreateRatingLabel (double left, string path)
		{
			var label = new Label {
				TextColor = Color.White,
				Margin = new Thickness (left, 0, 0, 0)
			};
			label.SetBinding (Label.TextProperty, new Binding (path, converter: FindConverter ("String2CharConv")));
			return label;
		}

		/// <summary>
		/// Returns null when neither dictionary holds the key or the entry is not an
		/// IValueConverter; a binding given a null converter passes the value through unchanged.
		/// </summary>
		private IValueConverter FindConverter (string key)
		{
			object value;
			if (Resources != null && Resources.TryGetValue (key, out value))
				return value as IValueConverter;
			if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue (key, out value))
				return value as IValueConverter;
			return null;
		}
	}
}
