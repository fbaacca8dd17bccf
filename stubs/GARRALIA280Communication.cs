// Stand-in for the maker's communication with a GARRALIA unit plugged into the PC. No unit is
// reached: the folder named by the GARRALIA_DEVICE environment variable plays the unit, a unit
// path such as /etc/init.d/S02SDcardMount is that path under the folder, and its records/
// folder is the unit's SD card record partition.
namespace GARRALIA280Server
{
    using System;
    using System.IO;
    using System.Linq;

    public delegate void garralia280ServerTransfertFile(int fileNum, int NbfileTotal, string fileName);
    public delegate void garralia280ServerTransfertProgress(int transferredBytes, int totalBytes, string msg);
    public delegate void garralia280ServerException(string message);

    public class GARRALIA280Communication
    {
        public event garralia280ServerTransfertFile OnServerTransfertFile;
        public event garralia280ServerTransfertProgress OnServerTransfertProgress;
        public event garralia280ServerException OnServerException;

        /// <summary>
        /// Read at each call, so a unit can be plugged in or removed while the program runs.
        /// </summary>
        static string Unit
        {
            get { return Environment.GetEnvironmentVariable("GARRALIA_DEVICE"); }
        }

        static string Records
        {
            get { return Path.Combine(Unit, "records"); }
        }

        public bool isDeviceConnected()
        {
            return !string.IsNullOrEmpty(Unit) && Directory.Exists(Unit);
        }

        /// <summary>
        /// The unit's application is not played, so there is nothing to stop or restart.
        /// </summary>
        public bool Start(bool restart)
        {
            return isDeviceConnected();
        }

        public void Stop(bool restart, bool wait)
        {
        }

        public bool uploadFile(string localFile, string unitPath)
        {
            return Run(() => Copy(1, 1, Path.GetFileName(localFile), localFile, OnUnit(unitPath)));
        }

        public bool setFileMod777(string unitPath)
        {
            return isDeviceConnected() && File.Exists(OnUnit(unitPath));
        }

        public bool GetRecordSize(ref double size)
        {
            long bytes = 0;
            bool done = Run(() => bytes = Directory.GetFiles(Records, "*", SearchOption.AllDirectories).Sum(f => new FileInfo(f).Length));
            size = bytes / 1048576.0;
            return done;
        }

        public bool GetRecordPartitionSize(ref long size)
        {
            long bytes = 0;
            bool done = Run(() => bytes = DiskOf(Unit).TotalSize);
            size = bytes / 1048576;
            return done;
        }

        public bool backupRecordFolder(string localFolder)
        {
            return Run(() => CopyFolder(Records, localFolder));
        }

        public bool formatSDCard(bool quick)
        {
            return Run(() =>
            {
                Directory.Delete(Records, true);
                Directory.CreateDirectory(Records);
            });
        }

        public bool restoreRecordFolder(string localFolder)
        {
            return Run(() => CopyFolder(localFolder, Records));
        }

        static string OnUnit(string unitPath)
        {
            return Path.Combine(Unit, unitPath.TrimStart('/'));
        }

        /// <summary>
        /// The disk whose mount point is the longest one that holds path.
        /// </summary>
        static DriveInfo DiskOf(string path)
        {
            string full = Path.GetFullPath(path).TrimEnd('/', '\\') + Path.DirectorySeparatorChar;

            return DriveInfo.GetDrives()
                .Where(d => full.StartsWith(d.Name.TrimEnd('/', '\\') + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase))
                .OrderBy(d => d.Name.Length).Last();
        }

        void CopyFolder(string from, string to)
        {
            string[] files = Directory.GetFiles(from, "*", SearchOption.AllDirectories);
            Array.Sort(files, StringComparer.Ordinal);

            for (int i = 0; i < files.Length; i++)
            {
                string name = files[i].Substring(from.Length).TrimStart('/', '\\');
                Copy(i + 1, files.Length, name, files[i], Path.Combine(to, name));
            }
        }

        void Copy(int fileNum, int NbfileTotal, string fileName, string from, string to)
        {
            OnServerTransfertFile?.Invoke(fileNum, NbfileTotal, fileName);

            Directory.CreateDirectory(Path.GetDirectoryName(to));
            File.Copy(from, to, true);

            int length = (int)new FileInfo(to).Length;
            OnServerTransfertProgress?.Invoke(length, length, fileName);
        }

        /// <summary>
        /// Answers false when no unit is there. A failure of the file work raises
        /// OnServerException and answers false; any other exception goes up to the caller.
        /// </summary>
        bool Run(Action work)
        {
            if (!isDeviceConnected())
                return false;

            try
            {
                work();
                return true;
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                OnServerException?.Invoke(ex.Message);
                return false;
            }
        }
    }
}
