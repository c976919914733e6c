/*
 * Holds application-wide static state: a lazily cached inspection config, the current
 * AppStateModel and the SettingsModel. Load takes an inspection file and, inside one database
 * context, fills State with its document, properties, forms, bookmarks and ratings. It then walks
 * down to the first form, its first heading and that heading's first subheading to fill the
 * heading, subheading and menu-item lists. Each Load helper opens its own context and runs its
 * query while holding that context's async lock. LoadBookmarks reads State.InspectionFile, so that
 * must be set before it is called.
 */
using Xamarin.Forms;
using PCLStorage;
using System.Threading.Tasks;
using System;
using System.Linq;
using Newtonsoft.Json;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Threading;
using Pribedor.Models;
using Pribedor.InspectionModels;
using Pribedor.Utils;
using Pribedor.Helpers;

namespace Pribedor.Globals
{
    public class Globals
    {
        public static CancellationTokenSource DrawCancelToken = new CancellationTokenSource();
        private static AppStateModel _state = new AppStateModel();
        private static SettingsModel _Settings = new SettingsModel();

        /// <summary>
        /// Null means the config has not been loaded yet; GetConfig fills it and ClearConfig resets
        /// it.
        /// </summary>
        private static InspectionConfig _config = null;

        /// <summary>
        /// Queries the first Configs row only on the first call or after ClearConfig; later calls
        /// return the same cached instance without opening a database.
        /// </summary>
        public static async Task<InspectionConfig> GetConfig()
        {
            if (_config == null)
            {
                using (var db = new PribedorDbContextAsync())
                {
                    await db.Open();
                    _config = await db.Configs.FirstAsync();
                }
            }
            return _config;
        }

        /// <summary>
        /// Forces the next GetConfig call to read the config from the database again.
        /// </summary>
        public static void ClearConfig()
        {
            _config = null;
        }

        public static AppStateModel State
        {
            get { return _state; }
            set { _state = value; }
        }

        /// <summary>
        /// The getter never returns null: if null is assigned through the setter, the next read
        /// replaces it with a new default SettingsModel.
        /// </summary>
        public static SettingsModel Settings
        {
            get
            {
                if (_Settings == null)
                    _Settings = new SettingsModel();

                return _Settings;
            }
            set { _Settings = value; }
        }

        public static async Task Load(PribedorInspectionFile Inspection)
        {
            try
            {
                // The file is stored before the ID check. A null file, or one with an ID of zero
                // or less, still replaces State.InspectionFile while the rest of State keeps its
                // previous contents.
                State.InspectionFile = Inspection;
                if (State.InspectionFile != null && State.InspectionFile.PribedorInspectionFileID > 0)
                {
                    using (var db = new PribedorDbContextAsync())
                    {
                        await db.Open();

                        // Stored settings replace the in-memory ones only when a row exists;
                        // otherwise the current Settings stay in place.
                        var savedSettings = await db.SettingsModels.FirstOrDefaultAsync();
                        if (savedSettings != null)
                            Settings = savedSettings;

                        // load the doc
                        State.Doc =
                            await db.DocModels
                            .Where(w => w.PribedorInspectionFileID == State.InspectionFile.PribedorInspectionFileID)
                            .FirstAsync();

                        // load the props
                        var props = await db.PropertiesModels
                            .Where(w => w.PribedorInspectionFileID == State.InspectionFile.PribedorInspectionFileID)
                            .FirstAsync();

                        // When no properties row comes back, the document keeps whatever
                        // Properties object it already had, and the ratings loaded below are
                        // attached to that object.
                        if (props != null)
                            State.Doc.Properties = props;

                        // load the forms
                        State.Doc.Forms =
                            await db.FormModels
                            .Where(w => w.PribedorInspectionFileID == State.InspectionFile.PribedorInspectionFileID)
                            .OrderBy(o => o.FormModelID)
                            .ToListAsync();

                        // LoadBookmarks opens a separate context and filters on
                        // State.InspectionFile, which was assigned at the top of this method.
                        State.Doc.Bookmarks = await Globals.LoadBookmarks();

                        // Ordering by RatingNumber fixes which rating fills which slot below: list
                        // position 0 feeds slot 1, and position 4 feeds slot 5.
                        State.Doc.Properties.Ratings =
                             await db.RatingModels
                            .Where(w => w.PribedorInspectionFileID == State.InspectionFile.PribedorInspectionFileID)
                            .OrderBy(o => o.RatingNumber)
                            .ToListAsync();

                        // Selects the first item at each level in turn. When a level comes back
                        // empty, its selection is set to null and the levels beneath it are not
                        // reloaded, so their lists and selections keep the values they held before
                        // this call.
                        if (State.Doc.Forms.Count > 0)
                        {
                            State.SelectedForm = State.Doc.Forms[0];

                            State.Headings = await Globals.LoadHeadings(State.SelectedForm);
                            if (State.Headings.Count > 0)
                            {
                                State.SelectedHeading = State.Headings[0];

                                State.Subheadings = await Globals.LoadSubheadings(State.SelectedHeading);
                                if (State.Subheadings.Count > 0)
                                {
                                    State.SelectedSubheading = State.Subheadings[0];

                                    // Menu items are loaded only when a first subheading exists,
                                    // and they are fetched by its ID.
                                    State.MenuItems = await Globals.LoadMenuItems(State.SelectedSubheading.SubheadingModelID);
                                }
                                else
                                    State.SelectedSubheading = null;
                            }
                            else
                                State.SelectedHeading = null;
                        }
                        else
                            State.SelectedForm = null;


                        // Each of the five slot blocks makes slot N visible only when at least N
                        // ratings were loaded and rating N has a non-empty Header. Take ratings
                        // with headers "Exterior", "" and "Roof": slots 1 and 3 show those names,
                        // slot 2 is hidden because its header is empty, and slots 4 and 5 are
                        // hidden because Count is 3.
                        if (State.Doc.Properties.Ratings.Count > 0 && !string.IsNullOrEmpty(State.Doc.Properties.Ratings[0].Header))
                        {
                            State.Rating1Visible = true;
                            State.Rating1Name = State.Doc.Properties.Ratings[0].Header;
                        }
                        else
                        {
                            State.Rating1Visible = false;
                            State.Rating1Name = "";
                        }

                        if (State.Doc.Properties.Ratings.Count > 1 && !string.IsNullOrEmpty(State.Doc.Properties.Ratings[1].Header))
                        {
                            State.Rating2Visible = true;
                            State.Rating2Name = State.Doc.Properties.Ratings[1].Header;
                        }
                        else
                        {
                            State.Rating2Visible = false;
                            State.Rating2Name = "";
                        }

                        if (State.Doc.Properties.Ratings.Count > 2 && !string.IsNullOrEmpty(State.Doc.Properties.Ratings[2].Header))
                        {
                            State.Rating3Visible = true;
                            State.Rating3Name = State.Doc.Properties.Ratings[2].Header;
                        }
                        else
                        {
                            State.Rating3Visible = false;
                            State.Rating3Name = "";
                        }

                        if (State.Doc.Properties.Ratings.Count > 3 && !string.IsNullOrEmpty(State.Doc.Properties.Ratings[3].Header))
                        {
                            State.Rating4Visible = true;
                            State.Rating4Name = State.Doc.Properties.Ratings[3].Header;
                        }
                        else
                        {
                            State.Rating4Visible = false;
                            State.Rating4Name = "";
                        }

                        if (State.Doc.Properties.Ratings.Count > 4 && !string.IsNullOrEmpty(State.Doc.Properties.Ratings[4].Header))
                        {
                            State.Rating5Visible = true;
                            State.Rating5Name = State.Doc.Properties.Ratings[4].Header;
                        }
                        else
                        {
                            State.Rating5Visible = false;
                            State.Rating5Name = "";
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Any failure is logged and swallowed. State may then be partly updated, because
                // the steps before the failing query have already been applied.
                Logging.Error(ex, "LoadInspectionFileDetails");
            }
        }

        #region Load Misc Objects

        /// <summary>
        /// Fetches the current inspection file's bookmarks, then sorts them in memory by Form,
        /// Heading and Subheading. Returns an empty list when none match, and needs
        /// State.InspectionFile to be non-null.
        /// </summary>
        public static async Task<List<BookmarkModel>> LoadBookmarks()
        {
            using (var db = new PribedorDbContextAsync())
            {
                await db.Open();

                var bookmarks = new List<BookmarkModel>();
                // Disposing the releaser at the end of the using block gives the lock back, so the
                // lock is held only while the query runs.
                using (var releaser = await db.LockAsync.LockAsync())
                {
                    var dbmarks = await db.BookmarkModels.Where(w => w.PribedorInspectionFileID == State.InspectionFile.PribedorInspectionFileID).ToListAsync();

                    bookmarks = dbmarks
                        .OrderBy(n => n.Form)
                        .ThenBy(n => n.Heading)
                        .ThenBy(n => n.Subheading)
                        .Select(n => n)
                        .ToList();
                }
                return bookmarks;
            }
        }

        /// <summary>
        /// Returns only the form's headings of the Narrative type, ordered by Index; headings of
        /// any other type are left out.
        /// </summary>
        public static async Task<List<HeadingModel>> LoadHeadings(FormModel form)
        {
            using (var db = new PribedorDbContextAsync())
            {
                await db.Open();

                var headings = new List<HeadingModel>();
                using (var releaser = await db.LockAsync.LockAsync())
                {
                    headings = await db.HeadingModels
                        .Where(w => w.FormModelID == form.FormModelID && w.HeadingType == (int)ParseInspection.eHeadingType.Narrative)
                        .OrderBy(n => n.Index)
                        .ToListAsync();
                }
                return headings;
            }
        }

        /// <summary>
        /// Matches on HeadingModelID and returns the heading's subheadings in ascending Index
        /// order.
        /// </summary>
        public static async Task<List<SubheadingModel>> LoadSubheadings(HeadingModel heading)
        {
            using (var db = new PribedorDbContextAsync())
            {
                await db.Open();

                var subheadings = new List<SubheadingModel>();
                using (var releaser = await db.LockAsync.LockAsync())
                {
                    subheadings = await db.SubheadingModels
                        .Where(w => w.HeadingModelID == heading.HeadingModelID)
                        .OrderBy(n => n.Index)
                        .ToListAsync();
                }
                return subheadings;
            }
        }

        /// <summary>
        /// Takes the subheading's ID rather than the model, so a caller can load menu items without
        /// holding a SubheadingModel.
        /// </summary>
        public static async Task<List<MenuItemModel>> LoadMenuItems(Int64 subheadingModelID)
        {
            using (var db = new PribedorDbContextAsync())
            {
                await db.Open();

                var menuItems = new List<MenuItemModel>();
                using (var releaser = await db.LockAsync.LockAsync())
                {
                    menuItems =
                        await db.MenuItemModels
                        .Where(w => w.SubheadingModelID == subheadingModelID)
                        .OrderBy(n => n.Index)
                        .ToListAsync();
                }
                return menuItems;
            }
        }

        #endregion Misc Objects
    }

}
