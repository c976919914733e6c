/*
 * Tap to edit: the selected subheading's narrative choices, which toggle through the inspection
 * page's own command, and its free text. Saving keeps the free text as the subheading's narrative
 * and rebuilds the combined narrative from both.
 */
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using GalaSoft.MvvmLight.Command;
using Pribedor.Controllers;
using Pribedor.InspectionModels;
using Pribedor.Models;
using Xamarin.Forms;

namespace Pribedor.ViewModels
{
	public class TapToEditViewModel : BaseViewModelBase
	{
		public const string Placeholder = "[___]";

		public TapToEditViewModel(INavigationService navigationService)
		{
			_navigationService = navigationService;
			MessagingCenter.Subscribe<TapToEditViewModel>(this, "Init", sender =>
			{
				Narrative = State.SelectedSubheading.Narrative;
				ShowPlaceholder();
			});
			MessagingCenter.Subscribe<TapToEditViewModel>(this, "MenuAdded", sender =>
			{
				// The free text that the new choice was made from leaves the editor, or it would be said twice.
				if (Narrative == State.MenuItems.Last().Text)
					Narrative = string.Empty;
				ShowPlaceholder();
			});
		}

		public AppStateModel State => Globals.Globals.State;

		private string _narrative = string.Empty;
		public string Narrative
		{
			get { return _narrative; }
			set
			{
				_narrative = value;
				RaisePropertyChanged("Narrative");
			}
		}

		public MenuItemModel SelectedNarrativeComponent
		{
			get { return null; }
			set
			{
				if (value != null)
					App.Locator.Inspection.MenuClickedCommand.Execute(value);
				RaisePropertyChanged("SelectedNarrativeComponent");
			}
		}

		public ICommand AddNarrativeCommand => new RelayCommand(() =>
		{
			NavigateToModel(ViewModelLocator.AppPages.AddNarrative);
			MessagingCenter.Send(App.Locator.AddNarrative, "Init", Narrative);
		});

		public ICommand SaveCommand => new RelayCommand(async () =>
		{
			await Save();
			CloseModal(true);
		});

		public async Task Save()
		{
			var subheading = State.SelectedSubheading;
			subheading.Narrative = Narrative;
			subheading.VerboseCombinedNarrative = MenuText.BuildReportText(subheading, State.MenuItems, State.Doc.Properties, true, Narrative);
			subheading.Changed = true;
			using (var db = new PribedorDbContextAsync())
			{
				await db.Open();
				await db.UpdateAsync(subheading);
			}
		}

		/// <summary>
		/// A [___] left in the free text is selected in the editor, so that typing fills it in.
		/// </summary>
		private void ShowPlaceholder()
		{
			if (!string.IsNullOrEmpty(Narrative) && Narrative.Contains(Placeholder))
				_navigationService.SendMessageToView("InitPlaceholder");
		}
	}
}
