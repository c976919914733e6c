/*
 * Adds a two-way bindable SelectedText string to the editor; nothing here updates it from the real
 * selection.
 */
using Xamarin.Forms;

namespace Pribedor.CustomRenderer
{
    public class CustomEditor : Editor
    {
        /// <summary>
        /// Defaults to an empty string rather than null.
        /// </summary>
        public static readonly BindableProperty SelectedTextProperty =
            BindableProperty.Create("SelectedText", typeof(string), typeof(Editor), string.Empty,
            defaultBindingMode: BindingMode.TwoWay);

        public string SelectedText
        {
            get { return (string)GetValue(SelectedTextProperty); }
            set { SetValue(SelectedTextProperty, value); }
        }
    }
}
