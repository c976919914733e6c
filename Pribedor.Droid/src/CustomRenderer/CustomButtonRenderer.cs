/*
 * Android renderer for the shared CustomButton that turns a native long click into the element's
 * long-press command and event. OnElementChanged detaches the handler from the button saved in
 * _oldControl and attaches it to the current native button. Control_LongClick then runs the
 * command and raises the event.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using Pribedor.Droid.CustomRenderer;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(Pribedor.CustomRenderer.CustomButton), typeof(CustomButtonRenderer))]
namespace Pribedor.Droid.CustomRenderer
{
    public class CustomButtonRenderer : ButtonRenderer
    {

        /// <summary>
        /// Native button that currently carries the long-click handler, saved so the handler can be
        /// removed when the element changes.
        /// </summary>
        Android.Widget.Button _oldControl;

        public CustomButtonRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.Button> e)
        {
            base.OnElementChanged(e);

            if (e.OldElement != null && _oldControl != null)
            {
                _oldControl.LongClick -= Control_LongClick;
                _oldControl = null;
            }

            if (e.NewElement != null && Control != null)
            {
                _oldControl = Control;
                Control.LongClick += Control_LongClick;

            }
        }


        private void Control_LongClick(object sender, Android.Views.View.LongClickEventArgs e)
        {
            Pribedor.CustomRenderer.CustomButton element = Element as Pribedor.CustomRenderer.CustomButton;

            var command = element.LongPressCommand;

            if (command != null && command.CanExecute(null))
            {
                command.Execute(element.LongPressCommandParameter);
            }

            element.RaiseLongPressed();
        }
    }
}
