using System.Collections.Generic;
using Pribedor.CustomRenderer;
using Xamarin.Forms;

namespace Pribedor.Pages {
	public partial class Inspection {
		private sealed partial class SubheadingCellTemplate {
			internal object LoadDataTemplate () {
				var __frame = new ExtendedViewCell ();
				__frame.SetValue (ExtendedViewCell.SelectedBackgroundColorProperty, Color.Black);

				var __layout = new Grid ();
				__layout.ColumnDefinitions.Add (new ColumnDefinition { Width = GridLength.Auto });
				__layout.ColumnDefinitions.Add (new ColumnDefinition { Width = new GridLength (1, GridUnitType.Star) });
				__layout.ColumnDefinitions.Add (new ColumnDefinition { Width = GridLength.Auto });
				__layout.RowDefinitions.Add (new RowDefinition { Height = GridLength.Auto });
				__layout.RowDefinitions.Add (new RowDefinition { Height = GridLength.Auto });
				__layout.RowDefinitions.Add (new RowDefinition { Height = GridLength.Auto });

				var __label0 = new Label ();
				__label0.FontSize = Device.GetNamedSize (NamedSize.Small, __label0);
				Grid.SetColumn (__label0, 1);
				Grid.SetColumnSpan (__label0, 2);
				__label0.FontAttributes = FontAttributes.Bold;
				__label0.TextColor = Color.White;
				__label0.SetBinding (Label.TextProperty, new Binding ("Subheading.Name"));
				__layout.Children.Add (__label0);

				var __layout0 = new StackLayout {
					Orientation = StackOrientation.Horizontal
				};
				Grid.SetColumn (__layout0, 0);
				Grid.SetRow (__layout0, 1);
				for (int rating = 1; rating <= 5; rating++) {
					__layout0.Children.Add (CreateRatingToggle (rating));
				}
				__layout.Children.Add (__layout0);

				var __label1 = new Label ();
				__label1.FontSize = Device.GetNamedSize (NamedSize.Small, __label1);
				Grid.SetColumn (__label1, 1);
				Grid.SetColumnSpan (__label1, 2);
				Grid.SetRow (__label1, 1);
				__label1.Margin = new Thickness (0, 2, 0, 0);
				__label1.TextColor = Color.White;
				__label1.SetBinding (Label.TextProperty, new Binding ("Subheading.VerboseCombinedNarrative"));
				__label1.VerticalOptions = LayoutOptions.StartAndExpand;
				__layout.Children.Add (__label1);

				var __grid0 = new Grid {
					HeightRequest = 100d,
					WidthRequest = 100d,
					VerticalOptions = LayoutOptions.Start
				};
				Grid.SetColumn (__grid0, 2);
				Grid.SetRow (__grid0, 2);
				__grid0.SetBinding (VisualElement.IsVisibleProperty, new Binding ("Subheading.ImageFilename",
					converter: (IValueConverter)FindResource ("ValidStringToVisibleConv")));

				var __image10 = new Image ();
				__image10.SetBinding (Image.SourceProperty, new Binding ("Subheading.ImageFilename",
					converter: (IValueConverter)FindResource ("FileToFullPathConv")));
				__image10.WidthRequest = 100d;
				__image10.HeightRequest = 100d;

				var __tapgesturerecognizer0 = new TapGestureRecognizer ();
				__tapgesturerecognizer0.SetBinding (TapGestureRecognizer.CommandProperty, new Binding ("ViewModelRef.ImageClickedCommand"));
				__tapgesturerecognizer0.SetBinding (TapGestureRecognizer.CommandParameterProperty, new Binding ("Subheading"));
				__image10.GestureRecognizers.Add (__tapgesturerecognizer0);

				__grid0.Children.Add (__image10);
				__layout.Children.Add (__grid0);

				__frame.View = __layout;
				return __frame;
			}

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
