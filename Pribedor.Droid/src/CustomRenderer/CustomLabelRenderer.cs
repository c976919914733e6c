/*
 * Replaces the default Android renderer for every Label and forwards native clicks and long clicks
 * to the label's gesture recognizers. On each element change, OnElementChanged first removes the
 * handlers it stored earlier. It then attaches a long-click handler for LongPressGestureRecognizer
 * and separate click handlers for TapGestureRecognizer and CustomTapGestureRecognizer, each only
 * when the label holds a recognizer of that exact type. Each handler runs every matching
 * recognizer's Command with the label's BindingContext. The long-press and custom-tap handlers
 * also call the recognizer's own notify method.
 */
using System.Linq;
using Android.Content;
using Android.Views;
using Pribedor.Droid.CustomRenderer;
using Pribedor.Gestures;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(Label), typeof(CustomLabelRenderer))]
namespace Pribedor.Droid.CustomRenderer
{
    public class CustomLabelRenderer : LabelRenderer
    {
        public CustomLabelRenderer(Context context) : base(context)
        {

        }

        /// <summary>
        /// The delegates are kept in fields so a later element change can remove exactly the ones
        /// that were added. They stay null until first attached.
        /// </summary>
        private System.EventHandler<Android.Views.View.LongClickEventArgs> _longClick;
        private System.EventHandler _click, _customClick;

        protected override void OnElementChanged(ElementChangedEventArgs<Label> e)
        {
            base.OnElementChanged(e);

            // Handlers are removed before anything else, so a reused control no longer fires
            // handlers bound to a previous element.
            if (Control != null)
            {
                Control.LongClick -= _longClick;
                Control.Click -= _click;
                Control.Click -= _customClick;
            }

            // With no recognizers, nothing is attached and the label gets no click handling.
            if (e.NewElement == null || !e.NewElement.GestureRecognizers.Any())
                return;

            // The exact type comparison means a subclass of LongPressGestureRecognizer is not
            // matched.
            if (e.NewElement.GestureRecognizers.Any(a => a.GetType() == typeof(LongPressGestureRecognizer)))
            {
                if (e.NewElement != null && Control != null)
                {
                    // The lambda captures e and filters the recognizers at click time. Recognizers
                    // of this type added after attachment are therefore included.
                    Control.LongClick += _longClick = (sCtrl, eCtrl) =>
                    {
                        if (sCtrl != null)
                        {
                            foreach (var gestureRecognizer in e.NewElement.GestureRecognizers.Where(w => w.GetType() == typeof(LongPressGestureRecognizer)))
                            {
                                var r = gestureRecognizer as LongPressGestureRecognizer;
                                if (r != null)
                                {
                                    if (r.Command != null)
                                    {
                                        // The parameter is the label's BindingContext, not a
                                        // parameter taken from the recognizer.
                                        r.Command.Execute(e.NewElement.BindingContext);
                                    }

                                }

                                r.Call_LongPressClicked();

                            }
                        }
                    };
                }
            }
            // The tap and custom-tap handlers both attach to Click. A label holding both kinds
            // runs both on one click, tap handler first, in subscription order.
            if (e.NewElement.GestureRecognizers.Any(a => a.GetType() == typeof(TapGestureRecognizer)))
            {
                if (e.NewElement != null && Control != null)
                {
                    Control.Click += _click = (sCtrl, eCtrl) =>
                    {
                        if (sCtrl != null)
                        {
                            foreach (var gestureRecognizer in e.NewElement.GestureRecognizers.Where(w => w.GetType() == typeof(TapGestureRecognizer)))
                            {
                                var r = gestureRecognizer as TapGestureRecognizer;
                                if (r != null)
                                {
                                    if (r.Command != null)
                                    {
                                        r.Command.Execute(e.NewElement.BindingContext);
                                    }
                                }
                            }
                        }
                    };
                }
            }

            if (e.NewElement.GestureRecognizers.Any(a => a.GetType() == typeof(CustomTapGestureRecognizer)))
            {
                if (e.NewElement != null && Control != null)
                {
                    Control.Click += _customClick = (sCtrl, eCtrl) =>
                    {
                        if (sCtrl != null)
                        {
                            foreach (var gestureRecognizer in e.NewElement.GestureRecognizers.Where(w => w.GetType() == typeof(CustomTapGestureRecognizer)))
                            {
                                var r = gestureRecognizer as CustomTapGestureRecognizer;
                                if (r != null)
                                {
                                    if (r.Command != null)
                                    {
                                        r.Command.Execute(e.NewElement.BindingContext);
                                    }
                                }

                                r.Call_Tapped();
                            }
                        }
                    };
                }
            }
        }
    }
}
