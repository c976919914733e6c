/*
 * Runs the inspection screen. The user walks a document's forms, headings and subheadings, ticks
 * narrative menu items and ratings, attaches photos and bookmarks rows. The user can also copy
 * headings or subheadings and open read-only preview, summary and bookmark lists. Selection lives
 * in the shared Globals.State, and a navigation step runs LoadHeadings, then LoadSubheadings, then
 * SetMenuItems, each picking the first item, the last one or one matched by ID. Many actions
 * cancel and replace Globals.DrawCancelToken first, so an older load chain stops once a newer one
 * starts. Preview lists are built under their own previewCancelToken and are published only if
 * that build was not cancelled. Edits go straight to the database through short-lived
 * PribedorDbContextAsync instances.
 */
using Pribedor.Controllers;
using Pribedor.Globals;
using Pribedor.InspectionModels;
using Pribedor.Models;
using Pribedor.Utils;
using GalaSoft.MvvmLight.Command;
using Plugin.Vibrate;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using Pribedor.Interfaces;
using static Pribedor.Utils.ParseInspection;

namespace Pribedor.ViewModels {
    /// <summary>
    /// Each command getter builds a new RelayCommand on every read, so all instances of one command
    /// share only this object's fields, such as the busy flags.
    /// </summary>
    public class InspectionViewModel : BaseViewModelBase {
        private string _title = "Inspection";
        private bool _busy;

        /// <summary>
        /// Pairs a drawer label with the mode it selects. The NavMode setter compares these items
        /// by reference, so always take them from NavModeSource.
        /// </summary>
        public class NavModeItem {
            public string Name { get; set; }
            public eNavMode Value { get; set; }
        }

        /// <summary>
        /// Preview, NotInspected, Bookmarks and Summary all fill the same PreviewItems list.
        /// Settings only opens another page and falls back to Inspection at once.
        /// </summary>
        public enum eNavMode {
            Inspection = 0,
            CoverImage = 1,
            Preview = 2,
            Bookmarks = 3,
            Summary = 4,
            NotInspected = 5,
            Settings = 6
        }

        private NavModeItem _navMode;
        /// <summary>
        /// Drawer entries, built once in the constructor with Inspection first.
        /// </summary>
        private List<NavModeItem> _navModeSource;



        /// <summary>
        /// _navigationService is stored before NavMode is assigned, because the NavMode setter uses
        /// it to close the drawer on phones. Since _navMode starts null, the first assignment
        /// always runs the setter's work; for Inspection that only replaces PreviewItems with an
        /// empty list. NavModeSource can be set afterwards because the setter never reads it.
        /// </summary>
        public InspectionViewModel(INavigationService navigationService) {
            _navigationService = navigationService;

            List<NavModeItem> navSource = new List<NavModeItem>();
            navSource.Add(new NavModeItem { Value = eNavMode.Inspection, Name = "Inspection" });
            navSource.Add(new NavModeItem { Value = eNavMode.CoverImage, Name = "Cover Photo" });
            navSource.Add(new NavModeItem { Value = eNavMode.Preview, Name = "Preview" });
            navSource.Add(new NavModeItem { Value = eNavMode.Bookmarks, Name = "Bookmarks" });
            navSource.Add(new NavModeItem { Value = eNavMode.Summary, Name = "Summary" });
            navSource.Add(new NavModeItem { Value = eNavMode.NotInspected, Name = "Not Inspected" });
            navSource.Add(new NavModeItem { Value = eNavMode.Settings, Name = "Settings" });

            NavMode = navSource[0];
            NavModeSource = navSource;
        }

        /// <summary>
        /// Gives a 20 ms buzz when the VibrationOnTap setting is on. iOS is excluded by platform
        /// name, so nothing vibrates there whatever the setting says.
        /// </summary>
        void VibrateShort() {
            if( Xamarin.Forms.Device.RuntimePlatform!="iOS" && Globals.Globals.Settings.AppSettingsInfo.VibrationOnTap )
                CrossVibrate.Current.Vibration(TimeSpan.FromMilliseconds(20));
        }



        /// <summary>
        /// Returns the application-wide state object itself. Form, heading, subheading and menu
        /// selections written through it are the same ones every other reader of Globals.State
        /// sees.
        /// </summary>
        public Models.AppStateModel State {
            get { return Globals.Globals.State; }
        }

        public string Title {
            get { return _title; }
            set {
                _title = value;
                RaisePropertyChanged("Title");
            }
        }

        public bool Busy {
            get { return _busy; }
            set {
                _busy = value;
                RaisePropertyChanged("Busy");
            }
        }

        /// <summary>
        /// The three visibility flags are derived from NavMode, and the NavMode setter raises their
        /// change notices by name. A new flag must be added there as well.
        /// </summary>
        public bool IsInspectionVisible {
            get { return NavMode.Value == eNavMode.Inspection; }
        }

        public bool IsCoverImageVisible {
            get { return NavMode.Value == eNavMode.CoverImage; }
        }

        /// <summary>
        /// Four modes share one preview list; what it holds depends on which builder NavMode last
        /// started.
        /// </summary>
        public bool IsPreviewVisible {
            get { return NavMode.Value == eNavMode.Preview || NavMode.Value == eNavMode.NotInspected || NavMode.Value == eNavMode.Bookmarks || NavMode.Value == eNavMode.Summary; }
        }

        /// <summary>
        /// Runs only when a different item is set, compared by reference. On phones the drawer
        /// closes, then the field is stored and the visibility notices are raised, and after that
        /// comes the mode's side effect. Preview and NotInspected restart the form preview,
        /// Bookmarks and Summary start their own builds, and Inspection and CoverImage empty
        /// PreviewItems. Settings opens the settings page, then calls SetNavMode(Inspection), which
        /// re-enters this setter, so Settings never stays the current mode.
        /// </summary>
        public NavModeItem NavMode {
            get { return _navMode; }
            set {
                if (value != _navMode) {

                    if (Device.Idiom == TargetIdiom.Phone)
                        _navigationService.CloseDrawer();

                    _navMode = value;
                    RaisePropertyChanged("NavMode");
                    RaisePropertyChanged("IsInspectionVisible");
                    RaisePropertyChanged("IsCoverImageVisible");
                    RaisePropertyChanged("IsPreviewVisible");

                    // Clearing the form here means that a later PreviewInspection falls back to
                    // the document's first form.
                    if (_navMode.Value == eNavMode.CoverImage)
                        State.SelectedForm = null;

                    if (_navMode.Value == eNavMode.Preview || _navMode.Value == eNavMode.NotInspected) {
                        PreviewInspectionBegin();
                    }
                    else if (_navMode.Value == eNavMode.Bookmarks) {
                        PreviewBookmarksBegin();
                    }
                    else if (_navMode.Value == eNavMode.Summary) {
                        PreviewSummaryBegin();
                    }
                    else if (_navMode.Value == eNavMode.Settings) {
                        _navigationService.NavigateTo(ViewModelLocator.AppPages.Settings);
                        SetNavMode(eNavMode.Inspection);
                    }
                    else {
                        PreviewItems = new ObservableCollection<IInspectionComponent>();
                    }
                }
            }
        }

        /// <summary>
        /// Looks up the shared item for the mode so that the setter's reference check and the
        /// drawer's selected item stay in step. A mode missing from NavModeSource yields null.
        /// </summary>
        public void SetNavMode( eNavMode mode ) {
            NavMode = (from n in NavModeSource where n.Value == mode select n).FirstOrDefault();
        }

        public List<NavModeItem> NavModeSource {
            get { return _navModeSource; }
            set {
                _navModeSource = value;
                RaisePropertyChanged("NavModeSource");
            }
        }


        /// <summary>
        /// Switches the inspection to another form. From Bookmarks, CoverImage or Summary it first
        /// drops back to Inspection. Preview and NotInspected stay as they are and rebuild for the
        /// new form at the end. OperationCanceledException from a superseded load is swallowed; any
        /// other error shows a Select Form alert.
        /// </summary>
        public ICommand SelectFormCommand {
            get {
                return new RelayCommand<FormModel>( async (FormModel form) => {
                    try {
                        if (NavMode.Value == eNavMode.Bookmarks || NavMode.Value == eNavMode.CoverImage || NavMode.Value == eNavMode.Summary)
                            SetNavMode(eNavMode.Inspection);

                        // The token is cancelled and replaced before the form changes, so an
                        // earlier heading or subheading load still running sees the cancellation
                        // and stops before it writes State.
                        Globals.Globals.DrawCancelToken.Cancel();
                        Globals.Globals.DrawCancelToken = new CancellationTokenSource();
                        State.SelectedForm = form;

                        await LoadHeadings(Globals.Globals.DrawCancelToken.Token);
                        // The Form notice is raised only if no later action cancelled this
                        // selection while headings loaded.
                        if (!Globals.Globals.DrawCancelToken.Token.IsCancellationRequested)
                            RaisePropertyChanged("Form");

                        // A preview of the old form would be stale, so Preview and NotInspected
                        // rebuild for the newly selected form.
                        if (NavMode.Value == eNavMode.Preview || NavMode.Value == eNavMode.NotInspected) {
                            PreviewInspectionBegin();
                        }
                    }
                    catch (OperationCanceledException e) { }
                    catch (Exception ex) {
                        await _navigationService.Alert("Select Form", ex.Message, "OK");
                    }
                });
            }
        }

        /// <summary>
        /// Loads the selected form's headings and picks one. A moveTo heading with the same
        /// HeadingModelID wins, or the first heading if moveTo is not found; otherwise the last
        /// heading when moveToLast is set, otherwise the first. State.Headings is assigned after
        /// the selection, then LoadSubheadings continues with the same moveToLast, so stepping
        /// backward lands on the last subheading of the last heading. Cancellation is rethrown to
        /// the caller; any other error shows an alert and ends the chain.
        /// </summary>
        private async Task LoadHeadings( CancellationToken cancelToken, bool moveToLast=false, HeadingModel moveTo=null ) {
            try {
                var headings = await Globals.Globals.LoadHeadings(State.SelectedForm);

                // Checked after the await: if another action cancelled this token meanwhile, the
                // selection and lists are left untouched.
                cancelToken.ThrowIfCancellationRequested();
                if (headings.Count > 0) {
                    if (moveTo == null) {
                        if (moveToLast == false)
                            State.SelectedHeading = headings[0];
                        else
                            State.SelectedHeading = headings[headings.Count - 1];
                    }
                    else {
                        var list = from n in headings where n.HeadingModelID == moveTo.HeadingModelID select n;
                        if (list.Count() > 0)
                            State.SelectedHeading = list.FirstOrDefault();
                        else
                            State.SelectedHeading = headings[0];
                    }
                }
                else {
                    // An empty form gets a blank HeadingModel, so State.SelectedHeading is never
                    // null here; LoadSubheadings then loads subheadings for that blank heading.
                    State.SelectedHeading = new HeadingModel();
                }
                State.Headings = headings;
                await LoadSubheadings(Globals.Globals.DrawCancelToken.Token, moveToLast);
            }
            catch (OperationCanceledException Ex) {
                throw Ex;
            }
            catch (Exception e) {
                await _navigationService.Alert("Load Headings", e.Message, "OK");
            }
        }

        /// <summary>
        /// Loads the selected heading's subheadings and the menu items of the one it picks, using
        /// the same first, last or matching-ID rules as LoadHeadings. The token is checked before
        /// and after loading and again before anything is published, so a superseded call leaves
        /// State unchanged. State.Subheadings is replaced first; 50 ms later the selection is set
        /// and then the menu items. An empty heading gets a blank SubheadingModel and an empty
        /// menu.
        /// </summary>
        private async Task LoadSubheadings( CancellationToken cancelToken, bool moveToLast=false, SubheadingModel moveTo=null ) {
            // Records which branch was last reached: 0 before any branch, 1 first, 2 last, 3
            // matched moveTo, 4 moveTo fallback to the first, 5 loading menu items. It appears
            // only in the analytics event below, which is the only report of non-cancel errors
            // here; the user sees nothing.
            int area = 0;
            try {
                cancelToken.ThrowIfCancellationRequested();
                List<SubheadingModel> subheadings = await Globals.Globals.LoadSubheadings(State.SelectedHeading);
                List<MenuItemModel> menus = new List<MenuItemModel>();

                cancelToken.ThrowIfCancellationRequested();

                SubheadingModel selected;

                if (subheadings.Count > 0) {
                    if (moveTo == null) {
                        if (moveToLast == false) {
                            area = 1;
                            selected = subheadings[0];
                        }
                        else {
                            area = 2;
                            selected = subheadings[subheadings.Count - 1];
                        }
                    }
                    else {
                        var list = from n in subheadings where n.SubheadingModelID == moveTo.SubheadingModelID select n;
                        if (list.Count() > 0) {
                            area = 3;
                            selected = list.FirstOrDefault();
                        }
                        else {
                            area = 4;
                            selected = subheadings[0];
                        }
                    }

                    area = 5;
                    menus = await Globals.Globals.LoadMenuItems(selected.SubheadingModelID);
                }
                else {
                    selected = new SubheadingModel();
                    menus = new List<MenuItemModel>();
                }

                cancelToken.ThrowIfCancellationRequested();
                State.Subheadings = subheadings;
                await Task.Delay(50);
                State.SelectedSubheading = selected;
                SetMenuItems(menus);

            }
            catch (OperationCanceledException Ex) {
                throw Ex;
            }
            catch (Exception e) {
                Analytics.TrackEvent("Load Subheadings: " + area.ToString() + " " + e.Message);
            }
        }

        /// <summary>
        /// Hides the heading picker without changing any selection.
        /// </summary>
        public ICommand CloseHeadingListCommand {
            get { return new RelayCommand(() => {
                HeadingListVisible = false;
            }); }
        }

        /// <summary>
        /// While this is true, a change to SelectedHeading counts as the user's pick, unless
        /// HeadingListCommand is still opening the picker.
        /// </summary>
        private bool _headingListVisible;
        public bool HeadingListVisible {
            get { return _headingListVisible; }
            set {
                _headingListVisible = value;
                RaisePropertyChanged("HeadingListVisible");
            }
        }

        /// <summary>
        /// Items of the heading picker. It is filled from State.Headings when the picker opens and
        /// emptied after a pick.
        /// </summary>
        private List<HeadingModel> _headingList = new List<HeadingModel>();
        public List<HeadingModel> HeadingList {
            get { return _headingList; }
            set {
                _headingList = value;
                RaisePropertyChanged("HeadingList");
            }
        }

        private HeadingModel _selectedHeading;
        /// <summary>
        /// Bound to the heading picker's selected item, and every change cancels and replaces the
        /// global draw token. A non-null value counts as a pick when the picker is open and not
        /// being opened: the picker closes, State.SelectedHeading takes the value and this property
        /// is set back to null. The nested null assignment skips the pick branch but replaces the
        /// token once more, which is why the background load reads the token only afterwards.
        /// Errors in the setter appear as an alert raised from a background task.
        /// </summary>
        public HeadingModel SelectedHeading {
            get { return _selectedHeading; }
            set {
                try {

                    if (_selectedHeading != value) {
                        Globals.Globals.DrawCancelToken.Cancel();
                        Globals.Globals.DrawCancelToken = new CancellationTokenSource();

                        _selectedHeading = value;
                        RaisePropertyChanged("SelectedHeading");

                        if (value != null && HeadingListVisible == true && _headingListBusy == false) {
                            HeadingListVisible = false;
                            State.SelectedHeading = value;
                            // Resetting to null lets the picker accept the same heading again the
                            // next time it opens.
                            SelectedHeading = null;

                            HeadingList = new List<HeadingModel>();
                            // Runs on the thread pool and is not awaited, so the setter returns at
                            // once, and every error in the load is ignored.
                            Task.Run(async () => {
                                try {
                                    await LoadSubheadings(Globals.Globals.DrawCancelToken.Token);
                                    // The Heading notice is raised only if no newer action
                                    // cancelled this load.
                                    if (!Globals.Globals.DrawCancelToken.Token.IsCancellationRequested)
                                        RaisePropertyChanged("Heading");
                                }
                                catch (OperationCanceledException Ex) { 
                                    // DO NOTHING
                                }
                                catch (Exception Ex) {
                                    // DO NOTHING
                                }
                            });
                        }
                    }

                }
                catch (Exception ex) {
                    Task.Run(async () => {
                        await _navigationService.Alert("Select Heading", ex.Message, "OK");
                    });

                }
            }
        }

        /// <summary>
        /// Set while HeadingListCommand opens the picker, so the preselection of the current
        /// heading is not taken as a pick.
        /// </summary>
        private bool _headingListBusy;
        /// <summary>
        /// Ignored while the picker is already opening or while the copy-heading panel is shown. It
        /// opens the picker, waits 250 ms, preselects the current heading, and waits another 250 ms
        /// before clearing the busy flag. A selection change during that window reaches
        /// SelectedHeading while the flag is still set, so it does not close the picker.
        /// </summary>
        public ICommand HeadingListCommand {
            get {
                return new RelayCommand<FormModel>( async (FormModel form) => {
                    if (_headingListBusy == true)
                        return;

                    _headingListBusy = true;
                    if (CopyHeadingVisible == false) {
                        HeadingList = State.Headings;
                        HeadingListVisible = true;
                        await Task.Delay(250);
                        SelectedHeading = State.SelectedHeading;

                        await Task.Delay(250);
                    }
                    _headingListBusy = false;

                });
            }
        }

        /// <summary>
        /// The tap commands differ only in the SubheadingSelect mode, and for ratings the number,
        /// that they pass to ProcessSubheadingSelect. That method is async void and reports its own
        /// errors; these lambdas do not await it.
        /// </summary>
        public ICommand TapToEditCommand {
            get {
                return new RelayCommand<SubheadingModel>( async (SubheadingModel subheading) => {
                    ProcessSubheadingSelect(new SubheadingSelect() { Context = subheading, Mode = SubheadingSelect.ModeEnum.Edit });
                });
            }
        }

        public ICommand NameSelectedCommand {
            get {
                return new RelayCommand<SubheadingModel>( async (SubheadingModel subheading) => {
                    ProcessSubheadingSelect(new SubheadingSelect() { Context = subheading, Mode = SubheadingSelect.ModeEnum.Select });
                });
            }
        }

        /// <summary>
        /// A long press selects the row and opens the copy-subheading panel for it.
        /// </summary>
        public ICommand SubheadingLongPressCommand {
            get {
                return new RelayCommand<SubheadingModel>(async (SubheadingModel subheading) => {
                    ProcessSubheadingSelect(new SubheadingSelect() { Context = subheading, Mode = SubheadingSelect.ModeEnum.LongPressed });
                });
            }
        }

        /// <summary>
        /// The rating commands pass Value 1 to 5. ProcessSubheadingSelect uses it both for the
        /// RatingNChecked flag and for State.MenuItems[Value - 1].
        /// </summary>
        public ICommand Rating1ClickedCommand {
            get {
                return new RelayCommand<SubheadingModel>( async (SubheadingModel subheading) => {
                    ProcessSubheadingSelect(new SubheadingSelect() { Context = subheading, Mode = SubheadingSelect.ModeEnum.RatingChecked, Value=1 });
                });
            }
        }

        public ICommand Rating2ClickedCommand {
            get {
                return new RelayCommand<SubheadingModel>( async (SubheadingModel subheading) => {
                    ProcessSubheadingSelect(new SubheadingSelect() { Context = subheading, Mode = SubheadingSelect.ModeEnum.RatingChecked, Value = 2 });
                });
            }
        }

        public ICommand Rating3ClickedCommand {
            get {
                return new RelayCommand<SubheadingModel>( async (SubheadingModel subheading) => {
                    ProcessSubheadingSelect(new SubheadingSelect() { Context = subheading, Mode = SubheadingSelect.ModeEnum.RatingChecked, Value = 3 });
                });
            }
        }

        public ICommand Rating4ClickedCommand {
            get {
                return new RelayCommand<SubheadingModel>( async (SubheadingModel subheading) => {
                    ProcessSubheadingSelect(new SubheadingSelect() { Context = subheading, Mode = SubheadingSelect.ModeEnum.RatingChecked, Value = 4 });
                });
            }
        }

        public ICommand Rating5ClickedCommand {
            get {
                return new RelayCommand<SubheadingModel>( async (SubheadingModel subheading) => {
                    ProcessSubheadingSelect(new SubheadingSelect() { Context = subheading, Mode = SubheadingSelect.ModeEnum.RatingChecked, Value = 5 });
                });
            }
        }

        /// <summary>
        /// Handles a tap on a subheading row. Check and rating taps flip a flag and vibrate. If the
        /// tapped row is not the current one, or the mode is Select, the row becomes
        /// State.SelectedSubheading and its menu items are reloaded, so Select forces a reload even
        /// for the current row. Then a rating is mirrored to its menu item, a long press opens the
        /// copy panel, modified rows are saved, and Edit opens the tap-to-edit page. Errors show a
        /// Select Subheading alert.
        /// </summary>
        public async void ProcessSubheadingSelect(SubheadingSelect subheading) {
            try {
                Globals.Globals.DrawCancelToken.Cancel();
                Globals.Globals.DrawCancelToken = new CancellationTokenSource();

                bool modified = false;
                List<MenuItemModel> listModified = new List<MenuItemModel>();

                if (subheading.Mode == SubheadingSelect.ModeEnum.SubheadingChecked) {
                    VibrateShort();
                    // The check box toggles Changed, which marks the subheading inspected or not;
                    // NotInspected previews list the rows whose Changed is false.
                    subheading.Context.Changed = !subheading.Context.Changed;
                    modified = true;
                }
                else if (subheading.Mode == SubheadingSelect.ModeEnum.RatingChecked) {
                    VibrateShort();
                    switch (subheading.Value) {
                        case 1: subheading.Context.Rating1Checked = !subheading.Context.Rating1Checked; break;
                        case 2: subheading.Context.Rating2Checked = !subheading.Context.Rating2Checked; break;
                        case 3: subheading.Context.Rating3Checked = !subheading.Context.Rating3Checked; break;
                        case 4: subheading.Context.Rating4Checked = !subheading.Context.Rating4Checked; break;
                        case 5: subheading.Context.Rating5Checked = !subheading.Context.Rating5Checked; break;
                    }
                    // A rating tap always sets Changed to true, unlike the check box, which
                    // toggles it.
                    subheading.Context.Changed = true;
                    modified = true;
                }

                if (subheading.Context != State.SelectedSubheading || subheading.Mode == SubheadingSelect.ModeEnum.Select) {
                    lock (State.SelectedSubheading) {
                        State.SelectedSubheading = subheading.Context;
                    }
                    SetMenuItems(await Globals.Globals.LoadMenuItems(State.SelectedSubheading.SubheadingModelID));
                }

                // The first five menu items stand for the five ratings in order, so rating 3 maps
                // to State.MenuItems[2]. The menu list must belong to this subheading by now,
                // which the reload above ensures when the row changed.
                if (subheading.Mode == SubheadingSelect.ModeEnum.RatingChecked) {

                    switch (subheading.Value) {
                        case 1: State.MenuItems[0].Checked = subheading.Context.Rating1Checked; listModified.Add(State.MenuItems[0]); break;
                        case 2: State.MenuItems[1].Checked = subheading.Context.Rating2Checked; listModified.Add(State.MenuItems[1]); break;
                        case 3: State.MenuItems[2].Checked = subheading.Context.Rating3Checked; listModified.Add(State.MenuItems[2]); break;
                        case 4: State.MenuItems[3].Checked = subheading.Context.Rating4Checked; listModified.Add(State.MenuItems[3]); break;
                        case 5: State.MenuItems[4].Checked = subheading.Context.Rating5Checked; listModified.Add(State.MenuItems[4]); break;
                    }
                }
                else if (subheading.Mode == SubheadingSelect.ModeEnum.LongPressed) {
                    // A long press saves nothing itself; it only opens the copy-subheading panel
                    // for the row that is now selected.
                    CopySubheadingBeginCommand.Execute(State.SelectedSubheading);
                }


                // Saves State.SelectedSubheading, which by now is the tapped row because the block
                // above switched to it when the two differed, together with any mirrored menu
                // item.
                if (modified) {
                    using (PribedorDbContextAsync db = new PribedorDbContextAsync()) {
                        await db.Open();
                        await db.UpdateAsync(State.SelectedSubheading);
                        if (listModified.Count > 0)
                            await db.UpdateAllAsync(listModified);
                    }
                }

                // Edit navigates only if no other action cancelled the global token while the
                // selection and saves were awaited, so a quick second tap does not open the editor
                // for the earlier row.
                if (Globals.Globals.DrawCancelToken.Token.IsCancellationRequested == false && subheading.Mode == SubheadingSelect.ModeEnum.Edit) {
                    NavigateToModel(ViewModelLocator.AppPages.TapToEdit, true);
                    MessagingCenter.Send<TapToEditViewModel>(App.Locator.TapToEdit, "Init");
                }

            }
            catch (Exception e) {
                await _navigationService.Alert("Select Subheading", e.Message, "OK");
            }
        }


        /// <summary>
        /// Follows the same steps as ProcessSubheadingSelect for a SubheadingSelect sent by the
        /// view, except that Select mode on the row already selected does not reload its menu
        /// items.
        /// </summary>
        public ICommand SubheadingSelectCommand {
            get {
                return new RelayCommand<SubheadingSelect>(async (SubheadingSelect subheading) => {
                    try {
                        Globals.Globals.DrawCancelToken.Cancel();
                        Globals.Globals.DrawCancelToken = new CancellationTokenSource();

                        bool modified = false;
                        List<MenuItemModel> listModified = new List<MenuItemModel>();

                        if (subheading.Mode == SubheadingSelect.ModeEnum.SubheadingChecked) {
                            VibrateShort();
                            subheading.Context.Changed = !subheading.Context.Changed;
                            modified = true;
                        }
                        else if (subheading.Mode == SubheadingSelect.ModeEnum.RatingChecked) {
                            VibrateShort();
                            switch (subheading.Value) {
                                case 1: subheading.Context.Rating1Checked = !subheading.Context.Rating1Checked; break;
                                case 2: subheading.Context.Rating2Checked = !subheading.Context.Rating2Checked; break;
                                case 3: subheading.Context.Rating3Checked = !subheading.Context.Rating3Checked; break;
                                case 4: subheading.Context.Rating4Checked = !subheading.Context.Rating4Checked; break;
                                case 5: subheading.Context.Rating5Checked = !subheading.Context.Rating5Checked; break;
                            }
                            subheading.Context.Changed = true;
                            modified = true;
                        }

                        if (subheading.Context != State.SelectedSubheading) {
                            lock (State.SelectedSubheading) {
                                State.SelectedSubheading = subheading.Context;
                            }
                            SetMenuItems(await Globals.Globals.LoadMenuItems(State.SelectedSubheading.SubheadingModelID));
                        }

                        if (subheading.Mode == SubheadingSelect.ModeEnum.RatingChecked) {

                            switch (subheading.Value) {
                                case 1: State.MenuItems[0].Checked = subheading.Context.Rating1Checked; listModified.Add(State.MenuItems[0]); break;
                                case 2: State.MenuItems[1].Checked = subheading.Context.Rating2Checked; listModified.Add(State.MenuItems[1]); break;
                                case 3: State.MenuItems[2].Checked = subheading.Context.Rating3Checked; listModified.Add(State.MenuItems[2]); break;
                                case 4: State.MenuItems[3].Checked = subheading.Context.Rating4Checked; listModified.Add(State.MenuItems[3]); break;
                                case 5: State.MenuItems[4].Checked = subheading.Context.Rating5Checked; listModified.Add(State.MenuItems[4]); break;
                            }
                        }
                        else if( subheading.Mode==SubheadingSelect.ModeEnum.LongPressed ) {
                            CopySubheadingBeginCommand.Execute(State.SelectedSubheading);
                        }

                        
                        if (modified) {
                            using (PribedorDbContextAsync db = new PribedorDbContextAsync()) {
                                await db.Open();
                                await db.UpdateAsync(State.SelectedSubheading);
                                if (listModified.Count > 0)
                                    await db.UpdateAllAsync(listModified);
                            }
                        }

                        if (Globals.Globals.DrawCancelToken.Token.IsCancellationRequested == false && subheading.Mode == SubheadingSelect.ModeEnum.Edit) {
                            NavigateToModel(ViewModelLocator.AppPages.TapToEdit, true);
                            MessagingCenter.Send<TapToEditViewModel>(App.Locator.TapToEdit, "Init");
                        }

                    }
                    catch (Exception e) {
                        await _navigationService.Alert("Select Subheading", e.Message, "OK");
                    }
                });
            }
        }

        /// <summary>
        /// The only place the menu list is replaced. Rating mirroring and MenuClickedCommand index
        /// into this list by position.
        /// </summary>
        public void SetMenuItems(List<MenuItemModel> menu) {
            State.MenuItems = menu;
        }

        /// <summary>
        /// Opens the photo viewer and then sends it the subheading together with an edit flag
        /// through MessagingCenter.
        /// </summary>
        public ICommand ImageClickedCommand {
            get {
                return new RelayCommand<SubheadingModel>((SubheadingModel subheading) => {
                    NavigateToModel(ViewModelLocator.AppPages.ViewSubheadingImage, true);
                    // Editing is allowed only when the photo was opened from Inspection mode, not
                    // from a preview list.
                    bool canEdit = NavMode.Value == eNavMode.Inspection ? true : false;

                    try {
                        MessagingCenter.Send<ViewSubheadingImageViewModel, Tuple<SubheadingModel, bool>>(App.Locator.ViewSubheadingImage, "Init", new Tuple<SubheadingModel, bool>(subheading, canEdit));
                    } catch( Exception Ex ) {
                        throw Ex;
                    }

                });
            }
        }

        /// <summary>
        /// Passes a list's selected item on to MenuClickedCommand. The field is cleared right after
        /// the command starts and before the change notice, so the list shows no selection and
        /// tapping the same item again raises a new change.
        /// </summary>
        MenuItemModel _selectedNarrativeComponent;
        public MenuItemModel SelectedNarrativeComponent {
            get { return _selectedNarrativeComponent; }
            set {
                _selectedNarrativeComponent = value;
                if (value != null) {
                    MenuClickedCommand.Execute(value);
                    _selectedNarrativeComponent = null;
                }
                RaisePropertyChanged("SelectedNarrativeComponent");
            }
        }



        /// <summary>
        /// Toggles a narrative menu item and updates its subtree. MenuItems is a flat list in
        /// display order, where an item's descendants follow it with a larger Level. Unchecking
        /// clears and hides every following deeper item. Checking reveals only direct children,
        /// whose ParentMenuItemModelID equals this item's ID; deeper items stay hidden until their
        /// own parent is checked.
        /// </summary>
        public ICommand MenuClickedCommand {
            get {
                return new RelayCommand<MenuItemModel>(async (MenuItemModel menuItem) => {

                    VibrateShort();

                    List<MenuItemModel> listModified = new List<MenuItemModel>();
                    listModified.Add(menuItem);

                    if (menuItem.Checked) {
                        menuItem.Checked = false;
                        List<MenuItemModel> menuItems = State.MenuItems;
                        // For example, with Levels [0,1,2,1,0] and item 0 being unchecked, items
                        // 1, 2 and 3 are cleared and hidden, and the loop stops at index 4 because
                        // Level 0 is not greater.
                        for (int i = menuItems.IndexOf(menuItem) + 1; i < menuItems.Count && menuItems[i].Level > menuItem.Level; i++) {
                            menuItems[i].Checked = false;
                            menuItems[i].Visible = false;
                            listModified.Add(menuItems[i]);
                        }
                        // The observable list drives the display, so the hidden items are removed
                        // from it. ToList takes a snapshot so that the collection can change
                        // during the loop.
                        foreach (var hidden in State.MenuItemsObservable.Where(n => !n.Visible).ToList())
                            State.MenuItemsObservable.Remove(hidden);
                    }
                    else {
                        // A non-zero Summary on the item moves the subheading into that summary
                        // section. This is skipped when the document uses rated summaries, where
                        // sections come from ratings instead, as in PreviewSummary.
                        if (menuItem.Summary != 0 && State.Doc.Properties.UseRatedSummary==false)
                            State.SelectedSubheading.Summary = menuItem.Summary;
                        menuItem.Checked = true;
                        List<MenuItemModel> menuItems = State.MenuItems;
                        // j starts right after the clicked item and stops at the first item that
                        // is not deeper than it.
                        int j = menuItems.IndexOf(menuItem) + 1;
                        var shownItems = new List<MenuItemModel>();
                        while (j < menuItems.Count && menuItems[j].Level > menuItem.Level) {
                            if (menuItems[j].ParentMenuItemModelID == menuItem.MenuItemModelID) {
                                menuItems[j].Visible = true;
                                listModified.Add(menuItems[j]);
                                shownItems.Add(menuItems[j]);
                            }
                            j++;
                        }
                        // The revealed children are inserted one after another just after the
                        // clicked item in the observable list, keeping their order from MenuItems.
                        if (shownItems.Count > 0) {
                            int index = State.MenuItemsObservable.IndexOf(menuItem);
                            foreach (var shownItem in shownItems) {
                                if (index == State.MenuItemsObservable.Count)
                                    State.MenuItemsObservable.Add(shownItem);
                                else
                                    State.MenuItemsObservable.Insert(index + 1, shownItem);
                                index++;
                            }
                        }
                    }

                    // When the subheading shows ratings, the first RatingCount menu items are the
                    // rating items, and clicking one sets the matching RatingNChecked. For
                    // example, with RatingCount 3, clicking the item at index 1 sets
                    // Rating2Checked, while index 3 changes no rating.
                    if( State.SelectedSubheading.Rating1Visible && State.MenuItems.IndexOf(menuItem)<State.Doc.Properties.RatingCount) {
                        switch (State.MenuItems.IndexOf(menuItem)) {
                            case 0: State.SelectedSubheading.Rating1Checked = menuItem.Checked; break;
                            case 1: State.SelectedSubheading.Rating2Checked = menuItem.Checked; break;
                            case 2: State.SelectedSubheading.Rating3Checked = menuItem.Checked; break;
                            case 3: State.SelectedSubheading.Rating4Checked = menuItem.Checked; break;
                            case 4: State.SelectedSubheading.Rating5Checked = menuItem.Checked; break;
                        }
                    }

                    // The report narrative is rebuilt from all menu items after every click, the
                    // subheading is marked changed, and then it is saved together with every item
                    // touched above.
                    State.SelectedSubheading.VerboseCombinedNarrative = MenuText.BuildReportText(State.SelectedSubheading, State.MenuItems, State.Doc.Properties, true, null);
                    State.SelectedSubheading.Changed = true;

                    using (PribedorDbContextAsync db = new PribedorDbContextAsync()) {
                        await db.Open();
                        await db.UpdateAsync(State.SelectedSubheading);
                        await db.UpdateAllAsync(listModified);
                    }
                });
            }
        }

        /// <summary>
        /// Shared by PreviousCommand and NextCommand: either flag being set blocks both commands,
        /// so two steps cannot interleave.
        /// </summary>
        private bool _prevBusy;
        private bool _nextBusy;

        /// <summary>
        /// Steps back one subheading. At the start of a heading it goes to the last subheading of
        /// the previous heading, and at the start of a form to the last heading and subheading of
        /// the previous form. On the very first subheading of the first form nothing happens. The
        /// menu is loaded before the selection changes, so both update together. Errors and
        /// cancellations are ignored without any message.
        /// </summary>
        public ICommand PreviousCommand {
            get {
                return new RelayCommand(async () => {
                    try {
                        if (_prevBusy || _nextBusy)
                            return;

                        _prevBusy = true;
                        VibrateShort();
                        Globals.Globals.DrawCancelToken.Cancel();
                        Globals.Globals.DrawCancelToken = new CancellationTokenSource();

                        try {
                            // IndexOf looks for the selected object itself; a blank placeholder
                            // selection gives -1, which behaves like the first position here.
                            int subheadingIndex = State.Subheadings.IndexOf(State.SelectedSubheading);

                            if (subheadingIndex > 0) {
                                var prevSubheading = State.Subheadings[subheadingIndex - 1];
                                List<MenuItemModel> menu = await Globals.Globals.LoadMenuItems(prevSubheading.SubheadingModelID);
                                State.SelectedSubheading = prevSubheading;
                                SetMenuItems(menu);
                            }
                            else {
                                int headingIndex = State.Headings.IndexOf(State.SelectedHeading);

                                // The previous heading's subheadings are loaded with moveToLast,
                                // so its last subheading is selected.
                                if (headingIndex > 0) {
                                    State.SelectedHeading = State.Headings[headingIndex - 1];
                                    await LoadSubheadings(Globals.Globals.DrawCancelToken.Token, true);
                                }
                                else {
                                    int formIndex = State.Doc.Forms.IndexOf(State.SelectedForm);
                                    // At the first heading the previous form is loaded, and
                                    // LoadHeadings with moveToLast selects that form's last
                                    // heading and, through it, the last subheading.
                                    if (formIndex > 0) {
                                        State.SelectedForm = State.Doc.Forms[formIndex - 1];
                                        await LoadHeadings(Globals.Globals.DrawCancelToken.Token, true);
                                    }
                                }
                            }
                        }
                        catch (OperationCanceledException e) { }
                        catch (Exception e) { }

                        _prevBusy = false;
                    }
                    catch (Exception) { }

                });
            }
        }

        /// <summary>
        /// Mirrors PreviousCommand going forward. Past the last subheading it loads the next
        /// heading's first subheading, past the last heading the next form's first heading and
        /// subheading, and at the end of the last form it does nothing.
        /// </summary>
        public ICommand NextCommand {
            get {
                return new RelayCommand(async () => {
                    if (_nextBusy || _prevBusy)
                        return;

                    _nextBusy = true;
                    VibrateShort();
                    Globals.Globals.DrawCancelToken.Cancel();
                    Globals.Globals.DrawCancelToken = new CancellationTokenSource();


                    try {
                        int subheadingIndex = State.Subheadings.IndexOf(State.SelectedSubheading);

                        if (subheadingIndex < State.Subheadings.Count - 1) {
                            var nextSubheading = State.Subheadings[subheadingIndex + 1];
                            List<MenuItemModel> menu = await Globals.Globals.LoadMenuItems(nextSubheading.SubheadingModelID);
                            State.SelectedSubheading = nextSubheading;
                            SetMenuItems(menu);
                        }
                        else {
                            int headingIndex = State.Headings.IndexOf(State.SelectedHeading);
                            if (headingIndex < State.Headings.Count - 1) {
                                State.SelectedHeading = State.Headings[headingIndex + 1];
                                await LoadSubheadings(Globals.Globals.DrawCancelToken.Token);
                            }
                            else {
                                int formIndex = State.Doc.Forms.IndexOf(State.SelectedForm);
                                if (formIndex < State.Doc.Forms.Count - 1) {
                                    State.SelectedForm = State.Doc.Forms[formIndex + 1];
                                    await LoadHeadings(Globals.Globals.DrawCancelToken.Token);
                                }
                            }
                        }
                    }
                    catch (OperationCanceledException e) { }
                    catch (Exception e) { }
                    _nextBusy = false;
                });
            }
        }

        /// <summary>
        /// The returned text is matched against the button labels, so Cancel or dismissing the
        /// sheet does nothing. Renaming a button needs the matching case label changed too.
        /// </summary>
        public ICommand ImageSelectCommand {
            get {
                return new RelayCommand(async () => {
                    var action = await _navigationService.DisplayActionSheet("Select Photo", "Cancel", null, "Use Camera", "Select From Gallery");
                    switch (action) {
                        case "Use Camera":
                            CameraCommand.Execute(null); break;
                        case "Select From Gallery":
                            GalleryCommand.Execute(null); break;
                    }
                });
            }
        }

        /// <summary>
        /// Attaches a photo to a subheading. A subheading that already has an image is first copied
        /// under the same name and the photo goes on the copy, so the existing photo stays on its
        /// row. The bytes go through IImageService.ResizeImage with 800 and 600 before being
        /// written. After a copy, bookmarks are reloaded because copying shifted later subheading
        /// indices, and the subheadings are reloaded with the copy selected.
        /// </summary>
        private async Task ProcessSubheadingImage( SubheadingModel selSubheading, byte[] ImageBytes ) {
            using (PribedorDbContextAsync db = new PribedorDbContextAsync()) {

                await db.Open();
                bool copied = false;
                if (!string.IsNullOrEmpty(selSubheading.ImageFilename)) {
                    selSubheading = await CopySubheading(selSubheading, selSubheading.Name);
                    copied = true;
                }

                // Each photo gets a fresh GUID file name, so a new file is written rather than an
                // existing one overwritten.
                string szImageFilename = Guid.NewGuid().ToString() + ".jpg";
                var imageService = DependencyService.Get<Pribedor.Interfaces.IImageService>();
                var fileSys = DependencyService.Get<Pribedor.Interfaces.IFileSystem>();
                string szFullPath = fileSys.GetFilePath(szImageFilename);
                fileSys.Write(szFullPath, await imageService.ResizeImage(ImageBytes, 800, 600));

                selSubheading.ImageFilename = szImageFilename;
                selSubheading.Changed = true;
                await db.UpdateAsync(selSubheading);

                if (copied) {
                    State.Doc.Bookmarks = await Globals.Globals.LoadBookmarks();
                    await LoadSubheadings(Globals.Globals.DrawCancelToken.Token, false, selSubheading);
                }
            };

        }

        /// <summary>
        /// Shares _cameraBusy with the other photo commands, so only one photo flow runs at a time.
        /// Busy turns on only once an image was actually returned, and both flags are reset in
        /// finally even if picking or saving fails.
        /// </summary>
        public ICommand GalleryCommand {
            get {
                return new RelayCommand(async () => {
                    if (_cameraBusy)
                        return;

                    _cameraBusy = true;

                    try {
                        // Photos attach only in Inspection mode, so any other mode switches there
                        // first.
                        if (NavMode.Value != eNavMode.Inspection)
                            SetNavMode(eNavMode.Inspection);

                        // The subheading is captured before the picker opens, so the photo goes to
                        // the row that was selected when the command started, even if the
                        // selection changes meanwhile.
                        SubheadingModel selSubheading = State.SelectedSubheading;
                        CameraUtils cameraUtils = new CameraUtils();
                        await cameraUtils.GetGalleryPictureWithPermissions();

                        if (cameraUtils.ImageBytes != null) {
                            Busy = true;
                            await ProcessSubheadingImage(selSubheading, cameraUtils.ImageBytes);
                        }
                    }
                    catch (Exception e) {
                        await _navigationService.Alert("Error", e.Message, "OK");
                    }
                    finally {
                        _cameraBusy = false;
                        Busy = false;
                    }
                });
            }
        }

        /// <summary>
        /// Follows the same flow as GalleryCommand but uses the camera. The AutoSavePhotos setting
        /// is passed to the capture call here, while the cover photo commands always pass true.
        /// </summary>
        public ICommand CameraCommand {
            get {
                return new RelayCommand(async () => {
                    if (_cameraBusy)
                        return;

                    _cameraBusy = true;

                    try {
                        if (NavMode.Value != eNavMode.Inspection)
                            SetNavMode(eNavMode.Inspection);

                        SubheadingModel selSubheading = State.SelectedSubheading;
                        CameraUtils cameraUtils = new CameraUtils();
                        await cameraUtils.TakeCameraPictureWithPermissions(Globals.Globals.Settings.AppSettingsInfo.AutoSavePhotos);

                        if (cameraUtils.ImageBytes != null) {
                            Busy = true;
                            await ProcessSubheadingImage(selSubheading, cameraUtils.ImageBytes);
                        }

                    }
                    catch (Exception e) {
                        await _navigationService.Alert("Error", e.Message, "OK");
                    }
                    finally {
                        _cameraBusy = false;
                        Busy = false;
                    }

                });
            }
        }

        private bool _cameraBusy;
        /// <summary>
        /// Blocks a second bookmark toggle until the first has finished saving.
        /// </summary>
        private bool _bookmarkBusy;

        /// <summary>
        /// Toggles the bookmark on the selected subheading. Bookmarks are keyed by the Index values
        /// of form, heading and subheading rather than by IDs, which is why the copy methods shift
        /// bookmark indices. The switch to Inspection happens even when a toggle is already
        /// running.
        /// </summary>
        public ICommand BookmarkCommand {
            get {
                return new RelayCommand(async () => {

                    if (NavMode.Value != eNavMode.Inspection)
                        SetNavMode(eNavMode.Inspection);

                    if (_bookmarkBusy)
                        return;

                    _bookmarkBusy = true;

                    try {
                        FormModel form = State.SelectedForm;
                        HeadingModel heading = State.SelectedHeading;
                        SubheadingModel subheading = State.SelectedSubheading;

                        if (State.SelectedSubheading.Bookmark == true) {
                            int formIndex = form.Index;
                            int headingIndex = heading.Index;
                            int subheadingIndex = subheading.Index;

                            // The bookmark is found by that index triple. The subheading's flag
                            // and date are cleared, the bookmark is removed from the list and
                            // deleted, and the subheading is saved.
                            BookmarkModel bookmark = (from n in State.Doc.Bookmarks
                                                      where n.Form == formIndex && n.Heading == headingIndex && n.Subheading == subheadingIndex
                                                      select n).FirstOrDefault();

                            subheading.Bookmark = false;
                            subheading.BookmarkDate = null;

                            State.Doc.Bookmarks.Remove(bookmark);

                            using (PribedorDbContextAsync db = new PribedorDbContextAsync()) {
                                await db.Open();
                                await db.DeleteAsync(bookmark);
                                await db.UpdateAsync(subheading);
                            }
                        }
                        else {
                            subheading.Bookmark = true;
                            subheading.BookmarkDate = DateTime.Now;

                            // The new bookmark records the document and inspection file IDs plus
                            // the index triple of the current position.
                            BookmarkModel bookmark = new BookmarkModel() {
                                PribedorInspectionFileID = State.Doc.PribedorInspectionFileID,
                                Form = form.Index,
                                Heading = heading.Index,
                                Subheading = subheading.Index,
                                DocModelID = State.Doc.DocModelID
                            };

                            using (PribedorDbContextAsync db = new PribedorDbContextAsync()) {
                                await db.Open();
                                await db.InsertAsync(bookmark);
                                await db.UpdateAsync(subheading);

                                // After the insert the bookmark is read back by file ID and index
                                // triple, so the list holds the row as stored in the database.
                                bookmark = await db.BookmarkModels.Where(n => n.PribedorInspectionFileID == bookmark.PribedorInspectionFileID && n.Form == bookmark.Form && n.Heading == bookmark.Heading && n.Subheading == bookmark.Subheading).FirstOrDefaultAsync();
                                State.Doc.Bookmarks.Add(bookmark);

                                // The list is kept sorted by form, heading and subheading;
                                // PreviewBookmarks relies on this order to group consecutive
                                // bookmarks under one form header and one heading header.
                                State.Doc.Bookmarks = (from n in State.Doc.Bookmarks
                                                       orderby n.Form, n.Heading, n.Subheading
                                                       select n).ToList<BookmarkModel>();
                            }
                        }
                    }
                    catch (Exception e) {
                        await _navigationService.Alert("Bookmark", e.Message, "Ok");
                    }
                    finally {
                        _bookmarkBusy = false;
                    }
                });
            }
        }

        /// <summary>
        /// False when no document is loaded or it has no cover file name.
        /// </summary>
        public bool IsCoverImage {
            get {
                if (State.Doc == null)
                    return false;
                return !string.IsNullOrEmpty(State.Doc.CoverImageFile);
            }
        }

        /// <summary>
        /// Works like ImageSelectCommand, but for the document's cover photo.
        /// </summary>
        public ICommand CoverImageSelectCommand {
            get {
                return new RelayCommand(async () => {
                    var action = await _navigationService.DisplayActionSheet("Select Photo", "Cancel", null, "Use Camera", "Select From Gallery");
                    switch (action) {
                        case "Use Camera":
                            CameraCoverImageCommand.Execute(null); break;
                        case "Select From Gallery":
                            GalleryCoverImageCommand.Execute(null); break;
                    }
                });
            }
        }

        /// <summary>
        /// Reads the current cover file name before taking the picture, so ProcessCoverImage can
        /// write over that same file.
        /// </summary>
        public ICommand CameraCoverImageCommand {
            get {
                return new RelayCommand(async () => {

                    if (_cameraBusy)
                        return;

                    _cameraBusy = true;

                    try {
                        string szCoverImage = State.Doc.CoverImageFile;
                        CameraUtils cameraUtils = new CameraUtils();
                        await cameraUtils.TakeCameraPictureWithPermissions(true);
                        if (cameraUtils.ImageBytes != null) {
                            Busy = true;
                            await ProcessCoverImage(szCoverImage, cameraUtils.ImageBytes);
                        }
                    }
                    catch (Exception e) {
                        await _navigationService.Alert("Error", e.Message, "OK");
                    }
                    finally {
                        _cameraBusy = false;
                        Busy = false;
                    }

                });
            }
        }

        /// <summary>
        /// Works like CameraCoverImageCommand, but picks the cover photo from the gallery.
        /// </summary>
        public ICommand GalleryCoverImageCommand {
            get {
                return new RelayCommand(async () => {
                    if (_cameraBusy)
                        return;

                    _cameraBusy = true;

                    try {
                        string szCoverImage = State.Doc.CoverImageFile;
                        CameraUtils cameraUtils = new CameraUtils();
                        await cameraUtils.GetGalleryPictureWithPermissions();
                        if (cameraUtils.ImageBytes != null) {
                            Busy = true;
                            await ProcessCoverImage(szCoverImage, cameraUtils.ImageBytes);
                        }
                    }
                    catch (Exception e) {
                        await _navigationService.Alert("Error", e.Message, "OK");
                    }
                    finally {
                        _cameraBusy = false;
                        Busy = false;
                    }

                });
            }
        }

        /// <summary>
        /// Writes the resized image to the existing cover file. If there is none, it writes to a
        /// new name built from the inspection file ID, for example CoverImage42.jpg for file 42.
        /// The file is overwritten in place, so a document keeps one stable cover name. After a 500
        /// ms pause the name is stored on the document and the document is saved, and IsCoverImage
        /// is announced so bindings read it again.
        /// </summary>
        private async Task ProcessCoverImage( string szCoverImage, byte[] imageBytes ) {
            string oldImgFilename = "";

            if (string.IsNullOrEmpty(szCoverImage))
                szCoverImage = "CoverImage" + Globals.Globals.State.Doc.PribedorInspectionFileID.ToString() + ".jpg";

            var imageService = DependencyService.Get<Pribedor.Interfaces.IImageService>();
            var fileSystem = DependencyService.Get<Pribedor.Interfaces.IFileSystem>();
            string fullPath = fileSystem.GetFilePath(szCoverImage);
            fileSystem.Write(fullPath, await imageService.ResizeImage(imageBytes, 800, 600));

            await Task.Delay(500);
            State.Doc.CoverImageFile = szCoverImage;

            try {
                if (string.IsNullOrEmpty(oldImgFilename) == false) {
                    int attempts = 0;
                    bool delEndLoop = true;
                    string delFilename = fileSystem.GetFilePath(oldImgFilename);
                    Task.Run(async () => {
                        do {
                            try {
                                fileSystem.Delete(delFilename);
                                delEndLoop = true;
                            }
                            catch {
                                if (++attempts < 120) {
                                    delEndLoop = false;
                                    await Task.Delay(1000).ConfigureAwait(false);
                                }
                                else
                                    delEndLoop = true;
                            }
                        } while (!delEndLoop);
                    });
                }
            }
            catch (Exception e) {
                Crashes.TrackError(e);
            }

            using (PribedorDbContextAsync db = new PribedorDbContextAsync()) {
                await db.Open();
                // Saving the document persists the cover file name set above.
                await db.UpdateAsync(State.Doc);
            }

            RaisePropertyChanged("IsCoverImage");
        }

        /// <summary>
        /// Back works in layers. Outside Inspection it cancels any preview build and returns to
        /// Inspection. In Inspection it first closes an open heading picker, and only after that
        /// does it close the page.
        /// </summary>
        public override ICommand GoBackCommand {
            get {
                return new RelayCommand(() => {

                    if (NavMode.Value != eNavMode.Inspection) {
                        if (previewCancelToken != null)
                            previewCancelToken.Cancel();
                        SetNavMode(eNavMode.Inspection);
                    }
                    else {
                        if (HeadingListVisible) {
                            HeadingListVisible = false;
                        }
                        else {
                            CloseModal(true);
                        }
                    }
                });
            }
        }

        public ICommand DrawerCommand {
            get {
                return new RelayCommand(() => {
                    _navigationService.ToggleDrawer();

                });
            }
        }

        // Preview

        private ObservableCollection<Pribedor.InspectionModels.IInspectionComponent> _previewItems = new ObservableCollection<InspectionModels.IInspectionComponent>();
        /// <summary>
        /// Each preview builder replaces the whole list once its build finishes, while Inspection
        /// and CoverImage replace it with an empty list.
        /// </summary>
        public ObservableCollection<IInspectionComponent> PreviewItems {
            get { return _previewItems; }
            set {
                _previewItems = value;
                RaisePropertyChanged("PreviewItems");
            }
        }

        /// <summary>
        /// Belongs only to the preview builders and is separate from the global draw token. Each
        /// Begin method cancels the previous source before it starts a build, and GoBackCommand
        /// cancels it when leaving a preview.
        /// </summary>
        System.Threading.CancellationTokenSource previewCancelToken;

        private bool _previewBusy;
        public bool PreviewBusy {
            get { return _previewBusy; }
            set {
                _previewBusy = value;
                RaisePropertyChanged("PreviewBusy");
            }
        }

        /// <summary>
        /// The Begin methods do not await the async void builders: a builder runs until its first
        /// await and then carries on by itself.
        /// </summary>
        private void PreviewInspectionBegin() {
            if (previewCancelToken != null) {
                previewCancelToken.Cancel();
            }
            previewCancelToken = new CancellationTokenSource();
            PreviewInspection(previewCancelToken.Token);
        }

        /// <summary>
        /// Builds the preview for State.SelectedForm, or for the document's first form if none is
        /// selected: a form header, then the headings in Index order. In Preview it shows narrative
        /// headings with at least one subheading holding content, plus every Lists heading. In
        /// NotInspected it shows narrative headings that have subheadings with Changed false, and
        /// all of those subheadings. Cancellation is checked per heading and before publishing, so
        /// a superseded build never replaces a newer list.
        /// </summary>
        private async void PreviewInspection(CancellationToken cancelToken) {

            try {
                PreviewBusy = true;

                if (State.SelectedForm == null)
                    State.SelectedForm = State.Doc.Forms.First();

                ObservableCollection<IInspectionComponent> preview = new ObservableCollection<IInspectionComponent>();

                FormPreviewModel formPreview = new FormPreviewModel() { State = State, Form = State.SelectedForm };
                preview.Add(formPreview);

                using (PribedorDbContextAsync db = new PribedorDbContextAsync()) {
                    await db.Open();
                    List<Pribedor.InspectionModels.HeadingModel> headings = await db.HeadingModels.Where(n => n.FormModelID == State.SelectedForm.FormModelID).OrderBy(o => o.Index).ToListAsync();
                    foreach (var heading in headings) {
                        if (cancelToken.IsCancellationRequested) {
                            PreviewBusy = false;
                            return;
                        }

                        // A heading with no subheading to show is left out completely, header
                        // included.
                        if (heading.HeadingType == (byte)eHeadingType.Narrative) {
                            List<SubheadingModel> subheadings = null;

                            // Preview reads every subheading of the heading; NotInspected reads
                            // only those whose Changed is false.
                            if (_navMode.Value == eNavMode.Preview)
                                subheadings = await db.SubheadingModels.Where(n => n.HeadingModelID == heading.HeadingModelID).OrderBy(o => o.Index).ToListAsync();
                            else if (_navMode.Value == eNavMode.NotInspected)
                                subheadings = await db.SubheadingModels.Where(n => n.HeadingModelID == heading.HeadingModelID && n.Changed == false).OrderBy(o => o.Index).ToListAsync();

                            bool selectable = false;
                            if (_navMode.Value == eNavMode.Preview) {
                                foreach (SubheadingModel subheading in subheadings) {
                                    // A subheading has content when it has narrative text, an
                                    // image, or any checked rating.
                                    if (!string.IsNullOrEmpty(subheading.VerboseCombinedNarrative) || !string.IsNullOrEmpty(subheading.ImageFilename) || subheading.Rating1Checked || subheading.Rating2Checked || subheading.Rating3Checked || subheading.Rating4Checked || subheading.Rating5Checked) {
                                        selectable = true;
                                        break;
                                    }
                                }
                            }
                            else if (_navMode.Value == eNavMode.NotInspected) {
                                if (subheadings.Count > 0)
                                    selectable = true;
                            }

                            if (selectable) {
                                preview.Add(heading);

                                if (_navMode.Value == eNavMode.Preview) {
                                    foreach (SubheadingModel subheading in subheadings) {
                                        if (!string.IsNullOrEmpty(subheading.VerboseCombinedNarrative) || !string.IsNullOrEmpty(subheading.ImageFilename) || subheading.Rating1Checked || subheading.Rating2Checked || subheading.Rating3Checked || subheading.Rating4Checked || subheading.Rating5Checked) {
                                            // A newline is appended to each shown narrative on the
                                            // in-memory object only; nothing is saved here.
                                            subheading.VerboseCombinedNarrative = subheading.VerboseCombinedNarrative + Environment.NewLine;
                                            // The ratings layout is used only when the document
                                            // shows ratings and this subheading has its first
                                            // rating visible.
                                            if (State.Doc.Properties.RatingsVisible && subheading.Rating1Visible)
                                                preview.Add(new SubheadingPreviewRatingsModel() { State = State, Subheading = subheading, ViewModelRef = this });
                                            else
                                                preview.Add(new SubheadingPreviewModel() { Subheading = subheading, ViewModelRef = this });
                                        }
                                    }
                                }
                                else if (_navMode.Value == eNavMode.NotInspected) {
                                    foreach (SubheadingModel subheading in subheadings) {
                                        preview.Add(new SubheadingPreviewModel() { Subheading = subheading, ViewModelRef = this });
                                    }
                                }
                            }
                        }
                        else if (heading.HeadingType == (byte)eHeadingType.Lists && _navMode.Value == eNavMode.Preview) {
                            // Lists headings appear only as a header, and never in NotInspected.
                            preview.Add(heading);
                        }
                    }
                }

                if (cancelToken.IsCancellationRequested) {
                    PreviewBusy = false;
                    return;
                }

                PreviewItems = preview;

            }
            catch (Exception e) {
                await _navigationService.Alert("Error Previewing", e.Message, "OK");
            }
            finally {
                PreviewBusy = false;
            }
        }

        private void PreviewSummaryBegin() {
            if (previewCancelToken != null) {
                previewCancelToken.Cancel();
            }
            previewCancelToken = new CancellationTokenSource();
            PreviewSummary(previewCancelToken.Token);
        }

        /// <summary>
        /// Builds the summary list for the whole inspection file, in one of two layouts chosen by
        /// UseRatedSummary. Within a section, a form header is added when a subheading's heading
        /// belongs to a different form than the last one emitted, and a heading header when the
        /// heading changes. priorForm and priorHeading are reset at each section, so the headers
        /// repeat per section. Headers follow changes between consecutive subheadings, so the
        /// grouping depends on the order the rows arrive in.
        /// </summary>
        private async void PreviewSummary(CancellationToken cancelToken) {

            try {
                PreviewBusy = true;
                ObservableCollection<IInspectionComponent> preview = new ObservableCollection<IInspectionComponent>();

                using (PribedorDbContextAsync db = new PribedorDbContextAsync()) {
                    await db.Open();

                    int priorSection = -1;
                    long priorForm = -1;
                    long priorHeading = -1;
                    bool addForm = false;
                    bool addHeading = false;

                    FormPreviewModel form = null;
                    HeadingModel heading = null;

                    // In the rated layout there is one section per non-empty label in
                    // RatedSummaryLabels, numbered by its 1-based position. That number also
                    // advances past empty labels. Rating k, up to RatingCount, feeds the section
                    // whose number equals Ratings[k-1].Summary, and every subheading in the file
                    // with that rating checked is added.
                    if (State.Doc.Properties.UseRatedSummary == true) {
                        int index = 1;
                        foreach (var label in State.Doc.Properties.RatedSummaryLabels) {
                            if (string.IsNullOrEmpty(label) == false) {
                                List<SubheadingModel> subheadings = new List<SubheadingModel>();
                                // RatingCount limits which rating slots are looked at;
                                // Ratings[k].Summary names the section for rating k+1.
                                if (State.Doc.Properties.RatingCount > 0 && State.Doc.Properties.Ratings[0].Summary == index) {
                                    List<SubheadingModel> lstRate1 = await db.SubheadingModels.Where(n => n.PribedorInspectionFileID == State.Doc.PribedorInspectionFileID && n.Rating1Checked).OrderBy(n => n.SubheadingModelID).ToListAsync();
                                    // Except removes subheadings already collected from an earlier
                                    // rating of the same section, so a row checked for two ratings
                                    // appears once. For example, if ratings 1 and 3 both map to
                                    // section 2 and subheading 17 has both checked, rating 1 adds
                                    // it, then the join for rating 3 finds 17 and Except drops it.
                                    IEnumerable<SubheadingModel> merge = lstRate1.Except(lstRate1.Join(subheadings, e => e.SubheadingModelID, m => m.SubheadingModelID, (e, m) => e));
                                    if (lstRate1.Count > 0)
                                        subheadings.AddRange(merge);
                                }
                                if (State.Doc.Properties.RatingCount > 1 && State.Doc.Properties.Ratings[1].Summary == index) {
                                    List<SubheadingModel> lstRate2 = await db.SubheadingModels.Where(n => n.PribedorInspectionFileID == State.Doc.PribedorInspectionFileID && n.Rating2Checked).OrderBy(n => n.SubheadingModelID).ToListAsync();
                                    IEnumerable<SubheadingModel> merge = lstRate2.Except(lstRate2.Join(subheadings, e => e.SubheadingModelID, m => m.SubheadingModelID, (e, m) => e));
                                    if (lstRate2.Count > 0)
                                        subheadings.AddRange(merge);
                                }
                                if (State.Doc.Properties.RatingCount > 2 && State.Doc.Properties.Ratings[2].Summary == index) {
                                    List<SubheadingModel> lstRate3 = await db.SubheadingModels.Where(n => n.PribedorInspectionFileID == State.Doc.PribedorInspectionFileID && n.Rating3Checked).OrderBy(n => n.SubheadingModelID).ToListAsync();
                                    IEnumerable<SubheadingModel> merge = lstRate3.Except(lstRate3.Join(subheadings, e => e.SubheadingModelID, m => m.SubheadingModelID, (e, m) => e));
                                    if (lstRate3.Count > 0)
                                        subheadings.AddRange(merge);
                                }
                                if (State.Doc.Properties.RatingCount > 3 && State.Doc.Properties.Ratings[3].Summary == index) {
                                    List<SubheadingModel> lstRate4 = await db.SubheadingModels.Where(n => n.PribedorInspectionFileID == State.Doc.PribedorInspectionFileID && n.Rating4Checked).OrderBy(n => n.SubheadingModelID).ToListAsync();
                                    IEnumerable<SubheadingModel> merge = lstRate4.Except(lstRate4.Join(subheadings, e => e.SubheadingModelID, m => m.SubheadingModelID, (e, m) => e));
                                    if (lstRate4.Count > 0)
                                        subheadings.AddRange(merge);
                                }
                                if (State.Doc.Properties.RatingCount > 4 && State.Doc.Properties.Ratings[4].Summary == index) {
                                    List<SubheadingModel> lstRate5 = await db.SubheadingModels.Where(n => n.PribedorInspectionFileID == State.Doc.PribedorInspectionFileID && n.Rating5Checked).OrderBy(n => n.SubheadingModelID).ToListAsync();
                                    IEnumerable<SubheadingModel> merge = lstRate5.Except(lstRate5.Join(subheadings, e => e.SubheadingModelID, m => m.SubheadingModelID, (e, m) => e));
                                    if (lstRate5.Count > 0)
                                        subheadings.AddRange(merge);
                                }
                                // A section with no matching subheadings gets no header.
                                if (subheadings.Count > 0) {
                                    preview.Add(new SectionPreviewModel() { Name = label });
                                    priorHeading = -1;
                                    priorForm = -1;

                                    foreach (var subheading in subheadings) {
                                        if (subheading.HeadingModelID != priorHeading) {
                                            List<HeadingModel> headings = await db.HeadingModels.Where(n => n.HeadingModelID == subheading.HeadingModelID).ToListAsync();
                                            if (headings.Count > 0) {
                                                addHeading = true;
                                                heading = headings[0];
                                            }
                                        }

                                        // The form is looked up only when the heading's form
                                        // differs from the last form emitted.
                                        if (heading != null && heading.FormModelID != priorForm) {
                                            List<FormModel> forms = await db.FormModels.Where(n => n.FormModelID == heading.FormModelID).ToListAsync();
                                            if (forms.Count > 0) {
                                                addForm = true;
                                                form = new FormPreviewModel() { Form = forms[0], State = State };
                                            }
                                        }

                                        if (addForm == true) {
                                            addForm = false;
                                            priorForm = form.Form.FormModelID;
                                            preview.Add(form);
                                        }

                                        if (addHeading == true) {
                                            addHeading = false;
                                            priorHeading = heading.HeadingModelID;
                                            preview.Add(heading);
                                        }

                                        subheading.VerboseCombinedNarrative = subheading.VerboseCombinedNarrative + Environment.NewLine;

                                        if (State.Doc.Properties.RatingsVisible && subheading.Rating1Visible)
                                            preview.Add(new SubheadingPreviewRatingsModel() { State = State, Subheading = subheading, ViewModelRef = this });
                                        else
                                            preview.Add(new SubheadingPreviewModel() { Subheading = subheading, ViewModelRef = this });
                                    }
                                }
                            }
                            index++;
                        }
                    }
                    else {

                        // In the unrated layout, the rows are subheadings whose Summary is
                        // non-zero, a value set through menu items in MenuClickedCommand.
                        List<SubheadingModel> subheadings = await db.SubheadingModels.Where(n => n.PribedorInspectionFileID == State.Doc.PribedorInspectionFileID && n.Summary != 0).OrderBy(n => n.Summary).OrderBy(n => n.SubheadingModelID).ToListAsync();
                        foreach (var subheading in subheadings) {
                            // A section header is added whenever Summary differs from the previous
                            // row's. Summary is a 1-based section number, so Summary 3 takes its
                            // label from SummaryLabels[2].
                            if (subheading.Summary != priorSection) {
                                priorSection = subheading.Summary;
                                preview.Add(new SectionPreviewModel() { Name = State.Doc.Properties.SummaryLabels[subheading.Summary - 1].Label });
                                priorHeading = -1;
                                priorForm = -1;
                            }

                            if (subheading.HeadingModelID != priorHeading) {
                                List<HeadingModel> headings = await db.HeadingModels.Where(n => n.HeadingModelID == subheading.HeadingModelID).ToListAsync();
                                if (headings.Count > 0) {
                                    addHeading = true;
                                    heading = headings[0];
                                }
                            }

                            if (heading != null && heading.FormModelID != priorForm) {
                                List<FormModel> forms = await db.FormModels.Where(n => n.FormModelID == heading.FormModelID).ToListAsync();
                                if (forms.Count > 0) {
                                    addForm = true;
                                    form = new FormPreviewModel() { Form = forms[0], State = State };
                                }
                            }

                            if (addForm == true) {
                                addForm = false;
                                priorForm = form.Form.FormModelID;
                                preview.Add(form);
                            }

                            if (addHeading == true) {
                                addHeading = false;
                                priorHeading = heading.HeadingModelID;
                                preview.Add(heading);
                            }

                            subheading.VerboseCombinedNarrative = subheading.VerboseCombinedNarrative + Environment.NewLine;

                            if (State.Doc.Properties.RatingsVisible && subheading.Rating1Visible)
                                preview.Add(new SubheadingPreviewRatingsModel() { State = State, Subheading = subheading, ViewModelRef = this });
                            else
                                preview.Add(new SubheadingPreviewModel() { Subheading = subheading, ViewModelRef = this });

                        }
                    }
                }

                if (cancelToken.IsCancellationRequested) {
                    PreviewBusy = false;
                    return;
                }

                PreviewItems = preview;

            }
            catch (Exception e) {
                await _navigationService.Alert("Error Previewing Summary", e.Message, "OK");
            }
            finally {
                PreviewBusy = false;
            }
        }

        private void PreviewTODOBegin() {
            if (previewCancelToken != null) {
                previewCancelToken.Cancel();
            }
            previewCancelToken = new CancellationTokenSource();
            PreviewTODO(previewCancelToken.Token);
        }

        private async void PreviewTODO(CancellationToken cancelToken) {

            try {
                PreviewBusy = true;
                ObservableCollection<IInspectionComponent> preview = new ObservableCollection<IInspectionComponent>();
                using (PribedorDbContextAsync db = new PribedorDbContextAsync()) {
                    await db.Open();
                }

                if (cancelToken.IsCancellationRequested) {
                    PreviewBusy = false;
                    return;
                }

                PreviewItems = preview;

            }
            catch (Exception e) {
                await _navigationService.Alert("Error Previewing", e.Message, "OK");
            }
            finally {
                PreviewBusy = false;
            }
        }

        private void PreviewBookmarksBegin() {
            if (previewCancelToken != null) {
                previewCancelToken.Cancel();
            }
            previewCancelToken = new CancellationTokenSource();
            PreviewBookmarks(previewCancelToken.Token);
        }

        /// <summary>
        /// Builds the bookmark list from State.Doc.Bookmarks in its stored order, resolving each
        /// bookmark's form, heading and subheading by Index within the inspection file. A form
        /// header is added when the form index changes, and a heading header when the form or
        /// heading index changes, so consecutive bookmarks share headers. Bookmarked subheadings
        /// always use the plain SubheadingPreviewModel, never the ratings layout.
        /// </summary>
        private async void PreviewBookmarks(CancellationToken cancelToken) {

            try {

                PreviewBusy = true;
                ObservableCollection<IInspectionComponent> preview = new ObservableCollection<IInspectionComponent>();

                int priorForm = -1;
                int priorHeading = -1;

                FormPreviewModel form = null;
                HeadingModel heading = null;

                using (PribedorDbContextAsync db = new PribedorDbContextAsync()) {
                    await db.Open();
                    foreach (var bookmark in State.Doc.Bookmarks) {
                        if (bookmark.Form != priorForm) {
                            List<FormModel> forms = await db.FormModels.Where(n => n.PribedorInspectionFileID == State.Doc.PribedorInspectionFileID && n.Index == bookmark.Form).ToListAsync();
                            if (forms.Count > 0) {
                                form = new FormPreviewModel() { Form = forms[0], State = State };
                                preview.Add(form);
                            }
                        }

                        if (bookmark.Form != priorForm || bookmark.Heading != priorHeading) {
                            // The heading is searched within the form found for this bookmark or
                            // an earlier one.
                            List<HeadingModel> headings = await db.HeadingModels.Where(n => n.FormModelID == form.Form.FormModelID && n.Index == bookmark.Heading).ToListAsync();
                            if (headings.Count > 0) {
                                heading = headings[0];
                                preview.Add(heading);
                            }
                        }

                        List<SubheadingModel> subheadings = await db.SubheadingModels.Where(n => n.HeadingModelID == heading.HeadingModelID && n.Index == bookmark.Subheading).ToListAsync();
                        if (subheadings.Count > 0) {
                            subheadings[0].VerboseCombinedNarrative = subheadings[0].VerboseCombinedNarrative + Environment.NewLine;
                            SubheadingPreviewModel subheadingPreview = new SubheadingPreviewModel() { Subheading = subheadings[0], ViewModelRef = this };
                            preview.Add(subheadingPreview);
                        }

                        // The bookmark's own indices, not the rows found, decide when the next
                        // header is due.
                        priorForm = bookmark.Form;
                        priorHeading = bookmark.Heading;
                    }
                }

                if (cancelToken.IsCancellationRequested) {
                    PreviewBusy = false;
                    return;
                }

                PreviewItems = preview;

            }
            catch (Exception e) {
                await _navigationService.Alert("Error Previewing", e.Message, "OK");
            }
            finally {
                PreviewBusy = false;
            }
        }

        IInspectionComponent _selectedPreviewComponent;
        /// <summary>
        /// Tapping a preview row sets this property, which runs SelectPreviewElementCommand. The
        /// command sets it back to null at the end, and that nested call does nothing because the
        /// component is null.
        /// </summary>
        public IInspectionComponent SelectedPreviewComponent {
            get { return _selectedPreviewComponent; }
            set {
                _selectedPreviewComponent = value;
                RaisePropertyChanged("SelectedPreviewComponent");
                SelectPreviewElementCommand.Execute(value);
            }
        }

        /// <summary>
        /// Jumps from a preview row into Inspection mode at the tapped place, and PreviewBusy
        /// blocks other taps while it runs. A heading row selects its form, reloading headings if
        /// the form changes, and then that heading. A subheading row, bare or inside either preview
        /// wrapper, selects its form, then its heading, then the subheading itself. The final
        /// SetNavMode(Inspection) also empties PreviewItems.
        /// </summary>
        public ICommand SelectPreviewElementCommand {
            get {
                return new RelayCommand<IInspectionComponent>(async (IInspectionComponent component) => {
                    if (PreviewBusy == true) return;
                    if (component != null) {
                        PreviewBusy = true;

                        try {
                            HeadingModel heading = component as HeadingModel;
                            if (heading != null) {
                                long formID = heading.FormModelID;
                                FormModel form = (from n in State.Doc.Forms where n.FormModelID == formID select n).FirstOrDefault();
                                if (State.SelectedForm != form) {
                                    Globals.Globals.DrawCancelToken.Cancel();
                                    Globals.Globals.DrawCancelToken = new CancellationTokenSource();

                                    State.SelectedForm = form;
                                    await LoadHeadings(Globals.Globals.DrawCancelToken.Token);
                                }

                                // State.Headings now belongs to the heading's form. If the heading
                                // is not in it, the first heading is used, and with no headings at
                                // all no move is made.
                                var list = from n in State.Headings where n.HeadingModelID == heading.HeadingModelID select n;
                                HeadingModel moveToHeading = null;
                                if (list.Count() > 0)
                                    moveToHeading = list.FirstOrDefault();
                                else if (State.Headings.Count > 0)
                                    moveToHeading = State.Headings[0];

                                if (moveToHeading != null)
                                    await LoadHeadings(Globals.Globals.DrawCancelToken.Token, false, moveTo: moveToHeading);

                                SetNavMode(eNavMode.Inspection);

                            }

                            if (component is SubheadingModel || component is SubheadingPreviewRatingsModel || component is SubheadingPreviewModel) {
                                SubheadingModel subheading = component as SubheadingModel;

                                if (subheading == null) {
                                    SubheadingPreviewRatingsModel ratingsPreview = component as SubheadingPreviewRatingsModel;
                                    if (ratingsPreview != null)
                                        subheading = ratingsPreview.Subheading;
                                }

                                if (subheading == null) {
                                    SubheadingPreviewModel subheadingPreview = component as SubheadingPreviewModel;
                                    if (subheadingPreview != null)
                                        subheading = subheadingPreview.Subheading;
                                }

                                if (subheading != null) {
                                    long headingID = subheading.HeadingModelID;

                                    List<HeadingModel> headings;
                                    using (PribedorDbContextAsync db = new PribedorDbContextAsync()) {
                                        await db.Open();
                                        // The subheading carries only its HeadingModelID, so the
                                        // heading is read from the database to find the form it
                                        // belongs to.
                                        headings = await db.HeadingModels.Where(n => n.HeadingModelID == headingID).ToListAsync();
                                        heading = headings.FirstOrDefault();
                                    }

                                    long formID = heading.FormModelID;
                                    FormModel form = (from n in State.Doc.Forms where n.FormModelID == formID select n).FirstOrDefault();
                                    if (State.SelectedForm != form) {
                                        Globals.Globals.DrawCancelToken.Cancel();
                                        Globals.Globals.DrawCancelToken = new CancellationTokenSource();

                                        State.SelectedForm = form;
                                        await LoadHeadings(Globals.Globals.DrawCancelToken.Token);
                                    }

                                    // LoadHeadings selects the heading and its first subheading,
                                    // then LoadSubheadings loads the list again to land on the
                                    // tapped subheading by ID.
                                    await LoadHeadings(Globals.Globals.DrawCancelToken.Token, false, heading);
                                    await LoadSubheadings(Globals.Globals.DrawCancelToken.Token, false, subheading);

                                    SetNavMode(eNavMode.Inspection);
                                }
                            }
                        }
                        finally {
                            PreviewBusy = false;
                        }
                        SelectedPreviewComponent = null;
                    }

                });
            }
        }

        // Copy and Paste Heading Section

        public ICommand CopyHeadingBeginCommand {
            // Opens the copy-heading panel with the heading's name as the default for the copy.
            // Confirming the panel runs CopyHeadingCommand with the edited CopyHeadingName.
            get {
                return new RelayCommand<HeadingModel>((HeadingModel heading) => {
                    CopyHeadingVisible = true;
                    CopyHeadingName = heading.Name;
                    if (Device.Idiom == TargetIdiom.Phone) {
                        _navigationService.CloseDrawer();
                    }
                });
            }
        }

        bool _copyHeadingVisible = false;
        /// <summary>
        /// While this is true, HeadingListCommand does not open the heading picker.
        /// </summary>
        public bool CopyHeadingVisible {
            get { return _copyHeadingVisible; }
            set {
                _copyHeadingVisible = value;
                RaisePropertyChanged("CopyHeadingVisible");
            }
        }

        private string _copyHeadingName = string.Empty;
        public string CopyHeadingName {
            get { return _copyHeadingName; }
            set {
                _copyHeadingName = value;
                RaisePropertyChanged("CopyHeadingName");
            }
        }

        private bool _copyHeadingBusy;
        /// <summary>
        /// The global token is cancelled before the busy check, so even a rejected second tap stops
        /// a load in progress. After the copy, bookmarks are reloaded because their heading indices
        /// may have shifted, and the headings are reloaded with the copy selected.
        /// </summary>
        public ICommand CopyHeadingCommand {
            get {
                return new RelayCommand<HeadingModel>(async (HeadingModel heading) => {
                    Globals.Globals.DrawCancelToken.Cancel();
                    Globals.Globals.DrawCancelToken = new CancellationTokenSource();

                    if (_copyHeadingBusy)
                        return;
                    _copyHeadingBusy = true;
                    CopyHeadingVisible = false;
                    try {
                        Busy = true;
                        var resultHeading = await CopyHeading(heading, CopyHeadingName);
                        State.Doc.Bookmarks = await Globals.Globals.LoadBookmarks();
                        await LoadHeadings(Globals.Globals.DrawCancelToken.Token, moveTo: resultHeading);
                    }
                    catch (Exception e) {
                        await _navigationService.Alert("Copy Subheading", e.Message, "OK");
                    } finally {
                        _copyHeadingBusy = false;
                        Busy = false;
                    }
                });
            }
        }

        public ICommand CopyHeadingCancelCommand {
            get {
                return new RelayCommand(() => {
                    CopyHeadingVisible = false;
                });
            }
        }

        /// <summary>
        /// Inserts a blank copy of a heading right after the original, in the same form. The
        /// heading, its subheadings and their menu items are read fresh from the database and
        /// rewritten in memory as the new rows. They get new IDs and cleared ID and SubID strings,
        /// and lose narratives, image, bookmark, ratings, summary and the inspected flag. Menu
        /// items come out unchecked, with only Level 0 visible.
        /// </summary>
        private async Task<HeadingModel> CopyHeading( HeadingModel headingToCopy, string name) {
            using (PribedorDbContextAsync db = new PribedorDbContextAsync()) {
                await db.Open();
                var config = await Globals.Globals.GetConfig();
                HeadingModel heading = await db.HeadingModels.Where(n => n.HeadingModelID == headingToCopy.HeadingModelID).FirstAsync();
                FormModel form = await db.FormModels.Where(n => n.FormModelID == heading.FormModelID).FirstAsync();
                heading.Subheadings = await db.SubheadingModels.Where(n => n.HeadingModelID == heading.HeadingModelID).OrderBy(n => n.Index).ToListAsync();
                // The copy takes the given name. The original row stays untouched because this
                // object gets a new ID and is inserted rather than updated.
                heading.Name = name;
                heading.ID = string.Empty;
                heading.SubID = string.Empty;
                // IDs are handed out in order from config.dbIndex. For example, starting at 500
                // the heading gets 500, its first subheading 501, that subheading's three menu
                // items 502 to 504, and the next subheading 505. The counter wraps to 0 when it
                // reaches long.MaxValue.
                heading.HeadingModelID = config.dbIndex;
                // The copy goes at Index + 1, and the later headings are shifted below so that
                // indices stay unique. For example, copying index 3 gives the copy 4 and moves the
                // old 4 and 5 to 5 and 6.
                heading.Index += 1;
                config.dbIndex++;
                if (config.dbIndex == long.MaxValue)
                    config.dbIndex = 0;

                foreach( var subheading in heading.Subheadings ) {
                    subheading.MenuItems = await db.MenuItemModels.Where(n=>n.SubheadingModelID==subheading.SubheadingModelID).OrderBy(n=>n.Index).ToListAsync();
                    subheading.HeadingModelID = heading.HeadingModelID;
                    subheading.SubheadingModelID = config.dbIndex;
                    subheading.ID = string.Empty;
                    subheading.SubID = string.Empty;

                    subheading.Narrative = string.Empty;
                    subheading.VerboseCombinedNarrative = string.Empty;

                    // Changed false means the copy counts as not inspected.
                    subheading.Changed = false;
                    subheading.Bookmark = false;
                    subheading.ImageFilename = string.Empty;

                    subheading.Rating1Checked = false;
                    subheading.Rating2Checked = false;
                    subheading.Rating3Checked = false;
                    subheading.Rating4Checked = false;
                    subheading.Rating5Checked = false;

                    subheading.Summary = 0;

                    config.dbIndex++;
                    if (config.dbIndex == long.MaxValue)
                        config.dbIndex = 0;
                    // Menus are remapped over a snapshot in Index order. Before a menu takes its
                    // new ID, every item whose parent is its old ID is pointed at the new one, so
                    // parent links inside the copy refer to copied items. For example, old item 40
                    // becomes 502, and its child with parent 40 now has parent 502.
                    foreach( var menu in subheading.MenuItems.ToList() ) {
                        menu.SubheadingModelID = subheading.SubheadingModelID;
                        foreach( var childMenu in (from n in subheading.MenuItems where n.ParentMenuItemModelID==menu.MenuItemModelID select n)) {
                            childMenu.ParentMenuItemModelID = config.dbIndex;
                        }
                        menu.MenuItemModelID = config.dbIndex;
                        // Only top-level items start visible, as in a fresh menu where children
                        // appear once their parent is checked.
                        menu.Checked = false;
                        if (menu.Level == 0)
                            menu.Visible = true;
                        else
                            menu.Visible = false;
                        
                        config.dbIndex++;
                        if (config.dbIndex == long.MaxValue)
                            config.dbIndex = 0;
                    }
                }

                // Read from the database, where the original still has its old index, so only the
                // headings after it are shifted; the copy is not inserted yet.
                List<HeadingModel> headings = await db.HeadingModels.Where(n => n.FormModelID == form.FormModelID && n.Index > headingToCopy.Index).OrderBy(n => n.Index).ToListAsync();
                if (headings.Count > 0) {
                    foreach (HeadingModel h in headings)
                        h.Index++;
                    await db.UpdateAllAsync(headings);
                }

                // Bookmarks are keyed by index, so those on later headings of the same form move
                // along with their headings.
                List<BookmarkModel> bookmarks = await db.BookmarkModels.Where(n=>n.PribedorInspectionFileID==form.PribedorInspectionFileID && n.Form==form.Index && n.Heading>headingToCopy.Index).ToListAsync();
                if( bookmarks.Count>0 ) {
                    foreach (BookmarkModel b in bookmarks)
                        b.Heading++;
                    await db.UpdateAllAsync(bookmarks);
                }

                await db.UpdateAsync(config);

                // The counter was saved above; the heading is now inserted, then each subheading
                // followed by its menu items.
                await db.InsertAsync(heading);
                foreach( var subheading in heading.Subheadings ) {
                    await db.InsertAsync(subheading);
                    if (subheading.MenuItems.Count > 0)
                        await db.InsertAllAsync(subheading.MenuItems);
                }

                return heading;
            }
        }

        // Copy and Paste Subheading Section

        public ICommand CopySubheadingBeginCommand {
            // Opens the copy-subheading panel with the subheading's name as the default; it is
            // reached from the long-press path too. Confirming runs CopySubheadingCommand with the
            // edited CopySubheadingName.
            get {
                return new RelayCommand<SubheadingModel>((SubheadingModel subheading) => {
                    CopySubheadingVisible = true;
                    CopySubheadingName = subheading.Name;
                    if (Device.Idiom == TargetIdiom.Phone) {
                        _navigationService.CloseDrawer();
                    }
                });
            }
        }

        bool _copySubheadingVisible = false;
        public bool CopySubheadingVisible {
            get { return _copySubheadingVisible; }
            set {
                _copySubheadingVisible = value;
                RaisePropertyChanged("CopySubheadingVisible");
            }
        }

        private string _copySubheadingName = string.Empty;
        public string CopySubheadingName {
            get { return _copySubheadingName; }
            set {
                _copySubheadingName = value;
                RaisePropertyChanged("CopySubheadingName");
            }
        }

        private bool _copySubheadingBusy;
        /// <summary>
        /// Works like CopyHeadingCommand one level down. It cancels the global token before the
        /// busy check, copies the subheading, reloads bookmarks whose subheading indices may have
        /// shifted, and reloads the subheadings with the copy selected.
        /// </summary>
        public ICommand CopySubheadingCommand {
            get {
                return new RelayCommand<SubheadingModel>(async (SubheadingModel subheading) => {
                    Globals.Globals.DrawCancelToken.Cancel();
                    Globals.Globals.DrawCancelToken = new CancellationTokenSource();

                    if (_copySubheadingBusy)
                        return;
                    _copySubheadingBusy = true;
                    CopySubheadingVisible = false;
                    try {
                        Busy = true;
                        var resultSubheading = await CopySubheading(subheading, CopySubheadingName);
                        State.Doc.Bookmarks = await Globals.Globals.LoadBookmarks();
                        await LoadSubheadings(Globals.Globals.DrawCancelToken.Token, moveTo:resultSubheading);
                    }
                    catch (Exception e) {
                        await _navigationService.Alert("Copy Subheading", e.Message, "OK");
                    }
                    finally {
                        _copySubheadingBusy = false;
                        Busy = false;
                    }
                });
            }
        }

        public ICommand CopySubheadingCancelCommand {
            get {
                return new RelayCommand(() => {
                    CopySubheadingVisible = false;
                });
            }
        } 

        /// <summary>
        /// Inserts a blank copy of a subheading right after the original, in the same heading, with
        /// the given name and a new ID from config.dbIndex. Its menu items are copied unchecked
        /// with only Level 0 visible. Later siblings' Index values and the matching bookmarks'
        /// Subheading values go up by one. For example, copying index 2 gives the copy 3, the old 3
        /// and 4 become 4 and 5, and a bookmark on subheading 3 moves to 4. It returns the new row
        /// so callers can select it.
        /// </summary>
        private async Task<SubheadingModel> CopySubheading( SubheadingModel subheadingToCopy, string name ) {
            using (PribedorDbContextAsync db = new PribedorDbContextAsync()) {
                await db.Open();
                var config = await Globals.Globals.GetConfig();
                SubheadingModel subheading = await db.SubheadingModels.Where(n => n.SubheadingModelID == subheadingToCopy.SubheadingModelID).FirstAsync();
                HeadingModel heading = await db.HeadingModels.Where(n => n.HeadingModelID == subheadingToCopy.HeadingModelID).FirstAsync();
                FormModel form = await db.FormModels.Where(n => n.FormModelID == heading.FormModelID).FirstAsync();
                subheading.MenuItems = await db.MenuItemModels.Where(n => n.SubheadingModelID == subheading.SubheadingModelID).OrderBy(n => n.Index).ToListAsync();
                subheading.SubheadingModelID = config.dbIndex;
                subheading.Index = subheadingToCopy.Index + 1;
                subheading.ID = string.Empty;
                subheading.Name = name;
                subheading.Narrative = string.Empty;
                subheading.VerboseCombinedNarrative = string.Empty;
                subheading.Changed = false;
                subheading.Bookmark = false;
                subheading.ImageFilename = string.Empty;
                subheading.Rating1Checked = false;
                subheading.Rating2Checked = false;
                subheading.Rating3Checked = false;
                subheading.Rating4Checked = false;
                subheading.Rating5Checked = false;
                subheading.Summary = 0;

                config.dbIndex++;
                if (config.dbIndex == long.MaxValue)
                    config.dbIndex = 0;

                // Uses the same parent remapping as CopyHeading: children are pointed at their
                // parent's new ID just before the parent takes it.
                foreach (var menu in subheading.MenuItems.ToList()) {
                    menu.SubheadingModelID = subheading.SubheadingModelID;
                    foreach (var childMenu in (from n in subheading.MenuItems where n.ParentMenuItemModelID == menu.MenuItemModelID select n)) {
                        childMenu.ParentMenuItemModelID = config.dbIndex;
                    }
                    menu.MenuItemModelID = config.dbIndex;
                    menu.Checked = false;
                    if (menu.Level == 0)
                        menu.Visible = true;
                    else
                        menu.Visible = false;

                    config.dbIndex++;
                    if (config.dbIndex == long.MaxValue)
                        config.dbIndex = 0;
                }

                // Queried before the insert, so the copy is not among the rows being shifted.
                List<SubheadingModel> subheadings = await db.SubheadingModels.Where(n => n.HeadingModelID == heading.HeadingModelID && n.Index>subheadingToCopy.Index).OrderBy(n => n.Index).ToListAsync();
                if (subheadings.Count > 0) {
                    foreach (SubheadingModel s in subheadings)
                        s.Index++;
                    await db.UpdateAllAsync(subheadings);
                }

                // Only bookmarks in this form and heading that sit after the original are moved.
                List<BookmarkModel> bookmarks = await db.BookmarkModels.Where(n => n.PribedorInspectionFileID == form.PribedorInspectionFileID && n.Form == form.Index && n.Heading == heading.Index && n.Subheading>subheadingToCopy.Index).ToListAsync();
                if (bookmarks.Count > 0) {
                    foreach (BookmarkModel b in bookmarks)
                        b.Subheading++;
                    await db.UpdateAllAsync(bookmarks);
                }

                // The advanced counter is saved before the new rows are inserted.
                await db.UpdateAsync(config);

                await db.InsertAsync(subheading);
                if (subheading.MenuItems.Count > 0)
                    await db.InsertAllAsync(subheading.MenuItems);

                return (subheading);
            }
        }
    }
}
