/*
 * View model for a form that adds a user-written narrative, with its abbreviation, as a new
 * checked menu item under the currently selected subheading. An "Init" message seeds the form with
 * a default narrative and clears the abbreviation. OKCommand checks the input and builds the item,
 * taking its id from the stored config counter. It adds the item to the shared app state and
 * inserts it in the database, then advances and saves the counter. Finally it navigates back and
 * sends "MenuAdded" to the TapToEdit view model.
 */
using System;
using GalaSoft.MvvmLight.Command;
using System.Windows.Input;
using System.Threading.Tasks;
using Pribedor.InspectionModels;
using Xamarin.Forms;
using Pribedor.Globals;
using System.Collections.Generic;
using PCLStorage;
using Pribedor.Models;
using SQLite;
using Plugin.Media;
using Plugin.Media.Abstractions;
using System.Linq;
using Plugin.Permissions.Abstractions;
using Plugin.Permissions;
using Plugin.DeviceInfo;

namespace Pribedor.ViewModels
{
	public class AddNarrativeViewModel : BaseViewModelBase
	{
		bool _busy = false;
		string _abbreviation = string.Empty;
		string _narrative = string.Empty;

		public AddNarrativeViewModel(INavigationService navigationService)
		{
			_navigationService = navigationService;
			// There is no source filter, so an "Init" message from any AddNarrativeViewModel
			// sender resets this form: Narrative becomes the sent text and Abbreviation is
			// cleared.
			MessagingCenter.Subscribe<AddNarrativeViewModel, string>(this, "Init", (sender, defaultNarrative) =>
			{
				this.Narrative = defaultNarrative;
				this.Abbreviation = string.Empty;
			});
		}

		public bool Busy
		{
			get
			{
				return _busy;
			}
			set
			{
				_busy = value;
				RaisePropertyChanged("Busy");
			}
		}

        public AppStateModel State
        {
            get
            {
                return Globals.Globals.State;
            }
        }

		public string Abbreviation
		{
			get
			{
				return _abbreviation;
			}
			set
			{
				_abbreviation = value;
				RaisePropertyChanged("Abbreviation");
			}
		}

		public string Narrative
		{
			get
			{
				return _narrative;
			}
			set
			{
				_narrative = value;
				RaisePropertyChanged("Narrative");
			}
		}

		public ICommand OKCommand
		{
			get
			{
				return new RelayCommand(async () =>
				{
					// A second tap while a save is running returns at once; the finally block
					// clears Busy on every exit, including the validation returns below.
					if (Busy)
					{
						return;
					}
					Busy = true;
					//ugly, but shows busy UI
					await Task.Delay(500);
					try
					{
						if (String.IsNullOrEmpty(Narrative))
						{
							await _navigationService.Alert("Error", "You must specify narrative text to add", "OK");
							return;
						}
						if (String.IsNullOrEmpty(Abbreviation))
						{
							await _navigationService.Alert("Error", "You must specify the abbreviation to add", "OK");
							return;
						}
						// Abbreviations longer than 15 characters are rejected before anything is
						// written, so a 16-character name only produces an alert.
						if (Abbreviation.Length > 15)
						{
							await _navigationService.Alert("Error", "Abbreviation can only be up to 15 characters", "OK");
							return;
						}

						using (PribedorDbContextAsync db = new PribedorDbContextAsync())
						{
							await db.Open();

							InspectionConfig config = await Globals.Globals.GetConfig();
                            int index = 0;
                            // The new item goes one past the last item's Index: if the last item
                            // has Index 7, the new one gets 8; an empty list starts at 0.
                            if (State.MenuItems.Count != 0)
                            {
                                index = State.MenuItems.Last().Index + 1;
                            }
							// MenuItemModelID is taken from config.dbIndex, and the counter is
							// advanced only after the insert below succeeds.
							MenuItemModel menuItem = new MenuItemModel
							{
								PribedorInspectionFileID = State.SelectedSubheading.PribedorInspectionFileID,
								SubheadingModelID = State.SelectedSubheading.SubheadingModelID,
								Checked = true,
                                Index = index,
								MenuItemModelID = config.dbIndex,
								Name = Abbreviation,
								Text = Narrative,
								Visible = true
							};

							State.MenuItems.Add(menuItem);

							// This replaces State.MenuItems with a new list holding the same
							// items, so the property's setter runs with a new instance instead of
							// the old list only being changed in place.
							State.MenuItems = new List<MenuItemModel>(State.MenuItems);

							await db.InsertAsync(menuItem);
							// When the advanced counter reaches Int64.MaxValue it is reset to 0,
							// and the updated config row is then written back.
							config.dbIndex++;
							if (config.dbIndex == Int64.MaxValue)
							{
								config.dbIndex = 0;
							}
							await db.UpdateAsync(config);
						}

						// Navigation and the "MenuAdded" message happen only after the database
						// work completes without throwing.
						_navigationService.GoBack();
						MessagingCenter.Send<TapToEditViewModel>(App.Locator.TapToEdit, "MenuAdded");
					}
					catch (Exception ex)
					{
						// Any exception from the database or state updates is shown as an alert;
						// the form stays open.
						await _navigationService.Alert("Error", ex.Message, "OK");
					}
					finally
					{
						Busy = false;
					}
				});
			}
		}

		public override ICommand GoBackCommand
		{
			get
			{
				return new RelayCommand(() =>
				{
                    this.CloseModal(true);
				});
			}
		}
	}
}
