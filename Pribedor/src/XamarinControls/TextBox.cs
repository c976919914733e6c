/*
 * Entry subclass adding bindable properties for autocorrect, selected text, padding, border color,
 * width, radius and maximum length. Each change callback writes the value back through its CLR
 * setter, which stores it and raises a property change. Apart from MaxLength, this class does
 * nothing else with these values. MaxLength is enforced on every text change by cutting the text
 * back to the limit.
 */
using Xamarin.Forms;
using System.ComponentModel;

namespace Pribedor.XamarinControls
{
    public class TextBox : Entry, INotifyPropertyChanged
    {
        /// <summary>
        /// Unlike the other properties, this one uses the untyped Create overload, so the callback
        /// casts newval to bool itself.
        /// </summary>
        public static readonly BindableProperty TurnOffAutocorrectProperty = BindableProperty.Create("TurnOffAutocorrect", typeof(bool), typeof(TextBox), false, BindingMode.OneWay,
                null, (bindable, oldval, newval) => { ((TextBox)bindable).TurnOffAutocorrect = (bool)newval; });

        public bool TurnOffAutocorrect
        {
            get { return (bool)GetValue(TurnOffAutocorrectProperty); }
            set
            {
                SetValue(TurnOffAutocorrectProperty, value);
                OnPropertyChanged("TurnOffAutocorrect");
            }
        }

        public static readonly BindableProperty SelectedTextProperty = BindableProperty.Create<TextBox, string>(p => p.SelectedText, "", BindingMode.OneWay,
                null, (bindable, oldval, newval) => { ((TextBox)bindable).SelectedText = newval; });

        public string SelectedText
        {
            get { return (string)GetValue(SelectedTextProperty); }
            set
            {
                SetValue(SelectedTextProperty, value);
                OnPropertyChanged("SelectedText");
            }
        }

        public static readonly BindableProperty PaddingProperty = BindableProperty.Create<TextBox, Thickness>(p => p.Padding, 0, BindingMode.OneWay,
                null, (bindable, oldval, newval) => { ((TextBox)bindable).Padding = newval; });

        public Xamarin.Forms.Thickness Padding
        {
            get { return (Thickness)GetValue(PaddingProperty); }
            set
            {
                SetValue(PaddingProperty, value);
                OnPropertyChanged("Padding");
            }
        }

        public static readonly BindableProperty BorderColorProperty = BindableProperty.Create<TextBox, Color>(p => p.BorderColor, Color.Transparent, BindingMode.OneWay,
                null, (bindable, oldval, newval) => { ((TextBox)bindable).BorderColor = newval; });

        public Xamarin.Forms.Color BorderColor
        {
            get { return (Color)GetValue(BorderColorProperty); }
            set
            {
                SetValue(BorderColorProperty, value);
                OnPropertyChanged("BorderColor");
            }
        }

        public static readonly BindableProperty BorderWidthProperty = BindableProperty.Create<TextBox, Thickness>(p => p.BorderWidth, 0, BindingMode.OneWay,
                null, (bindable, oldval, newval) => { ((TextBox)bindable).BorderWidth = newval; });

        public Xamarin.Forms.Thickness BorderWidth
        {
            get { return (Thickness)GetValue(BorderWidthProperty); }
            set
            {
                SetValue(BorderWidthProperty, value);
                OnPropertyChanged("BorderWidth");
            }
        }

        public static readonly BindableProperty BorderRadiusProperty = BindableProperty.Create<TextBox, Thickness>(p => p.BorderRadius, 0, BindingMode.OneWay,
                null, (bindable, oldval, newval) => { ((TextBox)bindable).BorderRadius = newval; });

        public Xamarin.Forms.Thickness BorderRadius
        {
            get { return (Thickness)GetValue(BorderRadiusProperty); }
            set
            {
                SetValue(BorderRadiusProperty, value);
                OnPropertyChanged("BorderRadius");
            }
        }

        /// <summary>
        /// The default of 0, or any negative value, means no length limit is applied.
        /// </summary>
        public static readonly BindableProperty MaxLengthProperty = BindableProperty.Create<TextBox, int>(p => p.MaxLength, 0, BindingMode.OneWay,
                null, (bindable, oldval, newval) => { ((TextBox)bindable).MaxLength = newval; });

        public int MaxLength
        {
            get { return (int)GetValue(MaxLengthProperty); }
            set
            {
                SetValue(MaxLengthProperty, value);
                OnPropertyChanged("MaxLength");
            }
        }

        public TextBox()
        {
            // Wires the length check to every text change, whether typed or set in code.
            this.TextChanged += EditTextBox_TextChanged;
        }

        void EditTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                // With MaxLength 5, typing "abcdef" sets Text to "abcde". That assignment raises
                // TextChanged again, and since the length now equals 5 the else branch runs.
                if (this.MaxLength > 0 && this.Text.Length > this.MaxLength)
                {
                    this.Text = this.Text.Substring(0, this.MaxLength);
                }
                else
                {
                    // Assigning the unchanged text raises no new TextChanged event, so this branch
                    // does not recurse.
                    this.Text = this.Text;
                }
            }
            catch
            {

            }
        }
    }
}
