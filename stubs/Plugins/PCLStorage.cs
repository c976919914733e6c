// Stand-in for the PCLStorage package (not served by any registry): works over System.IO;
// LocalStorage is SpecialFolder.Personal, the folder where the Android implementations keep app data.
using System;
using System.IO;
using System.Threading.Tasks;

namespace PCLStorage
{
    /// <summary>
    /// The package also has GenerateUniqueName and FailIfExists; this stub has only these two.
    /// </summary>
    public enum CreationCollisionOption { ReplaceExisting, OpenIfExists }

    /// <summary>
    /// The package's IFile also names, opens, renames and moves its file; here it can only be
    /// deleted.
    /// </summary>
    public interface IFile
    {
        Task DeleteAsync();
    }

    public interface IFolder
    {
        string Path { get; }
        Task<IFolder> CreateFolderAsync(string desiredName, CreationCollisionOption option);
        Task<IFile> CreateFileAsync(string desiredName, CreationCollisionOption option);
    }

    public class FileSystem
    {
        public static FileSystem Current { get; } = new FileSystem();

        public IFolder LocalStorage => new FileSystemFolder(Environment.GetFolderPath(Environment.SpecialFolder.Personal));
    }

    public class FileSystemFolder : IFolder
    {
        public FileSystemFolder(string path) { Path = path; }

        public string Path { get; }

        public Task<IFolder> CreateFolderAsync(string desiredName, CreationCollisionOption option)
        {
            var path = System.IO.Path.Combine(Path, desiredName);
            if (option == CreationCollisionOption.ReplaceExisting && Directory.Exists(path))
                Directory.Delete(path, true);
            Directory.CreateDirectory(path);
            return Task.FromResult<IFolder>(new FileSystemFolder(path));
        }

        public Task<IFile> CreateFileAsync(string desiredName, CreationCollisionOption option)
        {
            var path = System.IO.Path.Combine(Path, desiredName);
            if (option == CreationCollisionOption.ReplaceExisting || !File.Exists(path))
                File.Create(path).Dispose();
            return Task.FromResult<IFile>(new FileSystemFile(path));
        }
    }

    public class FileSystemFile : IFile
    {
        public FileSystemFile(string path) { Path = path; }

        public string Path { get; }

        public Task DeleteAsync()
        {
            File.Delete(Path);
            return Task.CompletedTask;
        }
    }
}
