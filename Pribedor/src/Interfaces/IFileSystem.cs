/*
 * Declares file access by name: whole-file byte and string reads and writes, deletion, path
 * lookup, and stream-based access.
 */
using System.Threading.Tasks;
using System.IO;

namespace Pribedor.Interfaces
{
    public interface IFileSystem
    {
        string GetFilePath(string file);

        void Write(string File, byte[] bytes);

        byte[] Read(string File);
        Task<int> Read(Stream file, byte[] buf, int offset, int count);

        void Delete(string File);
        Task Write(string File, Stream stream);
        string ReadString(string File);
        void WriteString(string File, string data);

        /// <summary>
        /// Pairs with FlushWriteStream and Close, which take the stream it returns.
        /// </summary>
        Stream GetWriteStream(string File);

        Task FlushWriteStream(Stream stream);

        Stream GetReadStream(string File);
        void Close(Stream file);
    }
}
