// Stand-in for PCLStorage: the file calls that FileProcessor makes, done on System.IO.
// Every call finishes before it returns, so no caller's thread is needed (App waits on them).
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;

namespace PCLStorage
{
    public enum CreationCollisionOption { GenerateUniqueName, ReplaceExisting, FailIfExists, OpenIfExists }

    public enum FileAccess { Read, ReadAndWrite }

    public interface IFolder
    {
        string Path { get; }
        Task<IFile> CreateFileAsync(string desiredName, CreationCollisionOption option, CancellationToken cancellationToken = default);
    }

    public interface IFile
    {
        string Path { get; }
        Task<Stream> OpenAsync(FileAccess fileAccess, CancellationToken cancellationToken = default);
        Task DeleteAsync(CancellationToken cancellationToken = default);
        Task MoveAsync(string newPath, CancellationToken cancellationToken = default);
        Task<string> ReadAllTextAsync();
        Task WriteAllTextAsync(string contents);
    }

    public interface IFileSystem
    {
        IFolder LocalStorage { get; }
        Task<IFile> GetFileFromPathAsync(string path, CancellationToken cancellationToken = default);
        Task<IFolder> GetFolderFromPathAsync(string path, CancellationToken cancellationToken = default);
    }

    public static class FileSystem
    {
        public static IFileSystem Current { get; } = new DesktopFileSystem();
    }

    class DesktopFileSystem : IFileSystem
    {
        // The app's own folder under the machine's local application data (XDG_DATA_HOME here).
        public IFolder LocalStorage
        {
            get
            {
                string root = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData, System.Environment.SpecialFolderOption.Create);
                string path = System.IO.Path.Combine(root, Assembly.GetEntryAssembly()?.GetName().Name ?? "app");
                Directory.CreateDirectory(path);
                return new DiskFolder(path);
            }
        }

        public Task<IFile> GetFileFromPathAsync(string path, CancellationToken cancellationToken = default)
        {
            return Task.FromResult<IFile>(File.Exists(path) ? new DiskFile(path) : null);
        }

        public Task<IFolder> GetFolderFromPathAsync(string path, CancellationToken cancellationToken = default)
        {
            return Task.FromResult<IFolder>(Directory.Exists(path) ? new DiskFolder(path) : null);
        }
    }

    class DiskFolder : IFolder
    {
        public DiskFolder(string path) { Path = path; }

        public string Path { get; }

        public Task<IFile> CreateFileAsync(string desiredName, CreationCollisionOption option, CancellationToken cancellationToken = default)
        {
            string path = System.IO.Path.Combine(Path, desiredName);
            // GenerateUniqueName and FailIfExists act here like OpenIfExists, keeping and
            // returning an existing file, whereas PCLStorage picks a new name or fails for those
            // options.
            if (option == CreationCollisionOption.ReplaceExisting || !File.Exists(path))
                File.WriteAllBytes(path, new byte[0]);
            return Task.FromResult<IFile>(new DiskFile(path));
        }
    }

    class DiskFile : IFile
    {
        public DiskFile(string path) { Path = path; }

        public string Path { get; private set; }

        public Task<Stream> OpenAsync(FileAccess fileAccess, CancellationToken cancellationToken = default)
        {
            Stream stream = fileAccess == FileAccess.Read ? File.OpenRead(Path) : File.Open(Path, FileMode.Open, System.IO.FileAccess.ReadWrite);
            return Task.FromResult(stream);
        }

        public Task DeleteAsync(CancellationToken cancellationToken = default)
        {
            File.Delete(Path);
            return Task.CompletedTask;
        }

        public Task MoveAsync(string newPath, CancellationToken cancellationToken = default)
        {
            File.Move(Path, newPath, true);
            Path = newPath;
            return Task.CompletedTask;
        }

        public Task<string> ReadAllTextAsync()
        {
            return Task.FromResult(File.ReadAllText(Path));
        }

        public Task WriteAllTextAsync(string contents)
        {
            File.WriteAllText(Path, contents);
            return Task.CompletedTask;
        }
    }
}
