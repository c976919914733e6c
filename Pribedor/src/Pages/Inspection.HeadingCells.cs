/*
 * Builds two kinds of list cell in code, both bound to a Name property and both turning black when
 * selected. One is a group header: a bold, medium, white name underlined by a one-unit white rule.
 * The other is an item row: a small white name on a dark grey band.
 */
using Pribedor.CustomRenderer;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Pribedor.Pages
{
    public partial class Inspection : MasterDetailPage
    {
        private static ViewCell CreateGroupHeaderCell()
        {
            var cell = new ExtendedViewCell();
            cell.SetValue(ExtendedViewCell.SelectedBackgroundColorProperty, Color.Black);

            var layout = new StackLayout
            {
                Orientation = StackOrientation.Vertical
            };

            var nameLabel = new Label
            {
                FontAttributes = FontAttributes.Bold,
                Margin = new Thickness(0, 10, 0, 0)
            };
            nameLabel.FontSize = Device.GetNamedSize(NamedSize.Medium, nameLabel);
            nameLabel.TextColor = Color.White;
            nameLabel.SetBinding(Label.TextProperty, "Name");
            layout.Children.Add(nameLabel);

            // HorizontalOptions.Fill stretches the rule across the cell width, and HeightRequest 1
            // makes it a thin line beneath the name.
            var separator = new BoxView
            {
                HeightRequest = 1,
                BackgroundColor = Color.White,
                HorizontalOptions = LayoutOptions.Fill
            };
            layout.Children.Add(separator);

            cell.View = layout;
            return cell;
        }

        private static ViewCell CreateItemCell()
        {
            var cell = new ExtendedViewCell();
            cell.SetValue(ExtendedViewCell.SelectedBackgroundColorProperty, Color.Black);

            // RGB 24,24,24 gives each item a band just lighter than the black selection colour,
            // and the top margin of 10 separates consecutive items.
            var layout = new StackLayout
            {
                BackgroundColor = Color.FromRgb(24, 24, 24),
                Orientation = StackOrientation.Vertical,
                Margin = new Thickness(0, 10, 0, 0)
            };

            var nameLabel = new Label();
            nameLabel.FontSize = Device.GetNamedSize(NamedSize.Small, nameLabel);
            // A uniform margin of 15 pads the name on all four sides inside the grey band.
            nameLabel.Margin = new Thickness(15);
            nameLabel.TextColor = Color.White;
            nameLabel.SetBinding(Label.TextProperty, "Name");
            layout.Children.Add(nameLabel);

            cell.View = layout;
            return cell;
        }
    }
}
