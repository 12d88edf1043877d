/*
 * Lists files under the synchronization root and describes each one with its size and CRC32.
 * GetFilesInfoAsync walks the listing recursively and, for each name, builds a HarmonieFileInfo
 * from a path relative to the root, then hashes the file. The listing itself runs synchronously
 * and is only wrapped in a completed Task.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Milerix.Harmonie.Interfaces;

namespace Milerix.Harmonie
{
    /// <summary>
    /// Liste les fichiers d'un dossier relatif à la racine ; les noms rendus sont relatifs à ce dossier.
    /// Un dossier absent ne contient rien.
    /// </summary>
    class DirectoryLister : IDirectory
    {
        public Task<string[]> GetFilesAsync(string path) => GetFilesAsync(path, "*", false);

        public Task<string[]> GetFilesAsync(string path, string searchPattern) => GetFilesAsync(path, searchPattern, false);

        public Task<string[]> GetFilesAsync(string path, string searchPattern, bool bRecurs)
        {
            // A null path lists the root itself.
            string dir = Path.Combine(SyncHelper.Instance.RootPath.PlatformRootPath, path ?? string.Empty);
            if (!Directory.Exists(dir))
                return Task.FromResult(new string[0]);
            // Names are relative to dir, so a recursive listing returns "sub/a.db" for a file in a
            // subfolder.
            return Task.FromResult(Directory.GetFiles(dir, searchPattern, bRecurs ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly)
                                            .Select(f => Path.GetRelativePath(dir, f)).ToArray());
        }

        public Task<List<IFileInfo>> GetFilesInfoAsync(string path) => GetFilesInfoAsync(path, "*");

        /// <summary>
        /// Les fichiers du dossier et de ses sous-dossiers, avec leur taille et leur CRC32
        /// </summary>
        public async Task<List<IFileInfo>> GetFilesInfoAsync(string path, string searchPattern)
        {
            var infos = new List<IFileInfo>();
            // Always recursive. Joining path with each returned name gives back a path relative to
            // the root, e.g. "data" and "sub/a.db" give "data/sub/a.db".
            foreach (var file in await GetFilesAsync(path, searchPattern, true))
            {
                var info = new HarmonieFileInfo();
                info.FromRelativePath(Path.Combine(path ?? string.Empty, file), SyncHelper.Instance.RootPath.PlatformRootPath);
                await info.ComputeCRC();
                infos.Add(info);
            }
            return infos;
        }
    }

    /// <summary>
    /// Un fichier sous la racine : RelativePath est relatif à la racine
    /// </summary>
    class HarmonieFileInfo : IFileInfo
    {
        public string RelativePath { get; set; }
        public string AbsolutePath { get; set; }
        public string FileName { get; set; }
        public long FileSize { get; set; }
        public int Crc32 { get; set; }

        public async Task ComputeCRC()
        {
            // Reads the whole file into memory, so AbsolutePath must already be set by
            // FromAbsolutePath or FromRelativePath. The unchecked cast keeps the bits, so a hash
            // of 0xFFFFFFFF is stored as -1.
            Crc32 = unchecked((int)System.IO.Hashing.Crc32.HashToUInt32(await File.ReadAllBytesAsync(AbsolutePath)));
        }

        public bool Exists() => File.Exists(AbsolutePath);

        public void FromRelativePath(string aFilePath, string rootPath) => FromAbsolutePath(Path.Combine(rootPath, aFilePath), rootPath);

        public void FromAbsolutePath(string aFilePath, string rootPath)
        {
            // GetFullPath resolves "." and ".." before RelativePath is computed against rootPath;
            // a file that does not exist gets size 0.
            AbsolutePath = Path.GetFullPath(aFilePath);
            RelativePath = Path.GetRelativePath(rootPath, AbsolutePath);
            FileName = Path.GetFileName(AbsolutePath);
            FileSize = Exists() ? new System.IO.FileInfo(AbsolutePath).Length : 0;
        }

        public override string ToString() => $"{RelativePath} {FileSize} {Crc32}";
    }
}
