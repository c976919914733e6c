/*
 * The templates that InitializeComponent puts into the detail page's resources, each built by one
 * of the cell makers of the other parts, and the two cells of the drawer and the heading list.
 */
using Pribedor.CustomRenderer;
using Pribedor.ViewModels;
using Xamarin.Forms;

namespace Pribedor.Pages
{
	public partial class Inspection : MasterDetailPage
	{
		DataTemplate FormTemplate => new DataTemplate(CreateFormCell);
		DataTemplate HeadingTemplate => new DataTemplate(CreateGroupHeaderCell);
		DataTemplate TextTemplate => new DataTemplate(CreateItemCell);
		DataTemplate SubheadingTemplate => CreateSubheadingTemplate();
		DataTemplate SubheadingTemplateRatings => new DataTemplate(new SubheadingCellTemplate { parentValues = new object[] { this } }.LoadDataTemplate);
		DataTemplate SectionTemplate => new DataTemplate(CreateHeaderCell);
		DataTemplate NarrativeSelectedTemplate => new DataTemplate(CreateNarrativeItemCell);
		DataTemplate NarrativeWithChildrenTemplate => new DataTemplate(new NarrativeWithChildrenCellTemplate { parentValues = new object[] { this } }.LoadDataTemplate);

		private sealed partial class SubheadingCellTemplate
		{
			internal object[] parentValues;
		}

		private sealed partial class NarrativeWithChildrenCellTemplate
		{
			internal object[] parentValues;
		}
	}

	/// <summary>
	/// A drawer entry: its Name; choosing one closes the drawer on a phone, where it covers the page.
	/// </summary>
	public class CustomCell : ExtendedViewCell
	{
		public CustomCell(MasterDetailPage page, ContentPage drawerPage, ContentPage detailPage)
		{
			SelectedBackgroundColor = Color.Black;
			var label = new Label { TextColor = Color.White, Margin = new Thickness(10) };
			label.SetBinding(Label.TextProperty, "Name");
			View = label;
			Tapped += (sender, e) =>
			{
				if (Device.Idiom == TargetIdiom.Phone)
					page.IsPresented = false;
			};
		}
	}

	/// <summary>
	/// A heading in the heading list: its Name; choosing one hides the list.
	/// </summary>
	public class HeadingCell : ExtendedViewCell
	{
		public HeadingCell(MasterDetailPage page, ContentPage detailPage, ListView headingList, Grid headingListBackground)
		{
			SelectedBackgroundColor = Color.FromHex("#3389C7");
			var label = new Label { TextColor = Color.Black, Margin = new Thickness(5) };
			label.SetBinding(Label.TextProperty, "Name");
			View = label;
			Tapped += (sender, e) => ((InspectionViewModel)page.BindingContext).HeadingListVisible = false;
		}
	}
}
