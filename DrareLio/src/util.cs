namespace DrareLio
{
    using GARRALIA.SharedClasses.Enums;
    using GARRALIA280Server;
    using System;
    using System.IO;
    using System.Linq;

    /// <summary>
    /// Transfers to and from the unit, the local GARRALIA folders and disk sizes, shared by the
    /// dialogs. The unit is reached only through GARRALIA280Communication.
    /// </summary>
    public static class util
    {
        /// <summary>
        /// Where the unit reads its database.
        /// </summary>
        internal const string DeviceDatabasePath = @"/usr/share/garralia/garralia280.db";

        public static event garralia280ServerTransfertFile OnTransfertFile;
        public static event garralia280ServerTransfertFile OnTransfertWave;
        public static event garralia280ServerTransfertProgress OnTransfertProgress;
        public static event garralia280ServerException OnException;

        /// <summary>
        /// Set by a dialog that is closed; backupRecordFolder stops before its next file.
        /// </summary>
        public static bool Cancel;
        /// <summary>
        /// True while backupRecordFolder or ExportDeviceDatabase runs.
        /// </summary>
        public static bool Running;

        public static string GetGARRALIAPublicFolder()
        {
            string documents = Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments);

            // Mono has no public documents folder and answers an empty path.
            if (string.IsNullOrEmpty(documents))
                documents = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);

            return Directory.CreateDirectory(Path.Combine(documents, "GARRALIA")).FullName;
        }

        /// <summary>
        /// A new, empty folder at each call: callers zip or restore all that it holds.
        /// </summary>
        public static string GetTempGARRALIAPublicFolder()
        {
            return Directory.CreateDirectory(Path.Combine(GetGARRALIAPublicFolder(), "Temp", Guid.NewGuid().ToString("N"))).FullName;
        }

        /// <summary>
        /// Free space in MB on the disk whose mount point is the longest one that holds path.
        /// </summary>
        public static long FreeDiskSize(string path)
        {
            string full = Path.GetFullPath(path).TrimEnd('/', '\\') + Path.DirectorySeparatorChar;

            DriveInfo disk = DriveInfo.GetDrives()
                .Where(d => full.StartsWith(d.Name.TrimEnd('/', '\\') + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase))
                .OrderBy(d => d.Name.Length).Last();

            return disk.AvailableFreeSpace / 1048576;
        }

        public static long FreeLocalDiskSize()
        {
            return FreeDiskSize(GetGARRALIAPublicFolder());
        }

        public static bool backupRecordFolder(DeviceFamilyType family, string folder)
        {
            Cancel = false;
            Running = true;

            try
            {
                GARRALIA280Communication server = new GARRALIA280Communication();
                // Subscribed first, so a Cancel set during a file stops the copy before the next.
                server.OnServerTransfertFile += StopWhenCancelled;

                return Connect(server).backupRecordFolder(folder);
            }
            catch (OperationCanceledException)
            {
                return false;
            }
            finally
            {
                Running = false;
            }
        }

        /// <summary>
        /// Throws when the upload fails, so no caller reads a failed export as done.
        /// </summary>
        public static void ExportDeviceDatabase(DeviceFamilyType family, string sourceFile)
        {
            Running = true;

            try
            {
                if (!Connect(new GARRALIA280Communication()).uploadFile(sourceFile, DeviceDatabasePath))
                    throw new IOException("FAILED to Export database to the " + family + " device");
            }
            finally
            {
                Running = false;
            }
        }

        static GARRALIA280Communication Connect(GARRALIA280Communication server)
        {
            server.OnServerTransfertFile += ServerTransfertFile;
            server.OnServerTransfertProgress += (transferredBytes, totalBytes, msg) => OnTransfertProgress?.Invoke(transferredBytes, totalBytes, msg);
            server.OnServerException += message => OnException?.Invoke(message);
            return server;
        }

        static void StopWhenCancelled(int fileNum, int NbfileTotal, string fileName)
        {
            if (Cancel)
                throw new OperationCanceledException();
        }

        static void ServerTransfertFile(int fileNum, int NbfileTotal, string fileName)
        {
            if (fileName.EndsWith(".wav", StringComparison.OrdinalIgnoreCase))
                OnTransfertWave?.Invoke(fileNum, NbfileTotal, fileName);
            else
                OnTransfertFile?.Invoke(fileNum, NbfileTotal, fileName);
        }
    }
}
