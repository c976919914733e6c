/*
 * Builds two list cells in code: one for a section's heading and one for its narrative rows. The
 * header is a bold, medium, white name on a #212121 band. The narrative row draws a Level-indented
 * checkbox from two stacked BoxViews beside the name, like the narrative-with-children cell but
 * without the plus sign. Converters come from FindConverter, which checks the page's resources
 * before the application's.
 */
using Pribedor.CustomRenderer;
using Xamarin.Forms;

namespace Pribedor.Pages
{
    public partial class Inspection : MasterDetailPage
    {
        /// <summary>
        /// The label's own top and bottom margins of 10 inside a vertical StackLayout make the band
        /// height follow the text.
        /// </summary>
        private ViewCell CreateHeaderCell()
        {
            var nameLabel = new Label
            {
                Margin = new Thickness(0, 10, 0, 10),
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                FontAttributes = FontAttributes.Bold,
                TextColor = Color.White,
                VerticalOptions = LayoutOptions.StartAndExpand
            };
            nameLabel.SetBinding(Label.TextProperty, "Name");

            var layout = new StackLayout
            {
                VerticalOptions = LayoutOptions.StartAndExpand,
                BackgroundColor = Color.FromHex("#212121"),
                Orientation = StackOrientation.Vertical,
                Margin = new Thickness(0, 0, 0, 0)
            };
            layout.Children.Add(nameLabel);

            var cell = new ExtendedViewCell();
            cell.SetValue(ExtendedViewCell.SelectedBackgroundColorProperty, Color.Black);
            cell.View = layout;
            return cell;
        }

        /// <summary>
        /// Every child lands in the grid's single cell and is drawn in insertion order. The 45-unit
        /// transparent spacer sets a base row height, and later shapes paint over earlier ones.
        /// </summary>
        private ViewCell CreateNarrativeItemCell()
        {
            var grid = new Grid
            {
                VerticalOptions = LayoutOptions.StartAndExpand,
                BackgroundColor = Color.Black,
                Margin = new Thickness(0, 0, 0, 0)
            };

            var spacer = new BoxView
            {
                Color = Color.Transparent,
                HeightRequest = 45
            };
            grid.Children.Add(spacer);

            var checkBox = new BoxView
            {
                Color = Color.White,
                WidthRequest = 20,
                HeightRequest = 20,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start
            };
            checkBox.SetBinding(View.MarginProperty, new Binding("Level", converter: FindConverter("NarrativeCheckboxMarginConv")));
            grid.Children.Add(checkBox);

            // Four units smaller than the white square in each direction; while visible it turns
            // the square into an outline, and when the Checked converter hides it the square
            // appears filled.
            var checkBoxInner = new BoxView
            {
                Color = Color.Black,
                WidthRequest = 16,
                HeightRequest = 16,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start
            };
            checkBoxInner.SetBinding(VisualElement.IsVisibleProperty, new Binding("Checked", converter: FindConverter("TrueToFalseConv")));
            checkBoxInner.SetBinding(View.MarginProperty, new Binding("Level", converter: FindConverter("NarrativeCheckboxForeMarginConv")));
            grid.Children.Add(checkBoxInner);

            var nameLabel = new Label
            {
                TextColor = Color.White,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            // Level sets the label margin through its own converter, separate from the two
            // checkbox margins, so the text indent follows the same nesting depth.
            nameLabel.SetBinding(View.MarginProperty, new Binding("Level", converter: FindConverter("NarrativeLabelMarginConv")));
            nameLabel.SetBinding(Label.TextProperty, "Name");
            grid.Children.Add(nameLabel);

            var cell = new ExtendedViewCell();
            cell.SetValue(ExtendedViewCell.SelectedBackgroundColorProperty, Color.Black);
            cell.View = grid;
            return cell;
        }
    }
}
