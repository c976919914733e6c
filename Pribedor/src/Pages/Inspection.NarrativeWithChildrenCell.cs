/*
 * Builds, in code, the list cell for a narrative entry that can have children: a checkbox drawn
 * from stacked BoxViews, a plus sign and the narrative name, all indented by the item's Level.
 * Every visual property is set through SetValue or SetBinding, with converters looked up by key
 * through FindResource. Checked drives, through TrueToFalseConv, the inner black square and both
 * plus bars with one shared binding. Level feeds a separate margin converter for each piece, so
 * they move together when the indent changes. LoadDataTemplate returns a fresh cell on every call.
 */
namespace Pribedor.Pages {
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;
    
    
    public partial class Inspection : global::Xamarin.Forms.MasterDetailPage {
        private sealed partial class NarrativeWithChildrenCellTemplate {
            /// <summary>
            /// Every child is added to the grid without row or column settings, so all of them sit
            /// in the single cell and are drawn in the order added; later pieces paint over earlier
            /// ones.
            /// </summary>
            internal object LoadDataTemplate() {
                global::Pribedor.CustomRenderer.ExtendedViewCell cell = new global::Pribedor.CustomRenderer.ExtendedViewCell();
                cell.SetValue(global::Pribedor.CustomRenderer.ExtendedViewCell.SelectedBackgroundColorProperty, global::Xamarin.Forms.Color.Black);
                global::Xamarin.Forms.Grid grid = new global::Xamarin.Forms.Grid();
                // Asks for a minimum height of 60 and aligns the grid to the top of the cell,
                // expanding into extra space.
                grid.SetValue(global::Xamarin.Forms.VisualElement.MinimumHeightRequestProperty, 60d);
                grid.SetValue(global::Xamarin.Forms.View.VerticalOptionsProperty, global::Xamarin.Forms.LayoutOptions.StartAndExpand);
                grid.SetValue(global::Xamarin.Forms.VisualElement.BackgroundColorProperty, global::Xamarin.Forms.Color.Black);
                grid.SetValue(global::Xamarin.Forms.View.MarginProperty, new global::Xamarin.Forms.Thickness(0d, 0d, 0d, 0d));
                // The invisible 45-unit spacer gives the shared cell a height even when the label
                // text is short.
                global::Xamarin.Forms.BoxView spacer = new global::Xamarin.Forms.BoxView();
                spacer.SetValue(global::Xamarin.Forms.BoxView.ColorProperty, global::Xamarin.Forms.Color.Transparent);
                spacer.SetValue(global::Xamarin.Forms.VisualElement.HeightRequestProperty, 45d);
                grid.Children.Add(spacer);
                // The white 20x20 square is the checkbox outline; its margin, derived from Level,
                // shifts it right for deeper entries.
                global::Xamarin.Forms.BoxView checkBox = new global::Xamarin.Forms.BoxView();
                // The direct cast to IValueConverter yields null when the lookup finds nothing,
                // which leaves the binding without a converter. It throws InvalidCastException if
                // the key holds something that is not a converter.
                checkBox.SetBinding(global::Xamarin.Forms.View.MarginProperty, new global::Xamarin.Forms.Binding("Level", converter: (global::Xamarin.Forms.IValueConverter)FindResource("NarrativeCheckboxMarginConv")));
                checkBox.SetValue(global::Xamarin.Forms.BoxView.ColorProperty, global::Xamarin.Forms.Color.White);
                checkBox.SetValue(global::Xamarin.Forms.VisualElement.WidthRequestProperty, 20d);
                checkBox.SetValue(global::Xamarin.Forms.VisualElement.HeightRequestProperty, 20d);
                checkBox.SetValue(global::Xamarin.Forms.View.VerticalOptionsProperty, global::Xamarin.Forms.LayoutOptions.Center);
                checkBox.SetValue(global::Xamarin.Forms.View.HorizontalOptionsProperty, global::Xamarin.Forms.LayoutOptions.Start);
                grid.Children.Add(checkBox);
                // The black 16x16 square sits over the white one and is 4 units smaller in each
                // direction. When its Level margin places it inside the white square, a white
                // border remains; when it is hidden, the white square shows solid.
                global::Xamarin.Forms.BoxView checkBoxInner = new global::Xamarin.Forms.BoxView();
                checkBoxInner.SetBinding(global::Xamarin.Forms.VisualElement.IsVisibleProperty, new global::Xamarin.Forms.Binding("Checked", converter: (global::Xamarin.Forms.IValueConverter)FindResource("TrueToFalseConv")));
                checkBoxInner.SetBinding(global::Xamarin.Forms.View.MarginProperty, new global::Xamarin.Forms.Binding("Level", converter: (global::Xamarin.Forms.IValueConverter)FindResource("NarrativeCheckboxForeMarginConv")));
                checkBoxInner.SetValue(global::Xamarin.Forms.BoxView.ColorProperty, global::Xamarin.Forms.Color.Black);
                checkBoxInner.SetValue(global::Xamarin.Forms.VisualElement.WidthRequestProperty, 16d);
                checkBoxInner.SetValue(global::Xamarin.Forms.VisualElement.HeightRequestProperty, 16d);
                checkBoxInner.SetValue(global::Xamarin.Forms.View.VerticalOptionsProperty, global::Xamarin.Forms.LayoutOptions.Center);
                checkBoxInner.SetValue(global::Xamarin.Forms.View.HorizontalOptionsProperty, global::Xamarin.Forms.LayoutOptions.Start);
                grid.Children.Add(checkBoxInner);
                // This 10x2 white bar is drawn after the inner square, so it paints over it.
                // Together with the 2x10 bar below, it forms a plus when their Level margins bring
                // their centres together.
                global::Xamarin.Forms.BoxView plusHorizontalBar = new global::Xamarin.Forms.BoxView();
                plusHorizontalBar.SetBinding(global::Xamarin.Forms.VisualElement.IsVisibleProperty, new global::Xamarin.Forms.Binding("Checked", converter: (global::Xamarin.Forms.IValueConverter)FindResource("TrueToFalseConv")));
                plusHorizontalBar.SetBinding(global::Xamarin.Forms.View.MarginProperty, new global::Xamarin.Forms.Binding("Level", converter: (global::Xamarin.Forms.IValueConverter)FindResource("NarrativeCheckboxPlus1MarginConv")));
                plusHorizontalBar.SetValue(global::Xamarin.Forms.BoxView.ColorProperty, global::Xamarin.Forms.Color.White);
                plusHorizontalBar.SetValue(global::Xamarin.Forms.VisualElement.WidthRequestProperty, 10d);
                plusHorizontalBar.SetValue(global::Xamarin.Forms.VisualElement.HeightRequestProperty, 2d);
                plusHorizontalBar.SetValue(global::Xamarin.Forms.View.VerticalOptionsProperty, global::Xamarin.Forms.LayoutOptions.Center);
                plusHorizontalBar.SetValue(global::Xamarin.Forms.View.HorizontalOptionsProperty, global::Xamarin.Forms.LayoutOptions.Start);
                grid.Children.Add(plusHorizontalBar);
                // Shares the Checked binding with the horizontal bar, so the two halves of the
                // plus always show and hide together.
                global::Xamarin.Forms.BoxView plusVerticalBar = new global::Xamarin.Forms.BoxView();
                plusVerticalBar.SetBinding(global::Xamarin.Forms.VisualElement.IsVisibleProperty, new global::Xamarin.Forms.Binding("Checked", converter: (global::Xamarin.Forms.IValueConverter)FindResource("TrueToFalseConv")));
                plusVerticalBar.SetBinding(global::Xamarin.Forms.View.MarginProperty, new global::Xamarin.Forms.Binding("Level", converter: (global::Xamarin.Forms.IValueConverter)FindResource("NarrativeCheckboxPlus2MarginConv")));
                plusVerticalBar.SetValue(global::Xamarin.Forms.BoxView.ColorProperty, global::Xamarin.Forms.Color.White);
                plusVerticalBar.SetValue(global::Xamarin.Forms.VisualElement.WidthRequestProperty, 2d);
                plusVerticalBar.SetValue(global::Xamarin.Forms.VisualElement.HeightRequestProperty, 10d);
                plusVerticalBar.SetValue(global::Xamarin.Forms.View.VerticalOptionsProperty, global::Xamarin.Forms.LayoutOptions.Center);
                plusVerticalBar.SetValue(global::Xamarin.Forms.View.HorizontalOptionsProperty, global::Xamarin.Forms.LayoutOptions.Start);
                grid.Children.Add(plusVerticalBar);
                // NarrativeLabelMarginConv maps Level to the label's margin, separately from the
                // checkbox converters, so the text indent and the box indent are set
                // independently.
                global::Xamarin.Forms.Label label = new global::Xamarin.Forms.Label();
                label.SetBinding(global::Xamarin.Forms.View.MarginProperty, new global::Xamarin.Forms.Binding("Level", converter: (global::Xamarin.Forms.IValueConverter)FindResource("NarrativeLabelMarginConv")));
                label.SetValue(global::Xamarin.Forms.Label.TextColorProperty, global::Xamarin.Forms.Color.White);
                label.SetBinding(global::Xamarin.Forms.Label.TextProperty, new global::Xamarin.Forms.Binding("Name"));
                label.SetValue(global::Xamarin.Forms.View.HorizontalOptionsProperty, global::Xamarin.Forms.LayoutOptions.StartAndExpand);
                label.SetValue(global::Xamarin.Forms.View.VerticalOptionsProperty, global::Xamarin.Forms.LayoutOptions.CenterAndExpand);
                grid.Children.Add(label);
                cell.View = grid;
                return cell;
            }

            /// <summary>
            /// Looks up the key in the Resources dictionary of each VisualElement in parentValues,
            /// in order, and returns the first match; entries that are not VisualElements are
            /// skipped. Falls back to Application.Current's resources and returns null if neither
            /// has the key.
            /// </summary>
            private object FindResource(string key) {
                object value;
                if (parentValues != null) {
                    foreach (object parent in parentValues) {
                        global::Xamarin.Forms.VisualElement element = parent as global::Xamarin.Forms.VisualElement;
                        if (element != null && element.Resources != null && element.Resources.TryGetValue(key, out value))
                            return value;
                    }
                }
                global::Xamarin.Forms.Application application = global::Xamarin.Forms.Application.Current;
                if (application != null && application.Resources != null && application.Resources.TryGetValue(key, out value))
                    return value;
                return null;
            }
        }
    }
}
