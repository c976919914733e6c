/*
 * Editor subclass adding a bindable SelectedText string. Its change callback writes back through
 * the setter, so bound updates also raise the property change.
 */
using Xamarin.Forms;
using System.ComponentModel;

namespace Pribedor.XamarinControls
{
    public class TextBoxMultiLine: Editor
    {
        /// <summary>
        /// Defaults to an empty string; this class only stores the value and announces changes.
        /// </summary>
        public static readonly BindableProperty SelectedTextProperty = BindableProperty.Create<TextBoxMultiLine, string>(p => p.SelectedText, "", BindingMode.OneWay,
                null, (bindable, oldval, newval) => { ((TextBoxMultiLine)bindable).SelectedText = newval; });

        public string SelectedText
        {
            get { return (string)GetValue(SelectedTextProperty); }
            set
            {
                SetValue(SelectedTextProperty, value);
                OnPropertyChanged("SelectedText");
            }
        }

        public TextBoxMultiLine()
        {
        }
    }
}
