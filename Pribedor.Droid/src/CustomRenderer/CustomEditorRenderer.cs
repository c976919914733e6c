/*
 * Android renderer for the shared CustomEditor that turns on sentence capitalization and shows the
 * element's SelectedText as a native selection. OnElementChanged moves the PropertyChanged
 * subscription from the old element to the new one. The handler finds SelectedText in the native
 * text and selects it.
 */
using System;
using System.ComponentModel;
using Android.Text;
using Pribedor.Droid.CustomRenderer;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(Pribedor.CustomRenderer.CustomEditor), typeof(CustomEditorRenderer))]
namespace Pribedor.Droid.CustomRenderer
{
    public class CustomEditorRenderer : EditorRenderer
    {

        protected override void OnElementChanged(ElementChangedEventArgs<Editor> e)
        {
            base.OnElementChanged(e);
            if (e.OldElement != null)
            {
                e.OldElement.PropertyChanged -= CustomEditorRenderer_PropertyChanged;

            }
            if (e.NewElement != null)
            {
                e.NewElement.PropertyChanged += CustomEditorRenderer_PropertyChanged;

                // The bitwise OR keeps the input flags already set and adds only the
                // capitalize-sentences flag.
                Control.InputType = Control.InputType | InputTypes.TextFlagCapSentences;
            }
        }

        private void CustomEditorRenderer_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var element = sender as Pribedor.CustomRenderer.CustomEditor;
            if (element != null && e.PropertyName == Pribedor.CustomRenderer.CustomEditor.SelectedTextProperty.PropertyName)
            {
                if (Control != null)
                {
                    // Only the first match is selected: for text "abcabc" and SelectedText "bc",
                    // start is 1 and the selection spans 1 to 3.
                    int start = Control.Text.IndexOf(element.SelectedText);
                    if (start != -1)
                    {
                        Control.SetSelection(start, start + element.SelectedText.Length);
                    }

                }
            }
        }
    }
}
