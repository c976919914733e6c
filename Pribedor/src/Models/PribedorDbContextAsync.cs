/*
 * Wraps one sqlite-net async connection to the app's local database. Open must run before the
 * database members are used: it gets a connection to Pribedor.db from the platform ISQLite
 * service, attempts to create each table and then sets a flag. The connection, the flag and the
 * lock are static, so every instance shares them and only the first successful Open does the work.
 * Insert, update, delete and execute calls each wait on the shared AsyncLock, so those writes run
 * one at a time. The table properties return queries on the same connection.
 */
using Pribedor.CustomRenderer;
using Pribedor.Helpers;
using Pribedor.Interfaces;
using Pribedor.InspectionModels;
using Pribedor.ViewModels;
using SQLite;
using System;
using System.Collections;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Pribedor.Models
{
    /// <summary>
    /// Stored in PribedorInspectionConfigs. The key has no AutoIncrement, so the caller supplies
    /// it. MaxLength sets the declared column sizes when sqlite-net creates the table.
    /// </summary>
    [TableAttribute("PribedorInspectionConfigs")]
    public class InspectionConfig
    {
        [PrimaryKeyAttribute]
        public long PribedorInspectionConfigID { get; set; }

        [MaxLengthAttribute(100)]
        public string Username { get; set; }

        [MaxLengthAttribute(2000)]
        public string Password { get; set; }

        public string CompanyID { get; set; }
        public long dbIndex { get; set; }
    }

    /// <summary>
    /// Stored in PribedorInspectionFiles with an auto-assigned key. Doc is not a column; DocModel
    /// rows carry this file's ID instead.
    /// </summary>
    [TableAttribute("PribedorInspectionFiles")]
    public class PribedorInspectionFile
    {
        [PrimaryKeyAttribute(), AutoIncrementAttribute()]
        public long PribedorInspectionFileID { get; set; }
        [MaxLengthAttribute(500)]
        public string Filename { get; set; }
        public DateTime? InspectionDate { get; set; }
        public DateTime? DownloadedOn { get; set; }
        public string DownloadedBy { get; set; }
        [Ignore()]
        public virtual DocModel Doc { get; set; }
        public string CompanyID { get; set; }
    }

    public class PribedorDbContextAsync : IDisposable
    {
        /// <summary>
        /// Passed to the ISQLite service as the database file name.
        /// </summary>
        private string _DbFilename = "Pribedor.db";

        public SQLiteAsyncConnection DbConnection
        {
            get
            {
                return _DbConnection;
            }
        }

        public string DbFilename { get => _DbFilename; private set => _DbFilename = value; }

        /// <summary>
        /// Static, so once any instance has opened the database, Open on every later instance
        /// returns at once.
        /// </summary>
        private static bool _opened = false;

        public async Task Open()
        {
            if (!_opened)
            {
                try
                {
                    //INSTANCE THE SQLite CONNECTION ASYNC AND CREATE THE DATABASE FILE
                    _DbConnection = await DependencyService.Get<ISQLite>().GetConnectionAsync(this.DbFilename);
                    //CREATE THE TABLES
                    await this.Initialize();
                    // Set only after table creation has been attempted; if getting the connection
                    // throws, the flag stays false and the next Open tries again.
                    _opened = true;
                }
                catch (Exception e)
                {
                    throw e;
                }

            }
        }
        public async Task UpdateAsync(object item)
        {
            // The using block releases the lock when the update finishes or throws, so a failed
            // write does not hold up later ones.
            using (await this.LockAsync.LockAsync())
            {
                await this.DbConnection.UpdateAsync(item);
            }
        }
        public async Task UpdateAllAsync(System.Collections.IEnumerable items)
        {
            try
            {
                // Failures are reported to App Center Crashes and then rethrown with their
                // original stack, so callers still see them.
                using (await this.LockAsync.LockAsync())
                {
                    await this.DbConnection.UpdateAllAsync(items);
                }

            }
            catch (Exception e)
            {
                Microsoft.AppCenter.Crashes.Crashes.TrackError(e);
                throw;
            }
        }
        public async Task InsertAsync(object item)
        {
            using (await this.LockAsync.LockAsync())
            {
                try
                {
                    await this.DbConnection.InsertAsync(item);
                }
                catch (Exception e)
                {
                    throw e;
                }
                
            }
        }
        public async Task InsertAllAsync(IEnumerable items)
        {
            using (await this.LockAsync.LockAsync())
            {
                try
                {
                    await this.DbConnection.InsertAllAsync(items);
                }
                catch (Exception e)
                {
                    throw e;
                }

            }
        }

        /// <summary>
        /// A static lock shared by every instance; assigning LockAsync replaces it for all of them.
        /// </summary>
        private static AsyncLock _lockAsync = new AsyncLock();
        public AsyncLock LockAsync { get => _lockAsync; set => _lockAsync = value; }

        public async Task ExecuteAsync(string command)
        {
            // Runs raw SQL under the same lock as the other writes.
            using (await this.LockAsync.LockAsync())
            {
                await this.DbConnection.ExecuteAsync(command);
            }
        }

        /// <summary>
        /// Runs SQLite VACUUM through ExecuteAsync, so it waits behind pending writes. A failure is
        /// reported as an App Center analytics event with the message, source and stack trace, and
        /// it is not rethrown.
        /// </summary>
        public async Task CompactDatabase()
        {
            try
            {
                await ExecuteAsync("vacuum");
            }
            catch (Exception e)
            {
                Microsoft.AppCenter.Analytics.Analytics.TrackEvent("CompactDb Error", 
                        new System.Collections.Generic.Dictionary<string, string>()
                            {
                                { "Message", e.Message },
                                { "Source", e.Source },
                                { "StackTrace", e.StackTrace.ToString() }
                            });
            }

        }
        public async Task DeleteAsync(object item)
        {
            using (await this.LockAsync.LockAsync())
            {
                await this.DbConnection.DeleteAsync(item);
            }

        }

        public void Dispose()
        {

        }

        /// <summary>
        /// Each table has its own try block, so a failure on one is ignored and the remaining
        /// tables are still created. For a table that already exists, sqlite-net keeps its rows and
        /// adds any newly declared columns.
        /// </summary>
        private async Task Initialize()
        {
            try
            {
                //CREATE THE TABLE THAT WE NEED THAT REPRESENT A CLASS

                await _DbConnection.CreateTableAsync<InspectionConfig>();
            }
            catch (Exception e)
            {
            }
            try
            {
                //CREATE THE TABLE THAT WE NEED THAT REPRESENT A CLASS

                await _DbConnection.CreateTableAsync<PribedorInspectionFile>();
            }
            catch (Exception e)
            {
            }
            try
            {
                //CREATE THE TABLE THAT WE NEED THAT REPRESENT A CLASS
                await _DbConnection.CreateTableAsync<BookmarkModel>();
            }
            catch (Exception e)
            {
            }
            try
            {
                //CREATE THE TABLE THAT WE NEED THAT REPRESENT A CLASS
                await _DbConnection.CreateTableAsync<DocModel>();
            }
            catch (Exception e)
            {
            }
            try
            {
                //CREATE THE TABLE THAT WE NEED THAT REPRESENT A CLASS
                await _DbConnection.CreateTableAsync<FormModel>();
            }
            catch (Exception e)
            {
            }
            try
            {
                //CREATE THE TABLE THAT WE NEED THAT REPRESENT A CLASS
                await _DbConnection.CreateTableAsync<HeadingModel>();
            }
            catch (Exception e)
            {
            }
            try
            {
                //CREATE THE TABLE THAT WE NEED THAT REPRESENT A CLASS
                await _DbConnection.CreateTableAsync<MenuItemModel>();
            }
            catch (Exception e)
            {
            }
            try
            {
                //CREATE THE TABLE THAT WE NEED THAT REPRESENT A CLASS
                await _DbConnection.CreateTableAsync<PropertiesModel>();
            }
            catch (Exception e)
            {
            }
            try
            {
                //CREATE THE TABLE THAT WE NEED THAT REPRESENT A CLASS
                await _DbConnection.CreateTableAsync<RatingModel>();
            }
            catch (Exception e)
            {
            }
            try
            {
                //CREATE THE TABLE THAT WE NEED THAT REPRESENT A CLASS
                await _DbConnection.CreateTableAsync<SettingsModel>();
            }
            catch (Exception e)
            {
            }
            try
            {
                //CREATE THE TABLE THAT WE NEED THAT REPRESENT A CLASS
                await _DbConnection.CreateTableAsync<SubheadingModel>();
            }
            catch (Exception e)
            {
            }
            


        }

        /// <summary>
        /// Null until the first successful Open, then shared by all instances.
        /// </summary>
        private static SQLiteAsyncConnection _DbConnection = null;

        /// <summary>
        /// Each read builds a fresh query on the shared connection without taking the lock; reading
        /// before Open throws because the connection is still null.
        /// </summary>
        public AsyncTableQuery<PribedorInspectionFile> InspectionFiles => _DbConnection.Table<PribedorInspectionFile>();

        public AsyncTableQuery<DocModel> DocModels => _DbConnection.Table<DocModel>();

        public AsyncTableQuery<FormModel> FormModels => _DbConnection.Table<FormModel>();

        public AsyncTableQuery<HeadingModel> HeadingModels => _DbConnection.Table<HeadingModel>();

        public AsyncTableQuery<SubheadingModel> SubheadingModels => _DbConnection.Table<SubheadingModel>();

        public AsyncTableQuery<MenuItemModel> MenuItemModels => _DbConnection.Table<MenuItemModel>();

        public AsyncTableQuery<PropertiesModel> PropertiesModels => _DbConnection.Table<PropertiesModel>();

        public AsyncTableQuery<BookmarkModel> BookmarkModels => _DbConnection.Table<BookmarkModel>();

        public AsyncTableQuery<InspectionConfig> Configs => _DbConnection.Table<InspectionConfig>();

        public AsyncTableQuery<RatingModel> RatingModels => _DbConnection.Table<RatingModel>();

        public AsyncTableQuery<SettingsModel> SettingsModels => _DbConnection.Table<SettingsModel>();
        



    }
}
