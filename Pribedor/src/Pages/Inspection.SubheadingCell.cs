/*
 * Returns a DataTemplate whose factory builds a fresh cell for each list item: a small bold
 * subheading name above a two-column grid holding the combined narrative text and an optional
 * 100x100 photo. Bindings resolve against the item, which exposes Subheading and ViewModelRef.
 * Tapping the photo runs ViewModelRef.ImageClickedCommand with the Subheading as its parameter.
 * Converters are found by FindConverter, page resources first.
 */
using Xamarin.Forms;
using Pribedor.Interfaces;
using Pribedor.Models;
using Pribedor.ValueConverters;
using Pribedor.CustomRenderer;

namespace Pribedor.Pages
{
	public partial class Inspection : MasterDetailPage
	{
		private DataTemplate CreateSubheadingTemplate()
		{
			return new DataTemplate(() =>
			{
				var nameLabel = new Label
				{
					FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
					FontAttributes = FontAttributes.Bold,
					TextColor = Color.White
				};
				nameLabel.SetBinding(Label.TextProperty, "Subheading.Name");

				var narrativeLabel = new Label
				{
					FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
					Margin = new Thickness(0, 2, 0, 0),
					TextColor = Color.White,
					VerticalOptions = LayoutOptions.StartAndExpand
				};
				Grid.SetColumn(narrativeLabel, 0);
				narrativeLabel.SetBinding(Label.TextProperty, "Subheading.VerboseCombinedNarrative");

				var imageGrid = new Grid
				{
					HeightRequest = 100,
					WidthRequest = 100,
					VerticalOptions = LayoutOptions.Start
				};
				Grid.SetColumn(imageGrid, 1);
				// Visibility of the 100x100 image area comes from ImageFilename through
				// ValidStringToVisibleConv.
				imageGrid.SetBinding(VisualElement.IsVisibleProperty, "Subheading.ImageFilename",
					converter: FindConverter("ValidStringToVisibleConv"));

				var image = new Image
				{
					WidthRequest = 100,
					HeightRequest = 100
				};
				// FileToFullPathConv turns the stored filename into the source the Image loads
				// from.
				image.SetBinding(Image.SourceProperty, "Subheading.ImageFilename",
					converter: FindConverter("FileToFullPathConv"));

				var imageTap = new TapGestureRecognizer();
				imageTap.SetBinding(TapGestureRecognizer.CommandProperty, "ViewModelRef.ImageClickedCommand");
				imageTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, "Subheading");
				image.GestureRecognizers.Add(imageTap);

				imageGrid.Children.Add(image);

				var contentGrid = new Grid();
				// The star column gives the narrative all remaining width, and the Auto column
				// sizes to the image grid placed in column 1.
				contentGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
				contentGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
				contentGrid.Children.Add(narrativeLabel);
				contentGrid.Children.Add(imageGrid);

				var stack = new StackLayout
				{
					Margin = new Thickness(0, 10, 0, 0),
					Orientation = StackOrientation.Vertical
				};
				stack.Children.Add(nameLabel);
				stack.Children.Add(contentGrid);

				var cell = new ExtendedViewCell();
				// Transparent selection colour, unlike the black used by the other cells on this
				// page.
				cell.SetValue(ExtendedViewCell.SelectedBackgroundColorProperty, Color.Transparent);
				cell.View = stack;
				return cell;
			});
		}
	}
}
