/*
 * Scrolls the list view to its first item, without animation, whenever ItemsSource is replaced.
 * Failures while enumerating are reported to App Center Crashes, but failures from the scroll
 * itself are swallowed.
 */
using System;
using Xamarin.Forms;
using System.Runtime.CompilerServices;
using Pribedor.InspectionModels;

namespace Pribedor.CustomRenderer
{
    public class CustomListview : ListView
    {
        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            if (propertyName == "ItemsSource")
            {
                try
                {
                    // A null ItemsSource throws here and lands in the outer catch, which reports
                    // it; an empty source skips the scroll.
                    var enumerator = base.ItemsSource.GetEnumerator();
                    if (enumerator.MoveNext())
                    {
                        try
                        {
                            if (enumerator.Current != null)
                                base.ScrollTo(enumerator.Current, ScrollToPosition.Start, false);
                        }
                        catch (Exception)
                        {
                        }
                        return;
                    }
                }
                catch (Exception e)
                {
                    Microsoft.AppCenter.Crashes.Crashes.TrackError(e);
                }
            }
            return;
        }
    }
}
