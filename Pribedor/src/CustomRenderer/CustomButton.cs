/*
 * Extends the Xamarin.Forms button with a long-press hook: a bindable command, its parameter, and
 * a LongPressed event. Nothing here detects a press, so a caller must invoke RaiseLongPressed.
 */
using System;
using Xamarin.Forms;
using System.Windows.Input;
namespace Pribedor.CustomRenderer
{
    public class CustomButton : Button
    {
        /// <summary>
        /// Defaults to two-way binding, so a value set on the control can flow back to the bound
        /// source.
        /// </summary>
        public static readonly BindableProperty LongPressCommandProperty =
            BindableProperty.Create("LongPressCommand", typeof(ICommand), typeof(CustomButton),
            defaultBindingMode: BindingMode.TwoWay);
        public static readonly BindableProperty LongPressCommandParameterProperty =
            BindableProperty.Create("LongPressCommandParameter", typeof(object), typeof(CustomButton),
            defaultBindingMode: BindingMode.TwoWay);

        public event EventHandler LongPressed;

        public ICommand LongPressCommand
        {
            get { return (ICommand)GetValue(LongPressCommandProperty); }
            set { SetValue(LongPressCommandProperty, value); }
        }

        public object LongPressCommandParameter
        {
            get { return GetValue(LongPressCommandParameterProperty); }
            set { SetValue(LongPressCommandParameterProperty, value); }
        }


        /// <summary>
        /// Does nothing when no handler is attached, and it never executes LongPressCommand itself.
        /// </summary>
        public void RaiseLongPressed()
        {
            if (LongPressed != null)
            {
                LongPressed(this, new EventArgs());
            }
        }
    }
}
