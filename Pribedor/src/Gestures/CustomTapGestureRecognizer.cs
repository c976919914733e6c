/*
 * A Xamarin.Forms gesture recognizer that does no detection itself: code elsewhere calls
 * Call_Tapped, which raises Tapped for its subscribers. Command and CommandParameter are bindable
 * properties, so a view can bind a command and its argument to the gesture.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Xamarin.Forms;

namespace Pribedor.Gestures
{
    public class CustomTapGestureRecognizer : Element, IGestureRecognizer, INotifyPropertyChanged
    {
        public event EventHandler Tapped;

        public static readonly BindableProperty CommandProperty = BindableProperty.Create(propertyName: "Command", returnType: typeof(ICommand), declaringType: typeof(LongPressGestureRecognizer), defaultValue: null);
        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }
      
        /// <summary>
        /// The change callback sends values set through bindings back through the CLR setter below,
        /// which also raises PropertyChanged for CommandParameter.
        /// </summary>
        public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(propertyName: "CommandParameter", returnType: typeof(object), declaringType: typeof(LongPressGestureRecognizer), defaultValue: null, defaultBindingMode: BindingMode.TwoWay, propertyChanged: (bindable, oldvalue, newValue) => ((CustomTapGestureRecognizer)bindable).CommandParameter = newValue);
        public object CommandParameter
        {
            get { return GetValue(CommandParameterProperty); }
            set { SetValue(CommandParameterProperty, value); OnPropertyChanged("CommandParameter"); }
        }

        public void Call_Tapped()
        {
            // Does nothing if no handler is subscribed.
            Tapped?.Invoke(this, EventArgs.Empty);
        }
    }
}
