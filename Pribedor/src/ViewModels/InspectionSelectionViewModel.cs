/*
 * Backs a screen that lists inspections in two groups: those stored in the local database and
 * those listed by a server service. Init creates the groups, reads the configuration and calls
 * Refresh, which reloads the local list and then the server list. Picking an item goes through
 * SelectedInspection to either the phone or the server selection. A server pick offers a download,
 * which fetches the file, parses it into database rows and image files, marks it Working on the
 * server and refreshes. A phone pick offers open or upload, and upload serializes, sends, marks
 * Complete and deletes the local copy.
 */
namespace Pribedor.ViewModels
{
  using System;
  using System.Collections.Generic;
  using System.Collections.ObjectModel;
  using System.IO;
  using System.Linq;
  using System.ServiceModel;
  using System.Threading.Tasks;
  using System.Windows.Input;
  using GalaSoft.MvvmLight.Command;
  using Pribedor.Controllers;
  using Pribedor.InspectionModels;
  using Pribedor.Interfaces;
  using Pribedor.Models;
  using Pribedor.PribedorListInspections;
  using Pribedor.Utils;
  using ViewModels;
  using Xamarin.Forms;

  public class InspectionSelectionViewModel : BaseViewModelBase
  {
        public InspectionSelectionViewModel(INavigationService navigationService)
        {
            _navigationService = navigationService;
            // The handler runs for each "Init" message whose sender is of this type. When a saved
            // state is being restored and its view was the inspection page, it goes straight there
            // and skips loading the lists. Either way it clears the shared static Restoring flag,
            // so only the first Init after a restore can take this shortcut.
            Xamarin.Forms.MessagingCenter.Subscribe<InspectionSelectionViewModel>(this, "Init", sender =>
            {
                if (BaseViewModelBase.Restoring)
                {
                    if (Globals.Globals.State.SaveState.View == ViewModelLocator.AppPages.Inspection)
                    {
                        NavigateToModel(ViewModelLocator.AppPages.Inspection, false);
                        BaseViewModelBase.Restoring = false;
                    }
                    else
                    {
                        BaseViewModelBase.Restoring = false;
                        Init();
                    }
                }
                else
                    Init();
            });
        }

        /// <summary>
        /// Holds two groups by position: index 0 is the downloaded list and index 1 is the server
        /// list. PhoneInspections, InspectionsOnServer and RetrieveInspectionsFromServer index
        /// these slots directly, so both groups must exist before any of them runs.
        /// </summary>
        private ObservableCollection<InspectionFileGroup> _inspectionGroups = new ObservableCollection<InspectionFileGroup>(); 

    public ObservableCollection<InspectionFileGroup> InspectionGroups
    {
      get
      {
        return _inspectionGroups;
      }
      set
      {
        _inspectionGroups = value;
        RaisePropertyChanged("InspectionGroups");
      }
    }

    private bool _busy = false;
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

        private string _ErrorText = string.Empty;
        public string ErrorText
        {
            get
            {
                return _ErrorText;
            }
            set
            {
                _ErrorText = value;
                RaisePropertyChanged("ErrorText");
            }
        }

        private bool _ErrorVisible = false;
        public bool ErrorVisible
        {
            get
            {
                return _ErrorVisible;
            }
            set
            {
                _ErrorVisible = value;
                RaisePropertyChanged("ErrorVisible");
            }
        }

        /// <summary>
        /// Each read builds a new command. Executing it with a message shows the error banner,
        /// waits five seconds without blocking the caller, then hides it again.
        /// </summary>
        public ICommand ErrorCommand
        {
            get
            {
                return new RelayCommand<string>(async (error) =>
                {
                    ErrorText = error;
                    ErrorVisible = true;
                    await Task.Delay(5000);
                    ErrorVisible = false;

                });
            }
        }

    /// <summary>
    /// IsRefreshing is true only while Refresh runs, so a binding on it can follow the reload.
    /// </summary>
    public ICommand RefreshCommand
    {
      get
      {
        return new RelayCommand(async () =>
        {
          IsRefreshing = true;
          await Refresh();
          IsRefreshing = false;
        });
      }
    }

    /// <summary>
    /// Keeps a reference to the current groups, swaps in a new collection with two empty groups,
    /// and then copies the old items back. Bound views pick up the new collection through the
    /// InspectionGroups change notice, and they still show the previous entries until each reload
    /// replaces its group. The local list is loaded before the server list is requested.
    /// </summary>
    private async Task Refresh()
    {
      try
      {
        InspectionFileGroup tmpInspectionsOnServer = InspectionsOnServer;
        InspectionFileGroup tmpPhoneInspections = PhoneInspections;
        InspectionGroups = new ObservableCollection<InspectionFileGroup>();
        InspectionGroups.Add(new InspectionFileGroup("Downloaded Inspections"));
        InspectionGroups.Add(new InspectionFileGroup("Inspections On Server"));
        PhoneInspections = tmpPhoneInspections;
        InspectionsOnServer = tmpInspectionsOnServer;

        await LoadLocalInspections();
        await RetrieveInspectionsFromServer();

      }
      catch (Exception ex)
      {
      }
    }

    /// <summary>
    /// Returns null until the collection holds two groups. The setter clears group 1 in place and
    /// copies the items in, so the group object the view is bound to stays the same. The value must
    /// not be null, and the second group must already exist.
    /// </summary>
    public InspectionFileGroup InspectionsOnServer
    {
      get
      {
        if (InspectionGroups != null && InspectionGroups.Count > 1)
          return InspectionGroups[1];
        return null;
      }
      set
      {
        InspectionGroups[1].Clear();
        foreach (var item in value)
        {
          InspectionGroups[1].Add(item);
        }
        RaisePropertyChanged("InspectionsOnServer");
      }
    }

    /// <summary>
    /// Works like InspectionsOnServer but on slot 0, through the backing field. It needs a non-null
    /// value and an existing first group.
    /// </summary>
    public InspectionFileGroup PhoneInspections
    {
      get
      {
        if (InspectionGroups != null && InspectionGroups.Count > 0)
          return InspectionGroups[0];
        return null;
      }
      set
      {
        _inspectionGroups[0].Clear();
        foreach (var item in value)
        {
          _inspectionGroups[0].Add(item);
        }
        RaisePropertyChanged("PhoneInspections");
      }
    }

    InspectionFile _selectedInspection;
    /// <summary>
    /// The incoming value is never stored. A non-null value clears the stored selection and raises
    /// the change notice, so the list shows no selected row. The value is then copied into a
    /// PribedorInspectionFile for a Client item or an InspectionOnServer for a Server item.
    /// Assigning that copy to the matching property starts the follow-up, either the open/upload
    /// choice or the download prompt. Setting null only raises the notice.
    /// </summary>
    public InspectionFile SelectedInspection
    {
      get
      {
        return _selectedInspection;
      }
      set
      {
        if (value != null)
          _selectedInspection = null;
        RaisePropertyChanged("SelectedInspection");
        if (value != null)
        {
          if (value.Location == InspectionFile.eLocation.Client)
          {
            SelectedPhoneInspection = new PribedorInspectionFile()
            {
              DownloadedBy = value.DownloadedBy,
              DownloadedOn = value.DownloadedOn,
              Filename = value.File,
              InspectionDate = value.Date,
              PribedorInspectionFileID = value.PribedorInspectionFileID
            };
          }
          else if (value.Location == InspectionFile.eLocation.Server)
          {
            SelectedServerInspection = new InspectionOnServer()
            {
              Filename = value.File,
              InspectionStatus = value.Status,
              Name = value.Name,
              SavedOn = value.Date
            };
          }
        }
      }
    }
    PribedorInspectionFile _SelectedPhoneInspection;
    /// <summary>
    /// A non-null value shows the open/upload choice. Setting null does not hide it; OpenCommand,
    /// UploadCommand and UploadOpenCancelCommand do that.
    /// </summary>
    public PribedorInspectionFile SelectedPhoneInspection
    {
      get
      {
        return _SelectedPhoneInspection;
      }
      set
      {
        if (value != null)
          OpenUploadVisible = true;
        _SelectedPhoneInspection = value;
        RaisePropertyChanged("SelectedPhoneInspection");
      }
    }
    InspectionOnServer _SelectedServerInspection;
    /// <summary>
    /// A non-null value runs ServerInspectionSelectedCommand right away, so picking a server row
    /// goes straight to the download prompt.
    /// </summary>
    public InspectionOnServer SelectedServerInspection
    {
      get
      {
        return _SelectedServerInspection;
      }
      set
      {
        _SelectedServerInspection = value;
        if (value!=null)
          ServerInspectionSelectedCommand.Execute(value);
        RaisePropertyChanged("SelectedServerInspection");
      }
    }

    /// <summary>
    /// The field is shared by every command instance the getter returns. While a prompt or download
    /// is in progress, further server picks are ignored until the flag is reset.
    /// </summary>
    private bool _selectedBusy = false;
    public ICommand ServerInspectionSelectedCommand
    {
      get
      {
        return new RelayCommand<InspectionOnServer>(async (InspectionOnServer inspection) =>
        {
          if (_selectedBusy)
            return;
          _selectedBusy = true;
          
          SelectedInspection = null;
          // Compares the server file name with the File of each downloaded entry. Any match shows
          // the "Already Downloaded" alert instead of the prompt.
          if (!PhoneInspections.Where(w => w.File == inspection.Filename).Any())
          {
            if (await _navigationService.Accept("Download", "Do you wish to download " + inspection.Filename + "?", "Yes", "No"))
            {
              Microsoft.AppCenter.Analytics.Analytics.TrackEvent("Download",
                  new Dictionary<string, string> { 
                      { "Filename", inspection.Filename }});

              await DownloadBegin(inspection);
                        }
                    }
                    else
                    {
              await _navigationService.Alert("Already Downloaded", "The Inspection you are attempting to download already exists on the phone.", "OK");
            }

          _selectedBusy = false;
        });
      }
    }
    private bool _isRefreshing = false;
    public bool IsRefreshing
    {
      get
      {
        return _isRefreshing;
      }
      set
      {
        _isRefreshing = value;
        RaisePropertyChanged("IsRefreshing");
      }
    }

    /// <summary>
    /// Set to the configured user name at the end of Init. The setter raises no change notice.
    /// </summary>
    private string _userInitialized = string.Empty;
    public string UserInitialized
    {
      get
      {
        return _userInitialized;
      }
      set
      {
        _userInitialized = value;
      }
    }

    /// <summary>
    /// Creates the two groups only on the first call, so later Init messages reuse the same group
    /// objects. Uploading is enabled for every user name except "sample". The open/upload choice is
    /// hidden before the lists reload.
    /// </summary>
    public async void Init()
    {
      try
      {
        if (InspectionGroups.Count == 0)
        {
          InspectionGroups.Add(new InspectionFileGroup("Downloaded Inspections"));
          InspectionGroups.Add(new InspectionFileGroup("Inspections On Server"));
        }
        var conf = await Globals.Globals.GetConfig();
        UploadEnabled = (conf.Username != "sample");
        OpenUploadVisible = false;
        await Refresh();
        UserInitialized = conf.Username;
      }
      catch (Exception ex)
      {
        throw ex;
      }
    }

    private bool _downloadPaneVisible = false;
    public bool DownloadPaneVisible
    {
      get
      {
        return _downloadPaneVisible;
      }
      set
      {
        _downloadPaneVisible = value;
        RaisePropertyChanged("DownloadPaneVisible");
      }
    }
    private string _downloadCaption;
    public string DownloadCaption
    {
      get
      {
        return _downloadCaption;
      }
      set
      {
        _downloadCaption = value;
        RaisePropertyChanged("DownloadCaption");
      }
    }

    /// <summary>
    /// Replaces the contents of group 0 with a freshly loaded list.
    /// </summary>
    private async Task LoadLocalInspections()
    {
      PhoneInspections = await LoadLocalInspectionsAsync();
    }

    private bool _UploadEnabled = false;
    public bool UploadEnabled
    {
      get
      {
        return _UploadEnabled;
      }
      set
      {
        _UploadEnabled = value;
        RaisePropertyChanged("UploadEnabled");
      }
    }
    private bool _OpenUploadVisible = false;
    public bool OpenUploadVisible
    {
      get
      {
        return _OpenUploadVisible;
      }
      set
      {
        _OpenUploadVisible = value;
        RaisePropertyChanged("OpenUploadVisible");
      }
    }
    /// <summary>
    /// Open and upload each have their own reentry flag, so one does not block the other.
    /// </summary>
    private bool _openBusy = false;
    private bool _uploadBusy = false;
    /// <summary>
    /// Requires SelectedPhoneInspection to be set. The steps run in this order: hide the choice,
    /// show busy, load the inspection through Globals.Load, make the record the application's
    /// BindingContext, clear the selection, and navigate. Navigation therefore happens only after
    /// the load has finished.
    /// </summary>
    public ICommand OpenCommand
    {
      get
      {
        return new RelayCommand(async () =>
        {
          if (_openBusy)
            return;
          _openBusy = true;

          OpenUploadVisible = false;
          Busy = true;
          Microsoft.AppCenter.Analytics.Analytics.TrackEvent("Open",
                  new Dictionary<string, string> { 
                      { "Filename", SelectedPhoneInspection.Filename }});

          var inspRec = SelectedPhoneInspection;

          await Globals.Globals.Load(inspRec);

          Application.Current.BindingContext = inspRec;

          SelectedInspection = null;
          Busy = false;
          OpenInspectionCommand.Execute(null);
          _openBusy = false;
        });
      }
    }
    /// <summary>
    /// Uploads the selected phone inspection, then clears the selection. Upload reports its own
    /// failures, so the busy flag is reset afterwards.
    /// </summary>
    public ICommand UploadCommand
    {
      get
      {
        return new RelayCommand(async () =>
        {
          if (_uploadBusy)
            return;
          _uploadBusy = true;
          OpenUploadVisible = false;
          await Upload(SelectedPhoneInspection);
          SelectedInspection = null;
          _uploadBusy = false;
        });
      }
    }
    /// <summary>
    /// Hides the open/upload choice and clears the selection without doing anything else.
    /// </summary>
    public ICommand UploadOpenCancelCommand
    {
      get
      {
        return new RelayCommand(() =>
          {
            OpenUploadVisible = false;
            SelectedInspection = null;
          });
      }
    }

    /// <summary>
    /// Reads the inspection file rows of the configured company, sorted by file name, and maps each
    /// one to a Client entry with status "Downloaded". The name drops ".rce", so "House12.rce"
    /// becomes "House12". On any error the failure is tracked, the banner shows it, and the entries
    /// mapped before the error are still returned.
    /// </summary>
    private async Task<InspectionFileGroup> LoadLocalInspectionsAsync()
    {
      var rval = new InspectionFileGroup("Downloaded Inspections");

      try
      {
        var config = await Globals.Globals.GetConfig();

            using (PribedorDbContextAsync db = new PribedorDbContextAsync())
            {
                await db.Open();
                var items = await db.InspectionFiles.Where(n => n.CompanyID == config.CompanyID).OrderBy(o => o.Filename).ToListAsync();
                // Reading InspectionDate.Value throws for a row that has no date. The catch below
                // handles that case.
                foreach (PribedorInspectionFile item in items)
                {
                    rval.Add(new InspectionFile()
                    {
                        File = item.Filename,
                        Date = item.InspectionDate.Value,
                        DownloadedBy = item.DownloadedBy,
                        DownloadedOn = item.DownloadedOn,
                        Location = InspectionFile.eLocation.Client,
                        Name = item.Filename.Replace(".rce", ""),
                        Status = "Downloaded",
                        PribedorInspectionFileID = item.PribedorInspectionFileID
                    });
                }
            }

      }
      catch (Exception ex)
      {
        Microsoft.AppCenter.Crashes.Crashes.TrackError(ex);
        ErrorCommand.Execute("Could not load local inspections list: " + ex.Message);
      }

      return rval;
    }

    /// <summary>
    /// Deletes image files first and then database rows. The cover image comes from the first
    /// DocModel row. Subheading images are removed only under headings of type
    /// HeadingWithMultipleImages in each form of this inspection. Names that are not plain file
    /// names are skipped, so no file outside the folder given by GetFilePath is touched.
    /// </summary>
    public async Task DeleteInspectionAsync(PribedorInspectionFile inspFile)
        {
            IFileSystem fileSystem = DependencyService.Get<IFileSystem>();
            using (var db = new PribedorDbContextAsync())
    {
      await db.Open();

      List<DocModel> docs = await db.DocModels.Where(w => w.PribedorInspectionFileID == inspFile.PribedorInspectionFileID).ToListAsync();
      if (docs.Count > 0)
      {
        DocModel docItem = docs[0];
        if (!string.IsNullOrEmpty(docItem.CoverImageFile))
        {
          string path = fileSystem.GetFilePath(docItem.CoverImageFile);
          fileSystem.Delete (path);
        }
      }
      var forms = await db.FormModels.Where(w => w.PribedorInspectionFileID == inspFile.PribedorInspectionFileID).OrderBy(o => o.FormModelID).ToListAsync();

      foreach (var form in forms) // FormModel form
      {
        // get all the heading images.
        var headings = await db.HeadingModels.Where(w => w.PribedorInspectionFileID == form.PribedorInspectionFileID && w.FormModelID == form.FormModelID && w.HeadingType == (int)Utils.ParseInspection.eHeadingType.HeadingWithMultipleImages).ToListAsync();

        foreach (var heading in headings)
        {
          // Subheadings are matched to the heading by file ID and HeadingModelID.
          var subHeadings = await db.SubheadingModels.Where(w => w.PribedorInspectionFileID == heading.PribedorInspectionFileID && w.HeadingModelID == heading.HeadingModelID).ToListAsync();

          foreach(var subheading in subHeadings)
          {
            if (IsPlainFileName(subheading.ImageFilename))
            {
              string path = fileSystem.GetFilePath(subheading.ImageFilename);
                        fileSystem.Delete (path);
                    }
                }

        }
      }
      // Removes the rows of every table keyed by this file ID, with the PribedorInspectionFiles
      // row last. The file ID is a numeric key written directly into each statement.
      await db.ExecuteAsync("DELETE FROM PribedorDocs WHERE PribedorInspectionFileID = " + inspFile.PribedorInspectionFileID);
      await db.ExecuteAsync("DELETE FROM PribedorProperties WHERE PribedorInspectionFileID = " + inspFile.PribedorInspectionFileID);
      await db.ExecuteAsync("DELETE FROM PribedorBookmarks WHERE PribedorInspectionFileID = " + inspFile.PribedorInspectionFileID);
      await db.ExecuteAsync("DELETE FROM PribedorRatings WHERE PribedorInspectionFileID = " + inspFile.PribedorInspectionFileID);
      await db.ExecuteAsync("DELETE FROM PribedorMenuItems WHERE PribedorInspectionFileID = " + inspFile.PribedorInspectionFileID);
      await db.ExecuteAsync("DELETE FROM PribedorSubheadings WHERE PribedorInspectionFileID = " + inspFile.PribedorInspectionFileID);
      await db.ExecuteAsync("DELETE FROM PribedorHeadings WHERE PribedorInspectionFileID = " + inspFile.PribedorInspectionFileID);
      await db.ExecuteAsync("DELETE FROM PribedorForms WHERE PribedorInspectionFileID = " + inspFile.PribedorInspectionFileID);
      await db.ExecuteAsync("DELETE FROM PribedorInspectionFiles WHERE PribedorInspectionFileID = " + inspFile.PribedorInspectionFileID);

      // Compacts the database after the deletes.
      await db.CompactDatabase();

    }
  }

    /// <summary>
    /// Group 1 is marked busy for the whole call, and the finally block clears it even after a
    /// failure. Both Name and Filename come from the service's Name, and the list is sorted by
    /// InspectionDate with the oldest first. If the call fails, the banner shows the error and
    /// group 1 keeps the items that Refresh restored.
    /// </summary>
    private async Task RetrieveInspectionsFromServer()
    {
      try
      {
        InspectionGroups[1].Busy = true;
        var conf = await Globals.Globals.GetConfig();
        InspectionsWrapper inspSVR = new InspectionsWrapper();
        IUserAccountsCredentials userCred = new IUserAccountsCredentials
        {
          User = conf.Username,
          Password = conf.Password
        };
        IListInspectionsInspections inspections = await inspSVR.GetInspections(userCred);

        List<InspectionOnServer> svrList = inspections.InspectionList
          .OrderBy(o => o.InspectionDate)
          .Select(s => new InspectionOnServer() { Name = s.Name, Filename = s.Name, InspectionStatus = s.Status.ToString(), SavedOn = s.InspectionDate })
          .ToList();

        InspectionFileGroup serverGroup = new InspectionFileGroup("Inspections On Server");
        foreach (var item in svrList)
        {
          InspectionFile iFile = new InspectionFile()
          {
            Date = item.SavedOn,
            DownloadedBy = string.Empty,
            File = item.Filename,
            Name = item.Filename.Replace(".rce", ""),
            Location = InspectionFile.eLocation.Server,
            Status = item.InspectionStatus
          };

          serverGroup.Add(iFile);
        }
        // Assigning through the property copies the items into the existing group 1 rather than
        // replacing it.
        InspectionsOnServer = serverGroup;
        RaisePropertyChanged("InspectionsOnServer");
      }
      catch (Exception ex)
      {
        ErrorCommand.Execute("Failed to Get Inspections from the Server: " + ex.Message);
      }
      finally
      {
        InspectionGroups[1].Busy = false;
      }
    }



    /// <summary>
    /// Sets the status to Working on the server only after the file has been downloaded and parsed.
    /// UpdateInspectionStatus reports its own service failures, so Refresh still runs after one.
    /// Any other failure shows the "Download Failed" alert, and the pane is hidden in every case.
    /// </summary>
    public async Task DownloadBegin(InspectionOnServer inspection)
    {
      try
      {
        DownloadCaption = "Downloading";
        DownloadPaneVisible = true;
        var conf = await Globals.Globals.GetConfig();
        await AzureStorageUtils.Download(conf.CompanyID, inspection.Filename);

        DownloadCaption = "Preparing Inspection";

        await PrepareDownloadedInspection(inspection, conf.CompanyID);

        await UpdateInspectionStatus(inspection.Filename, modEnumStatusEnum.Working);
        await Refresh();
      }
      catch (Exception ex)
      {
        await _navigationService.Alert("Download Failed", "Failed To Download Inspection From Server: " + ex.Message, "OK");
      }
      finally
      {
        DownloadPaneVisible = false;
      }
    }

    /// <summary>
    /// Inserts the inspection file row first, so every parsed element can be stamped with its ID.
    /// The parser starts numbering at config.dbIndex and returns the next free index, which is
    /// saved back into the configuration. If parsing fails, the index is reset from
    /// ParseInspection.DatabaseID, saved on a best-effort basis, the partial inspection is deleted,
    /// and the error is rethrown with a "Failed To Parse Inspection:" prefix.
    /// </summary>
    private async Task PrepareDownloadedInspection(InspectionOnServer inspection, string CompanyID)
    {
      var config = await Globals.Globals.GetConfig();
      // 2. put it in the database.
      using (var db = new PribedorDbContextAsync())
      {
                await db.Open();
                PribedorInspectionFile iFile =
                  new PribedorInspectionFile()
                  {
                    Filename = inspection.Filename,
                    InspectionDate = inspection.SavedOn,
                    DownloadedOn = DateTime.Now,
                    DownloadedBy = config.Username,
                    CompanyID = CompanyID
                  };
        await db.InsertAsync(iFile);

        // Reads back the assigned ID. Sorting by ID descending picks the newest row when the same
        // file name was downloaded before.
        iFile = await db.InspectionFiles.Where(w => w.Filename == inspection.Filename).OrderByDescending(o => o.PribedorInspectionFileID).Take(1).FirstAsync();



        DocModel doc = new DocModel();

                List<FormModel> forms = new List<FormModel>();
                List<HeadingModel> headings = new List<HeadingModel>();
                List<SubheadingModel> subheadings = new List<SubheadingModel>();
                List<MenuItemModel> menuitems = new List<MenuItemModel>();
                List<BookmarkModel> bookmarks = new List<BookmarkModel>();
                string coverFile = string.Empty;

        try
        {
          // 3. parse it
          IFileSystem fileSystem;
          fileSystem = DependencyService.Get<IFileSystem>();

          IParseInspection parser = DependencyService.Get<IParseInspection>();

          long nextDbIndex = await parser.ParseAsync(fileSystem.GetFilePath(inspection.Filename), async element =>
          {
            if (element is DocModel)
            {
              doc = (DocModel)element;
              doc.PribedorInspectionFileID = iFile.PribedorInspectionFileID;
              // Holds only a cover name already set by an earlier image callback. If the DocModel
              // arrives first, the stored cover name stays empty.
              doc.CoverImageFile = coverFile;
              await db.InsertAsync(doc);
            }
            else if (element is PropertiesModel)
            {
              PropertiesModel prop = (PropertiesModel)element;
              prop.PribedorInspectionFileID = iFile.PribedorInspectionFileID;
              foreach (RatingModel r in prop.Ratings)
              {
                r.PribedorInspectionFileID = iFile.PribedorInspectionFileID;
              }
              // Properties and their ratings are inserted as soon as they arrive, after each
              // rating has been stamped with the file ID.
              await db.InsertAsync(prop);
              await db.InsertAllAsync(prop.Ratings);
            }
            else if (element is BookmarkModel)
            {
              BookmarkModel bookmark = (BookmarkModel)element;
              bookmark.PribedorInspectionFileID = iFile.PribedorInspectionFileID;
              // Uses the ID of the most recent DocModel, so bookmarks depend on the document
              // element arriving before them.
              bookmark.DocModelID = doc.DocModelID;
              bookmarks.Add(bookmark);
            }
            else if (element is FormModel)
            {
              FormModel form = (FormModel)element;
              form.PribedorInspectionFileID = iFile.PribedorInspectionFileID;
              forms.Add(form);
              // Forms are written in batches of 10, headings and subheadings in batches of 100,
              // and menu items in batches of 200. For example, 250 menu items give one insert of
              // 200 during parsing and one of 50 in the flush after it.
              if (forms.Count == 10)
              {
                await db.InsertAllAsync(forms);
                forms.Clear();
              }
            }
            else if (element is HeadingModel)
            {
              HeadingModel heading = (HeadingModel)element;
              heading.PribedorInspectionFileID = iFile.PribedorInspectionFileID;
              headings.Add(heading);
              if (headings.Count == 100)
              {
                await db.InsertAllAsync(headings);
                headings.Clear();
              }
            }
            else if (element is SubheadingModel)
            {
              SubheadingModel subheading = (SubheadingModel)element;
              subheading.PribedorInspectionFileID = iFile.PribedorInspectionFileID;
              subheadings.Add(subheading);
              if (subheadings.Count == 100)
              {
                await db.InsertAllAsync(subheadings);
                subheadings.Clear();
              }
            }
            else if (element is MenuItemModel)
            {
              MenuItemModel menuitem = (MenuItemModel)element;
              menuitem.PribedorInspectionFileID = iFile.PribedorInspectionFileID;
              menuitems.Add(menuitem);
              if (menuitems.Count == 200)
              {
                await db.InsertAllAsync(menuitems);
                menuitems.Clear();
              }
            }
            else if (element is ImageCallbackModel)
                        {
                            ImageCallbackModel imgCallback = element as ImageCallbackModel;
                            // Images with no bytes are skipped. "CoverImage.jpg" is renamed with
                            // the file ID, so ID 42 gives "CoverImage42.jpg". This keeps cover
                            // images of different inspections apart and lets DeleteInspectionAsync
                            // find the file through CoverImageFile.
                            if (imgCallback.bytes.Length > 0)
                            {
                                if (imgCallback.imageName == "CoverImage.jpg")
                                {
                                    // rename the file
                                    imgCallback.imageName = "CoverImage" + iFile.PribedorInspectionFileID + ".jpg";
                                    coverFile = imgCallback.imageName;
                                }
                                try
                                {
                                    // Only plain file names are written, so an image name from the
                                    // parsed file cannot point to another folder.
                                    if (IsPlainFileName(imgCallback.imageName))
                                    {
                                        string imagePath = fileSystem.GetFilePath(imgCallback.imageName);
                                        fileSystem.Write(imagePath, imgCallback.bytes);
                                    }
                                }
                                catch
                                {
                                    throw;
                                }


                            }
                        }
          }, config.dbIndex);

          config.dbIndex = nextDbIndex;

          // Writes the partial batches still held after parsing, with the bookmarks last.
          if (forms.Count > 0)
            await db.InsertAllAsync(forms);
          if (headings.Count > 0)
            await db.InsertAllAsync(headings);
          if (subheadings.Count > 0)
            await db.InsertAllAsync(subheadings);
          if (menuitems.Count > 0)
            await db.InsertAllAsync(menuitems);
          if (bookmarks.Count > 0)
            await db.InsertAllAsync(bookmarks);

          // need to save db id
          await db.UpdateAsync(config);
        }
        catch (Exception ex)
        {
          // save the databaseID
          try
          {
                        // Resets the saved index to ParseInspection.DatabaseID. A failure while
                        // saving it is ignored, so the cleanup below still runs.
                        config.dbIndex = ParseInspection.DatabaseID;
            await db.UpdateAsync(config);
          }
          catch
          {
            // do nothing
          }

          // delete the inspection
          await DeleteInspectionAsync(iFile);

          DownloadPaneVisible = false;
          throw new Exception("Failed To Parse Inspection:" + ex.Message);
        }

      }
    }

    /// <summary>
    /// Accepts only a bare file name. It rejects null, empty, "." and "..", any '/', '\' or ':',
    /// and any name that Path.GetFileName would change. For example, "img1.jpg" passes, while
    /// "../img1.jpg" and "C:img1.jpg" fail. An ArgumentException from Path for invalid characters
    /// also counts as not plain.
    /// </summary>
    private static bool IsPlainFileName(string name)
    {
      if (string.IsNullOrEmpty(name) || name == "." || name == "..")
        return false;
      if (name.IndexOf('/') >= 0 || name.IndexOf('\\') >= 0 || name.IndexOf(':') >= 0)
        return false;
      try
      {
        return Path.GetFileName(name) == name;
      }
      catch (ArgumentException)
      {
        return false;
      }
    }

    /// <summary>
    /// The order matters: serialize, upload under the company ID, mark Complete, delete the local
    /// copy, then refresh. Status failures are reported inside UpdateInspectionStatus and do not
    /// stop the delete. Any other failure shows an alert and keeps the local copy, and the pane is
    /// hidden in every case.
    /// </summary>
    public async Task Upload(PribedorInspectionFile inspFile)
    {
      try
      {
        DownloadCaption = "Preparing to Upload";
        DownloadPaneVisible = true;

                var conf = await Globals.Globals.GetConfig();

        // 1. create the xml file
        await SerializeInspection.Serialize(inspFile);

        // 2. upload the xml + Pictures
        DownloadCaption = "Uploading";
        await AzureStorageUtils.Upload(conf.CompanyID, inspFile.Filename);

        // 3. update the status
        DownloadCaption = "Finishing";
        await UpdateInspectionStatus(inspFile.Filename, modEnumStatusEnum.Complete);

        // 4. Clean Up
        await DeleteInspectionAsync(inspFile);

        await Refresh();
        SelectedInspection = null;
      }
      catch (Exception ex)
      {
        await _navigationService.Alert("Uploading", ex.Message, "OK");
      }
      finally
      {
        DownloadPaneVisible = false;
      }
    }

    /// <summary>
    /// Sends the new status as a Pocket record. Only a return value of Item1 counts as success. Any
    /// other value, or an exception from the service call, hides the pane and shows an alert
    /// instead of throwing, so callers continue with their next step.
    /// </summary>
    private async Task UpdateInspectionStatus(string InspectionName, modEnumStatusEnum NewStatus)
        {
            InspectionsWrapper service = new InspectionsWrapper();
            IListInspectionsInspectionObject objInspection = new IListInspectionsInspectionObject()
            {
                InspectionName = InspectionName,
                Status = NewStatus,
                ManagementData = "",
                RecordType = IListInspectionsInspectionRecordType.Pocket
            };
            InspectionConfig config = await Globals.Globals.GetConfig();
            IUserAccountsCredentials Credentials = new IUserAccountsCredentials
            {
                User = config.Username,
                Password = config.Password
            };
            try
            {
                IListInspectionsReturnCondition objRetVal = await service.UpdateInspectionStatus(Credentials, objInspection);
                if (objRetVal.Value != modEnumReturnBoolean.Item1)
                {
                    DownloadPaneVisible = false;
                    await _navigationService.Alert("Change Status", "Could not update status on the server: " + objRetVal.Value.ToString(), "OK");
                }
            }
            catch (Exception ex)
            {
                DownloadPaneVisible = false;
                await _navigationService.Alert("Change Status", "Could not update status on the server: " + ex.Message, "OK");
            }
        }

    /// <summary>
    /// Navigates to the inspection page. OpenCommand runs this after the selected inspection has
    /// been loaded.
    /// </summary>
    public ICommand OpenInspectionCommand
    {
      get
      {
        return new RelayCommand(() =>
          {
            NavigateToModel(ViewModelLocator.AppPages.Inspection, false);
          });
      }
    }


  }
}
