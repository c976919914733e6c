/*
 * Supplies SQLite connections through the Xamarin.Forms dependency service, opening the given
 * database file in the app's personal folder.
 */
using Pribedor.Interfaces;
using System;
using SQLite;
using Xamarin.Forms;
using System.IO;
using System.Threading.Tasks;

[assembly: Dependency(typeof(Pribedor.Droid.Implementations.SQLite_Android))]
namespace Pribedor.Droid.Implementations
{
    public class SQLite_Android : ISQLite
    {
        public SQLite_Android()
        {
        }

        async Task<SQLiteAsyncConnection> ISQLite.GetConnectionAsync(string dbFilename)
        {
            try
            {
                string path = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), dbFilename);
                // false is storeDateTimeAsTicks, so DateTime values are stored as text rather than
                // ticks.
                var connection = new SQLiteAsyncConnection(path, false);
                await Task.Delay(1);
                return connection;
            }
            catch (Exception ex)
            {

                throw ex;
            }

        }
    }
}
