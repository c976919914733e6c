/*
 * Holds the shared UI state for the open inspection: the file and document, the current form,
 * heading and subheading with their lists, the rating column names and visibility flags, the
 * navigation mode and the menu items. Selecting a non-null form, heading or subheading copies its
 * Index into SaveState, so SaveState follows the last real selection at each level. Setters raise
 * PropertyChanged so bound pages refresh. RatingsVisible and RatingPreviewWidth are recomputed on
 * each read.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using Pribedor.InspectionModels;
using Pribedor.ViewModels;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.Forms;
using static Pribedor.ViewModels.ViewModelLocator;

namespace Pribedor.Models
{
    public class AppStateModel : ModelBase
    {
        /// <summary>
        /// SaveState starts as a fresh SaveStateModel with its indexes at zero; its setter raises
        /// no notification.
        /// </summary>
        private SaveStateModel _saveState = new SaveStateModel();

        public SaveStateModel SaveState { get => _saveState; set => _saveState = value; }

        /// <summary>
        /// Normal is the starting mode.
        /// </summary>
        public enum enumNavigationMode { Normal, Bookmarks, InspectedItems, NonInspected }
        private enumNavigationMode _NavigationMode = enumNavigationMode.Normal;
        public enumNavigationMode NavigationMode { get => _NavigationMode;
            set
            {
                _NavigationMode = value;
                RaisePropertyChanged("NavigationMode");
            }
        }
        private FormModel _SelectedForm;
        public FormModel SelectedForm
        {
            get
            {
                return _SelectedForm;
            }
            set
            {
                // Selecting null clears SelectedForm but leaves SaveState.Form at the previous
                // form's Index.
                if(value!=null)
                {
                    SaveState.Form = value.Index;
                }
                _SelectedForm = value;
                RaisePropertyChanged("SelectedForm");
            }
        }

        private PribedorInspectionFile _InspectionFile;
        public PribedorInspectionFile InspectionFile
        {
            get
            {
                return _InspectionFile;
            }
            set
            {
                _InspectionFile = value;
                RaisePropertyChanged("InspectionFile");
            }
        }

        private DocModel _Doc;
        public DocModel Doc
        {
            get
            {
                return _Doc;
            }
            set
            {
                _Doc = value;
                RaisePropertyChanged("Doc");
            }
        }

        /// <summary>
        /// True when any of the five flags is set; for example, only Rating3Visible being true
        /// still gives true.
        /// </summary>
        public bool RatingsVisible
        {
            get
            {
                return Rating1Visible || Rating2Visible || Rating3Visible || Rating4Visible || Rating5Visible;
            }
        }

        private bool _Rating1Visible = false;
        public bool Rating1Visible
        {
            get
            {
                return _Rating1Visible;
            }
            set
            {
                _Rating1Visible = value;
                RaisePropertyChanged("Rating1Visible");
            }
        }

        private bool _Rating2Visible = false;
        public bool Rating2Visible
        {
            get
            {
                return _Rating2Visible;
            }
            set
            {
                _Rating2Visible = value;
                RaisePropertyChanged("Rating2Visible");
            }
        }

        private bool _Rating3Visible = false;
        public bool Rating3Visible
        {
            get
            {
                return _Rating3Visible;
            }
            set
            {
                _Rating3Visible = value;
                RaisePropertyChanged("Rating3Visible");
            }
        }

        private bool _Rating4Visible = false;
        public bool Rating4Visible
        {
            get
            {
                return _Rating4Visible;
            }
            set
            {
                _Rating4Visible = value;
                RaisePropertyChanged("Rating4Visible");
            }
        }

        private bool _Rating5Visible = false;
        public bool Rating5Visible
        {
            get
            {
                return _Rating5Visible;
            }
            set
            {
                _Rating5Visible = value;
                RaisePropertyChanged("Rating5Visible");
            }
        }

        private string _Rating1Name = "";
        public string Rating1Name
        {
            get
            {
                return _Rating1Name;
            }
            set
            {
                _Rating1Name = value;
                RaisePropertyChanged("Rating1Name");
            }
        }

        private string _Rating2Name = "";
        public string Rating2Name
        {
            get
            {
                return _Rating2Name;
            }
            set
            {
                _Rating2Name = value;
                RaisePropertyChanged("Rating2Name");
            }
        }
        private string _Rating3Name = "";
        public string Rating3Name
        {
            get
            {
                return _Rating3Name;
            }
            set
            {
                _Rating3Name = value;
                RaisePropertyChanged("Rating3Name");
            }
        }
        private string _Rating4Name = "";
        public string Rating4Name
        {
            get
            {
                return _Rating4Name;
            }
            set
            {
                _Rating4Name = value;
                RaisePropertyChanged("Rating4Name");
            }
        }
        private string _Rating5Name = "";
        public string Rating5Name
        {
            get
            {
                return _Rating5Name;
            }
            set
            {
                _Rating5Name = value;
                RaisePropertyChanged("Rating5Name");
            }
        }


        /// <summary>
        /// Allows 40 per rating, so a RatingCount of 3 gives 120. Reading it requires Doc and
        /// Doc.Properties to be set; otherwise it throws a NullReferenceException.
        /// </summary>
        public int RatingPreviewWidth
        {
            get
            {
                return Doc.Properties.RatingCount * 40;
            }
        }

        private List<HeadingModel> _headings= new List<HeadingModel>();
        public List<HeadingModel> Headings
        {
            get
            {
                return _headings;
            }
            set
            {
                _headings = value;
                RaisePropertyChanged("Headings");
            }
        }

        private HeadingModel _SelectedHeading;
        public HeadingModel SelectedHeading
        {
            get
            {
                return _SelectedHeading;
            }
            set
            {
                _SelectedHeading = value;
                // A null heading clears the selection without changing SaveState.Heading.
                if (_SelectedHeading != null)
                {
                    SaveState.Heading = _SelectedHeading.Index;
                }
                RaisePropertyChanged("SelectedHeading");
            }
        }

        private List<SubheadingModel> _subheadings = new List<SubheadingModel>();
        public List<SubheadingModel> Subheadings
        {
            get
            {
                return _subheadings;
            }
            set
            {
                _subheadings = value;
                RaisePropertyChanged("Subheadings");
            }
        }

        private SubheadingModel _SelectedSubheading;
        public SubheadingModel SelectedSubheading
        {
            get
            {
                return _SelectedSubheading;
            }
            set
            {
                // Assigning the subheading that is already selected does nothing and raises no
                // event. Assigning null while nothing is selected still passes this test and
                // raises SelectedSubheading.
                if(_SelectedSubheading==null || (_SelectedSubheading != value) )
                {
                    if (value != null)
                    {
                        SaveState.Subheading = value.Index;
                    }
                    // Moves the IsSelected flag from the old subheading to the new one, so of the
                    // subheadings chosen through this property, only the current one stays
                    // flagged.
                    if(_SelectedSubheading!=null)
                    {
                        _SelectedSubheading.IsSelected = false;
                    }
                    _SelectedSubheading = value;
                    if (_SelectedSubheading != null)
                    {
                        _SelectedSubheading.IsSelected = true;
                    }
                    RaisePropertyChanged("SelectedSubheading");
                }

            }
        }
        private List<MenuItemModel> _menuItems = new List<MenuItemModel>();
        public List<MenuItemModel> MenuItems {
            get => _menuItems; set
            {
                _menuItems = value;
                // Rebuilds MenuItemsObservable from the new list, keeping only items whose Visible
                // is true, in their original order; five items with two hidden give a collection
                // of three. The collection is a snapshot, so later changes to Visible show only
                // after MenuItems is assigned again. A null list makes the query throw
                // ArgumentNullException.
                MenuItemsObservable = new ObservableCollection<MenuItemModel>(from n in value
                                                                              where n.Visible
                                                                              select n);
                RaisePropertyChanged("MenuItems");
            }
        }

        private ObservableCollection<MenuItemModel> _menuItemsObservable = new ObservableCollection<MenuItemModel>();
        public ObservableCollection<MenuItemModel> MenuItemsObservable { get => _menuItemsObservable; set
            {
                _menuItemsObservable = value;
                RaisePropertyChanged("MenuItemsObservable");
            }
        }
    }
}
