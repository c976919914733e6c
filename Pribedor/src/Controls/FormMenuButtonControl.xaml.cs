/*
 * A content view that wraps a button, offers bindable Command and CommandParameter properties that
 * bind two-way by default, and re-raises the inner click as its own Clicked event. If
 * InitializeComponent throws, the constructor logs the error and the view is still created.
 */
using System;
using System.Windows.Input;
using Pribedor.Utils;
using Xamarin.Forms;

namespace Pribedor.Controls
{
    public partial class FormMenuButtonControl : ContentView
    {
        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }
        public static readonly BindableProperty CommandProperty = BindableProperty.Create("Command", typeof(ICommand), typeof(Grid), null, BindingMode.TwoWay);

        public object CommandParameter
        {
            get { return GetValue(CommandParameterProperty); }
            set { SetValue(CommandParameterProperty, value); }
        }

        public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create("CommandParameter", typeof(object), typeof(Grid), null, BindingMode.TwoWay);

        public event EventHandler Clicked;

        public FormMenuButtonControl()
        {
            try
            {
                this.InitializeComponent();
            }
            catch (Exception ex)
            {
                Logging.Error(ex, "");
            }
        }

        void FormMenuButton_Clicked(object sender, EventArgs e)
        {
            // Handlers receive this control as sender and empty event args, never the inner button
            // or its original event data.
            Clicked?.Invoke(this, EventArgs.Empty);
        }

    }
}
