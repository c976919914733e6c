/*
 * Contract for parsing an inspection file asynchronously, passing parsed objects to an async
 * callback.
 */
using System;
using System.Threading.Tasks;

namespace Pribedor.Interfaces
{
    public interface IParseInspection
    {
        Task<long> ParseAsync(string filename,Func<object, Task> callBack, long dbIndex);

    }
}
