/*
 * Code-behind of the inspection drawer page: it builds the page from markup, binds it to
 * App.Locator.Inspection, and keeps the four list views bound to the view model only while the
 * page is shown. Size changes of the detail page and of GridSubheadingMenus, and the
 * IsPresentedChanged handler, all end in AdjustHeight, which sizes RowDefList. The two static
 * flags are shared by every instance and are only ever set to true, so once set they stay set for
 * the rest of the process.
 */
using Pribedor.ViewModels;
using Pribedor.Utils;
using Pribedor.Models;
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Pribedor.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Inspection : MasterDetailPage
    {
        /// <summary>
        /// Once true, AdjustHeight gives RowDefList all remaining height on every platform.
        /// </summary>
        static bool _HeightAdjusted;
        /// <summary>
        /// Set by the first OnAppearing of any instance; lets DetailPage_SizeChanged set
        /// _HeightAdjusted.
        /// </summary>
        static bool _OnAppearingCalled;

        public Inspection()
        {
            try
            {
                InitializeComponent();

                Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.SetLargeTitleDisplay(On<Xamarin.Forms.PlatformConfiguration.iOS>(), Xamarin.Forms.PlatformConfiguration.iOSSpecific.LargeTitleDisplayMode.Never);

                NavigationPage.SetHasNavigationBar(this, false); // Navigation bar does not appear under iOS

                // Desktop and tablet show the drawer split beside the detail in landscape.
                if (Device.Idiom == TargetIdiom.Desktop || Device.Idiom == TargetIdiom.Tablet)
                {
                    MasterBehavior = MasterBehavior.SplitOnLandscape;
                }

                DetailPage.SizeChanged += DetailPage_SizeChanged;
                GridSubheadingMenus.SizeChanged += GridSubheadingMenus_SizeChanged;

                BindingContext = App.Locator.Inspection;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Hands back navigation to the view model's GoBackCommand; returning true tells
        /// Xamarin.Forms the press is handled, so the page does not pop itself.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            (this.BindingContext as BaseViewModelBase).GoBackCommand.Execute(null);

            return true;
        }
                
        protected override void OnAppearing()
        {
            base.OnAppearing();

            _OnAppearingCalled = true;

            // Each time the page shows, the drawer starts closed.
            IsPresented = false;

            // Bindings are made here and removed in OnDisappearing, so the lists follow the view
            // model only while the page is visible; selected-item bindings are two-way so taps
            // reach the view model.
            this.lvPreview.SetBinding(ListView.ItemsSourceProperty, "PreviewItems", BindingMode.Default);
            this.lvPreview.SetBinding(ListView.SelectedItemProperty, "SelectedPreviewComponent", BindingMode.TwoWay);
            this.lvNarrative.SetBinding(ListView.ItemsSourceProperty, "State.MenuItemsObservable", BindingMode.Default);
            this.lvNarrative.SetBinding(ListView.SelectedItemProperty, "SelectedNarrativeComponent", BindingMode.TwoWay);

            this.lvDrawer.SetBinding(ListView.ItemsSourceProperty, "NavModeSource", BindingMode.Default);
            this.lvDrawer.SetBinding(ListView.SelectedItemProperty, "NavMode", BindingMode.TwoWay);

            this.lvHeading.SetBinding(ListView.ItemsSourceProperty, "HeadingList", BindingMode.Default);
            this.lvHeading.SetBinding(ListView.SelectedItemProperty, "SelectedHeading", BindingMode.TwoWay);
        }

        protected override void OnDisappearing()
        {
            this.lvPreview.RemoveBinding(ListView.ItemsSourceProperty);
            this.lvPreview.RemoveBinding(ListView.SelectedItemProperty);

            this.lvDrawer.RemoveBinding(ListView.SelectedItemProperty);
            this.lvDrawer.RemoveBinding(ListView.ItemsSourceProperty);
            
            this.lvHeading.RemoveBinding(ListView.SelectedItemProperty);
            this.lvHeading.RemoveBinding(ListView.ItemsSourceProperty);

            this.lvNarrative.RemoveBinding(ListView.SelectedItemProperty);
            this.lvNarrative.RemoveBinding(ListView.ItemsSourceProperty);

            base.OnDisappearing();
        }

        void DetailPage_SizeChanged(object sender, EventArgs e)
        {
            // After any OnAppearing, a detail resize switches the list to star sizing for good.
            if (IsPresented || _OnAppearingCalled) 
            {
                _HeightAdjusted = true;
            }

            AdjustHeight();
        }

        void GridSubheadingMenus_SizeChanged(object sender, EventArgs e)
        {
            AdjustHeight();
        }

        void AdjustHeight()
        {
            if (IsPresented)
            {
                _HeightAdjusted = true;
            }

            // Zero or less means the menus grid has no laid-out height yet, so the row is left
            // alone.
            if (this.GridSubheadingMenus.Height > 0)
            {
                // Use the full remaining height on Android and iOS, or once the height has been adjusted;
                // otherwise size the list from the height of the sub-heading menus.
                if (Device.RuntimePlatform == Device.Android || Device.RuntimePlatform == Device.iOS || _HeightAdjusted)
                {
                    RowDefList.Height = new GridLength(1, GridUnitType.Star);
                    
                }
                else
                {
                    // For example, a menus grid 600 high gives the list a fixed row of 500.
                    RowDefList.Height = new GridLength(this.GridSubheadingMenus.Height - 100, GridUnitType.Absolute);
                  
                }
            }
        }

        void MDInspCtrl_IsPresentedChanged(object sender, EventArgs e)
        {
            AdjustHeight();
        }
    }
}
