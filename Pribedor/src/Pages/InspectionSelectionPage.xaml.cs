/*
 * Shows the inspection list from App.Locator's InspectionSelection view model, binding the list
 * each time the page appears, unbinding it when the page disappears, and routing the back button
 * to the view model's GoBackCommand.
 */
using Pribedor.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Pribedor.Pages {
    public partial class InspectionSelectionPage : ContentPage 
    {
        public InspectionSelectionPage()
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
            this.BindingContext = App.Locator.InspectionSelection;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            lvInspections.SetBinding(ListView.ItemsSourceProperty, "InspectionGroups");
            lvInspections.SetBinding(ListView.RefreshCommandProperty, "RefreshCommand");
            lvInspections.SetBinding(ListView.IsRefreshingProperty, "IsRefreshing");
            // TwoWay lets a tap on a row write SelectedInspection back to the view model.
            lvInspections.SetBinding(ListView.SelectedItemProperty, "SelectedInspection", BindingMode.TwoWay);
        }

        protected override void OnDisappearing()
        {
            // Removing the bindings stops the view model's changes from reaching the list while
            // the page is hidden.
            lvInspections.RemoveBinding(ListView.ItemsSourceProperty);
            lvInspections.RemoveBinding(ListView.RefreshCommandProperty);
            lvInspections.RemoveBinding(ListView.IsRefreshingProperty);
            lvInspections.RemoveBinding(ListView.SelectedItemProperty);
            base.OnDisappearing();
        }

        protected override bool OnBackButtonPressed() // Inspection Select List Page backbutton
        {
            (this.BindingContext as BaseViewModelBase).GoBackCommand.Execute(null);
            // Returning true stops the default back navigation and leaves it to the command.
            return true;
        }
    }
}
