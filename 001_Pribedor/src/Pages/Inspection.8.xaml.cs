using System;
using System.Linq;
using Pribedor.ViewModels;
using Xamarin.Forms.Xaml;
using Assets.Constants;

using Xamarin.Forms;
using Pribedor.Models;

namespace Pribedor.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class Inspection : MasterDetailPage
	{
		InspectionViewModel viewModel;
		public Inspection ()
		{
			InitializeComponent ();
			BindingContext = viewModel = App.Locator.Inspection;

			listView.ItemTemplate = new DataTemplate (() => {
				var cell = new Pribedor.CustomRenderer.ExtendedViewCell{ SelectedBackgroundColor = Color.FromRgba (51, 137, 199,255) };
				var label = new Label { FontSize = Device.GetNamedSize (NamedSize.Medium, typeof(Label)), TextColor = Color.LightGray, Margin = new Thickness (10, 10, 10, 10) };
				label.SetBinding (Label.TextProperty, "Name");

				var sl = new StackLayout { Orientation = StackOrientation.Vertical };
				sl.Children.Add (label);

				cell.View = sl;
				return cell;
			});

			listView.SetBinding (ListView.ItemsSourceProperty, "InspectionDetails");
			listView.SetBinding (ListView.SelectedItemProperty, "Selected");

			listView1.ItemTemplate = new DataTemplate (() => 
			{
				var label = new Label {FontAttributes = Xamarin.Forms.FontAttributes.Bold, FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)) };
				label.SetBinding(Label.TextProperty, "Name");
				label.TextColor = Color.Black;
				label.Margin = new Thickness(5,5,5,5);
				label.VerticalOptions = LayoutOptions.Center;

				var grid = new Grid ();
				grid.Children.Add (label);
				var cell = new ViewCell
				{
					View = grid
				};
				return cell;
			});


			listView1.SetBinding (ListView.ItemsSourceProperty, "InspectionDetailGroup");
			listView1.SetBinding (ListView.SelectedItemProperty, "LastTappedHistory" );
			listView1.SetBinding (ListView.RefreshCommandProperty, "GetInspectionGroupsCommand");

			IsPresentedChanged+=AsyncIsPresentedChange ;
		}

		protected async virtual void AsyncIsPresentedChange(object sender ,EventArgs e)
		{
			if (this.IsPresented) 
			{
				if (viewModel.IsBusy) {
					this.IsPresented = false;
					return;
				}
				viewModel.IsBusy = true;
				var groups = viewModel.Details;
				this.listView.ItemsSource = groups;


				await viewModel.GetInspectionHistoryGroups();

				if (!CurrentAppUser.CurrentAppUserRole.Is<InspectorUser>()) {
					var items = viewModel.Details.Items;
					viewModel.Details.Clear ();
					foreach (var item in items) {
						var gList = viewModel.AccessibleInspectionDetails (item);
						if (gList.Count > 0) {
							viewModel.Details.Add (new InspectionDetailGroup (item.Name, gList));
						}
					}
				}
				else {
					var items = viewModel.Details.Items;
					viewModel.Details.Clear ();
					foreach (var item in items) {
						var gList = item.Where (t => !t.IsInspectorLocked).ToList();   // Inspector can Only Update Unlocked Photos, second level check
						if (gList.Count > 0) {
							viewModel.Details.Add (new InspectionDetailGroup (item.Name, gList));
						}
					}
				}

				viewModel.IsBusy=false;
			}else{
				if (viewModel.IsBusy) {
					this.IsPresented=true;
					return; 
				}
			}
		}
	}
}
