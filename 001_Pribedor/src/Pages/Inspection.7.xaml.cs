namespace Pribedor.Pages {
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;
    
    
    public partial class Inspection : global::Xamarin.Forms.MasterDetailPage {
        private sealed partial class fy {
            internal object LoadDataTemplate() {
                global::Pribedor.CustomRenderer.ExtendedViewCell cell = new global::Pribedor.CustomRenderer.ExtendedViewCell();
                cell.SetValue(global::Pribedor.CustomRenderer.ExtendedViewCell.SelectedBackgroundColorProperty, global::Xamarin.Forms.Color.Black);
                global::Xamarin.Forms.Grid grid = new global::Xamarin.Forms.Grid();
                grid.SetValue(global::Xamarin.Forms.VisualElement.MinimumHeightRequestProperty, 60d);
                grid.SetValue(global::Xamarin.Forms.View.VerticalOptionsProperty, global::Xamarin.Forms.LayoutOptions.StartAndExpand);
                grid.SetValue(global::Xamarin.Forms.VisualElement.BackgroundColorProperty, global::Xamarin.Forms.Color.Black);
                grid.SetValue(global::Xamarin.Forms.View.MarginProperty, new global::Xamarin.Forms.Thickness(0d, 0d, 0d, 0d));
                global::Xamarin.Forms.BoxView @__boxview_30 = new global::Xamarin.Forms.BoxView();
                @__boxview_30.SetValue(global::Xamarin.Forms.BoxView.ColorProperty, global::Xamarin.Forms.Color.Transparent);
                @__boxview_30.SetValue(global::Xamarin.Forms.VisualElement.HeightRequestProperty, 45d);
                grid.Children.Add(@__boxview_30);
                global::Xamarin.Forms.BoxView @__boxview_31 = new global::Xamarin.Forms.BoxView();
                @__boxview_31.SetBinding(global::Xamarin.Forms.View.MarginProperty, new global::Xamarin.Forms.Binding("Level", converter: (global::Xamarin.Forms.IValueConverter)FindResource("NarrativeCheckboxMarginConv")));
                @__boxview_31.SetValue(global::Xamarin.Forms.BoxView.ColorProperty, global::Xamarin.Forms.Color.White);
                @__boxview_31.SetValue(global::Xamarin.Forms.VisualElement.WidthRequestProperty, 20d);
                @__boxview_31.SetValue(global::Xamarin.Forms.VisualElement.HeightRequestProperty, 20d);
                @__boxview_31.SetValue(global::Xamarin.Forms.View.VerticalOptionsProperty, global::Xamarin.Forms.LayoutOptions.Center);
                @__boxview_31.SetValue(global::Xamarin.Forms.View.HorizontalOptionsProperty, global::Xamarin.Forms.LayoutOptions.Start);
                grid.Children.Add(@__boxview_31);
                global::Xamarin.Forms.BoxView @__boxview_32 = new global::Xamarin.Forms.BoxView();
                @__boxview_32.SetBinding(global::Xamarin.Forms.VisualElement.IsVisibleProperty, new global::Xamarin.Forms.Binding("Checked", converter: (global::Xamarin.Forms.IValueConverter)FindResource("TrueToFalseConv")));
                @__boxview_32.SetBinding(global::Xamarin.Forms.View.MarginProperty, new global::Xamarin.Forms.Binding("Level", converter: (global::Xamarin.Forms.IValueConverter)FindResource("NarrativeCheckboxForeMarginConv")));
                @__boxview_32.SetValue(global::Xamarin.Forms.BoxView.ColorProperty, global::Xamarin.Forms.Color.Black);
                @__boxview_32.SetValue(global::Xamarin.Forms.VisualElement.WidthRequestProperty, 16d);
                @__boxview_32.SetValue(global::Xamarin.Forms.VisualElement.HeightRequestProperty, 16d);
                @__boxview_32.SetValue(global::Xamarin.Forms.View.VerticalOptionsProperty, global::Xamarin.Forms.LayoutOptions.Center);
                @__boxview_32.SetValue(global::Xamarin.Forms.View.HorizontalOptionsProperty, global::Xamarin.Forms.LayoutOptions.Start);
                grid.Children.Add(@__boxview_32);
                global::Xamarin.Forms.BoxView @__boxview_33 = new global::Xamarin.Forms.BoxView();
                @__boxview_33.SetBinding(global::Xamarin.Forms.VisualElement.IsVisibleProperty, new global::Xamarin.Forms.Binding("Checked", converter: (global::Xamarin.Forms.IValueConverter)FindResource("TrueToFalseConv")));
                @__boxview_33.SetBinding(global::Xamarin.Forms.View.MarginProperty, new global::Xamarin.Forms.Binding("Level", converter: (global::Xamarin.Forms.IValueConverter)FindResource("NarrativeCheckboxPlus1MarginConv")));
                @__boxview_33.SetValue(global::Xamarin.Forms.BoxView.ColorProperty, global::Xamarin.Forms.Color.White);
                @__boxview_33.SetValue(global::Xamarin.Forms.VisualElement.WidthRequestProperty, 10d);
                @__boxview_33.SetValue(global::Xamarin.Forms.VisualElement.HeightRequestProperty, 2d);
                @__boxview_33.SetValue(global::Xamarin.Forms.View.VerticalOptionsProperty, global::Xamarin.Forms.LayoutOptions.Center);
                @__boxview_33.SetValue(global::Xamarin.Forms.View.HorizontalOptionsProperty, global::Xamarin.Forms.LayoutOptions.Start);
                grid.Children.Add(@__boxview_33);
                global::Xamarin.Forms.BoxView @__boxview_34 = new global::Xamarin.Forms.BoxView();
                @__boxview_34.SetBinding(global::Xamarin.Forms.VisualElement.IsVisibleProperty, new global::Xamarin.Forms.Binding("Checked", converter: (global::Xamarin.Forms.IValueConverter)FindResource("TrueToFalseConv")));
                @__boxview_34.SetBinding(global::Xamarin.Forms.View.MarginProperty, new global::Xamarin.Forms.Binding("Level", converter: (global::Xamarin.Forms.IValueConverter)FindResource("NarrativeCheckboxPlus2MarginConv")));
                @__boxview_34.SetValue(global::Xamarin.Forms.BoxView.ColorProperty, global::Xamarin.Forms.Color.White);
                @__boxview_34.SetValue(global::Xamarin.Forms.VisualElement.WidthRequestProperty, 2d);
                @__boxview_34.SetValue(global::Xamarin.Forms.VisualElement.HeightRequestProperty, 10d);
                @__boxview_34.SetValue(global::Xamarin.Forms.View.VerticalOptionsProperty, global::Xamarin.Forms.LayoutOptions.Center);
                @__boxview_34.SetValue(global::Xamarin.Forms.View.HorizontalOptionsProperty, global::Xamarin.Forms.LayoutOptions.Start);
                grid.Children.Add(@__boxview_34);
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
