/*
 * Android implementation of IFileSystem, registered with the Xamarin.Forms dependency service,
 * that reads and writes files as bytes, text or streams. GetFilePath builds paths inside an
 * RceFiles folder under the personal folder and creates that folder on first use. The other
 * methods take full paths. Each write method deletes an existing file before writing. Streams from
 * GetWriteStream and GetReadStream stay open until the caller passes them to FlushWriteStream or
 * Close.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Pribedor.Droid.Implementations;
using Pribedor.Interfaces;
using Xamarin.Forms;

[assembly: Xamarin.Forms.Dependency(typeof(FileSystem_Android))]
namespace Pribedor.Droid.Implementations
{
    public class FileSystem_Android : IFileSystem
    {
        public void Delete(string File)
        {
            System.IO.File.Delete(File);
        }

        public string GetFilePath(string filename)
        {
            string path = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "RceFiles");
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            return System.IO.Path.Combine(path, filename);
        }

        public byte[] Read(string File)
        {

            return System.IO.File.ReadAllBytes(File);
        }

        /// <summary>
        /// Reads up to count bytes into buf starting at offset and returns the number read, which
        /// is 0 at end of file. The stream must be a FileStream.
        /// </summary>
        async public Task<int> Read(Stream file, byte[] buf, int offset, int count)
        {
            FileStream readFile = file as FileStream;
            return await readFile.ReadAsync(buf, offset, count);
        }

        public void Write(string File, byte[] bytes)
        {
            if (System.IO.File.Exists(File))
            {
                System.IO.File.Delete(File);
            }
                System.IO.File.WriteAllBytes(File, bytes);
        }

        public string ReadString(string File)
        {
            // A missing file yields an empty string instead of an exception.
            if (System.IO.File.Exists(File))
            {
                return System.IO.File.ReadAllText(File);
            }

            return string.Empty;
        }

        public void WriteString(string File, string data)
        {
            if (System.IO.File.Exists(File))
            {
                System.IO.File.Delete(File);
            }

            System.IO.File.WriteAllText(File, data);
        }

        public System.IO.Stream GetWriteStream(string File)
        {
            if (System.IO.File.Exists(File))
            {
                System.IO.File.Delete(File);
            }

            FileStream fileStream = System.IO.File.Create(File);

            return fileStream;
        }

        async public Task Write(string File, System.IO.Stream stream)
        {
            if (System.IO.File.Exists(File))
            {
                System.IO.File.Delete(File);
            }

            using (FileStream toFile = System.IO.File.Create(File))
            {
                // Copies in chunks of up to 64000 bytes until ReadAsync returns 0. A 150000-byte
                // source typically reads 64000, 64000 and 22000 bytes, then 0.
                var buffer = new byte[64000];
                int bytesRead = await stream.ReadAsync(buffer, 0, 64000);

                while (bytesRead > 0)
                {
                    await toFile.WriteAsync(buffer, 0, bytesRead);
                    bytesRead = await stream.ReadAsync(buffer, 0, 64000);
                }
            }
        }
        /// <summary>
        /// Flushes buffered data before closing, for streams obtained from GetWriteStream.
        /// </summary>
        async public Task FlushWriteStream(System.IO.Stream stream)
        {
            FileStream fileStream = stream as FileStream;
            await fileStream.FlushAsync();
            fileStream.Close();
        }

        public System.IO.Stream GetReadStream(string File)
        {
            return System.IO.File.OpenRead(File);
        }

        public void Close(System.IO.Stream file)
        {
            FileStream fileStream = file as FileStream;
            fileStream.Close();
        }
    }
}
