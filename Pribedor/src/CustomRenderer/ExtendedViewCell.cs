/*
 * Adds a two-way bindable color to a view cell, meant for its selected state; nothing here applies
 * the color, so whatever reads the property must use it.
 */
using Xamarin.Forms;

namespace Pribedor.CustomRenderer
{
    public class ExtendedViewCell : ViewCell
    {
        public static readonly BindableProperty SelectedBackgroundColorProperty =
            BindableProperty.Create("SelectedBackgroundColor", typeof(Color), typeof(ExtendedViewCell), Color.Default,
            defaultBindingMode: BindingMode.TwoWay);

        public Color SelectedBackgroundColor
        {
            get { return (Color)GetValue(SelectedBackgroundColorProperty); }
            set { SetValue(SelectedBackgroundColorProperty, value); }
        }
    }
}
