/*
 * Builds, in code, a subheading cell that adds a row of five rating checkboxes to the name,
 * narrative and photo. A 3x3 grid has Auto, star and Auto columns and three Auto rows. The name
 * sits at row 0 across columns 1-2, the rating toggles at row 1 column 0, the narrative at row 1
 * across columns 1-2, and the 100x100 photo at row 2 column 2. Each toggle is a pair of overlaid
 * checkbox images bound to per-rating properties of Subheading. Resources come from FindResource,
 * which throws instead of returning null.
 */
using System.Collections.Generic;
using Pribedor.CustomRenderer;
using Xamarin.Forms;

namespace Pribedor.Pages {
	public partial class Inspection {
		private sealed partial class SubheadingCellTemplate {
			internal object LoadDataTemplate () {
				var cell = new ExtendedViewCell ();
				cell.SetValue (ExtendedViewCell.SelectedBackgroundColorProperty, Color.Black);

				var grid = new Grid ();
				grid.ColumnDefinitions.Add (new ColumnDefinition { Width = GridLength.Auto });
				grid.ColumnDefinitions.Add (new ColumnDefinition { Width = new GridLength (1, GridUnitType.Star) });
				grid.ColumnDefinitions.Add (new ColumnDefinition { Width = GridLength.Auto });
				grid.RowDefinitions.Add (new RowDefinition { Height = GridLength.Auto });
				grid.RowDefinitions.Add (new RowDefinition { Height = GridLength.Auto });
				grid.RowDefinitions.Add (new RowDefinition { Height = GridLength.Auto });

				var nameLabel = new Label ();
				nameLabel.FontSize = Device.GetNamedSize (NamedSize.Small, nameLabel);
				// Column 1 with a span of 2 puts the name over the narrative; column 0 of row 0
				// stays empty above the ratings.
				Grid.SetColumn (nameLabel, 1);
				Grid.SetColumnSpan (nameLabel, 2);
				nameLabel.FontAttributes = FontAttributes.Bold;
				nameLabel.TextColor = Color.White;
				nameLabel.SetBinding (Label.TextProperty, new Binding ("Subheading.Name"));
				grid.Children.Add (nameLabel);

				var ratingsLayout = new StackLayout {
					Orientation = StackOrientation.Horizontal
				};
				Grid.SetColumn (ratingsLayout, 0);
				Grid.SetRow (ratingsLayout, 1);
				// Ratings run from 1 to 5 inclusive, and each toggle is 33 wide, so the row needs
				// at least 165 units and column 0 grows to fit it.
				for (int rating = 1; rating <= 5; rating++) {
					ratingsLayout.Children.Add (CreateRatingToggle (rating));
				}
				grid.Children.Add (ratingsLayout);

				var narrativeLabel = new Label ();
				narrativeLabel.FontSize = Device.GetNamedSize (NamedSize.Small, narrativeLabel);
				Grid.SetColumn (narrativeLabel, 1);
				Grid.SetColumnSpan (narrativeLabel, 2);
				Grid.SetRow (narrativeLabel, 1);
				narrativeLabel.Margin = new Thickness (0, 2, 0, 0);
				narrativeLabel.TextColor = Color.White;
				narrativeLabel.SetBinding (Label.TextProperty, new Binding ("Subheading.VerboseCombinedNarrative"));
				narrativeLabel.VerticalOptions = LayoutOptions.StartAndExpand;
				grid.Children.Add (narrativeLabel);

				var imageGrid = new Grid {
					HeightRequest = 100d,
					WidthRequest = 100d,
					VerticalOptions = LayoutOptions.Start
				};
				// Row 2, column 2 puts the photo below the narrative at the right edge rather than
				// beside it.
				Grid.SetColumn (imageGrid, 2);
				Grid.SetRow (imageGrid, 2);
				imageGrid.SetBinding (VisualElement.IsVisibleProperty, new Binding ("Subheading.ImageFilename",
					converter: (IValueConverter)FindResource ("ValidStringToVisibleConv")));

				var image = new Image ();
				image.SetBinding (Image.SourceProperty, new Binding ("Subheading.ImageFilename",
					converter: (IValueConverter)FindResource ("FileToFullPathConv")));
				image.WidthRequest = 100d;
				image.HeightRequest = 100d;

				var imageTap = new TapGestureRecognizer ();
				imageTap.SetBinding (TapGestureRecognizer.CommandProperty, new Binding ("ViewModelRef.ImageClickedCommand"));
				imageTap.SetBinding (TapGestureRecognizer.CommandParameterProperty, new Binding ("Subheading"));
				image.GestureRecognizers.Add (imageTap);

				imageGrid.Children.Add (image);
				grid.Children.Add (imageGrid);

				cell.View = grid;
				return cell;
			}

			/// <summary>
			/// Builds binding paths from the number: for example, rating 3 gives
			/// Subheading.Rating3Checked and Subheading.Rating3Visible. The whole 33-wide toggle is
			/// hidden when the Visible property is false. Both 30x30 images sit in the same grid
			/// cell; the checked one is bound directly to the Checked path and the unchecked one
			/// goes through TrueToFalseConv.
			/// </summary>
			private Grid CreateRatingToggle (int rating) {
				var checkedPath = "Subheading.Rating" + rating + "Checked";

				var ratingGrid = new Grid {
					VerticalOptions = LayoutOptions.Start,
					WidthRequest = 33d
				};
				ratingGrid.SetBinding (VisualElement.IsVisibleProperty, new Binding ("Subheading.Rating" + rating + "Visible"));

				var checkedImage = new Image {
					WidthRequest = 30d,
					HeightRequest = 30d
				};
				checkedImage.SetBinding (VisualElement.IsVisibleProperty, new Binding (checkedPath));
				checkedImage.Source = ImageSource.FromFile ("checkboxChecked.png");
				ratingGrid.Children.Add (checkedImage);

				var uncheckedImage = new Image {
					WidthRequest = 30d,
					HeightRequest = 30d
				};
				uncheckedImage.SetBinding (VisualElement.IsVisibleProperty, new Binding (checkedPath,
					converter: (IValueConverter)FindResource ("TrueToFalseConv")));
				uncheckedImage.Source = ImageSource.FromFile ("checkboxUnchecked.png");
				ratingGrid.Children.Add (uncheckedImage);

				return ratingGrid;
			}

			/// <summary>
			/// Searches the VisualElements in parentValues, in order, then Application.Current.
			/// Unlike the narrative cell's lookup, a missing key throws KeyNotFoundException, so
			/// every key used here must be defined in one of those dictionaries.
			/// </summary>
			private object FindResource (string key) {
				object value;
				if (parentValues != null) {
					foreach (var parent in parentValues) {
						var element = parent as VisualElement;
						if (element != null && element.Resources != null && element.Resources.TryGetValue (key, out value))
							return value;
					}
				}
				if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue (key, out value))
					return value;
				throw new KeyNotFoundException ("StaticResource not found for key " + key);
			}
		}
	}
}
