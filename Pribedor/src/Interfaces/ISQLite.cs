/*
 * Contract for opening an async SQLite connection for a given database filename.
 */
using SQLite;
using System.Threading.Tasks;

namespace Pribedor.Interfaces
{
    public interface ISQLite
    {
        Task<SQLiteAsyncConnection> GetConnectionAsync(string dbFilename);

    }
}
