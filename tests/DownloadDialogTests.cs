using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using GARRALIA.SharedClasses.Enums;
using Xunit;

namespace DrareLio.Tests
{
    public class DownloadDialogTests
    {
        /// <summary>
        /// PerformClick runs the click handler on the test thread, and the asserts after each call
        /// rely on the backup being over when it returns.
        /// </summary>
        static void Download(Form form) => ((Button)form.Controls["btn_Download"]).PerformClick();

        [Fact]
        public void DownloadZipsEveryRecordOfTheUnit()
        {
            using (var unit = new StandInUnit(nameof(DeviceFamilyType.GARRALIA2xx)))
            using (var form = StandInUnit.Open(new frmGARRALIADeviceImport()))
            {
                unit.AddRecord("day1/take.wav", new byte[] { 1, 2, 3 });
                unit.AddRecord("notes.txt", new byte[] { 4, 5 });
                // The zip lies beside the unit folder but inside the test's root, so it is not one
                // of the records and Dispose deletes it.
                string zipFile = Path.Combine(unit.Folder, "..", "backup.zip");
                form.Controls["ZipFilePathTxt"].Text = zipFile;

                Download(form);

                using (ZipArchive zip = ZipFile.OpenRead(zipFile))
                {
                    // Names are compared with '/' and sorted, so the check holds whatever
                    // separator and order the archive uses.
                    Assert.Equal(new[] { "day1/take.wav", "notes.txt" }, zip.Entries.Select(e => e.FullName.Replace('\\', '/')).OrderBy(n => n));
                    foreach (ZipArchiveEntry entry in zip.Entries)
                        using (var content = new MemoryStream())
                        {
                            entry.Open().CopyTo(content);
                            Assert.Equal(File.ReadAllBytes(Path.Combine(unit.Records, entry.FullName)), content.ToArray());
                        }
                }
                Assert.Equal("Data compressed in " + zipFile, StandInUnit.Log(form).Last());
            }
        }

        [Fact]
        public void WaveFilesRewriteTheLastLogLineAndOtherFilesAddOne()
        {
            using (var unit = new StandInUnit(nameof(DeviceFamilyType.GARRALIA340)))
            using (var form = StandInUnit.Open(new frmGARRALIADeviceImport()))
            {
                unit.AddRecord("a.wav", new byte[1]);
                unit.AddRecord("b.WAV", new byte[1]);
                unit.AddRecord("c.log", new byte[1]);
                unit.AddRecord("d.txt", new byte[1]);
                form.Controls["ZipFilePathTxt"].Text = Path.Combine(unit.Folder, "..", "backup.zip");

                Download(form);

                // CopyFolder sorts names ordinally, so a.wav and b.WAV come first. Since .wav
                // matches without case, each of them rewrites the last line: the empty one after
                // the start line becomes (1/4). a.wav, then (2/4). b.WAV. After that, c.log and
                // d.txt each add a line.
                Assert.Equal(new[] { "Starting backup data...", "(2/4). b.WAV", "(3/4). c.log", "(4/4). d.txt", "Finish backup data" },
                    StandInUnit.Log(form).Take(5));
            }
        }

        [Fact]
        public void RefreshDuringACopyCannotStartASecondBackup()
        {
            using (var unit = new StandInUnit(nameof(DeviceFamilyType.GARRALIA340)))
            using (var form = StandInUnit.Open(new frmGARRALIADeviceImport()))
            {
                unit.AddRecord("a.txt", new byte[1]);
                form.Controls["ZipFilePathTxt"].Text = Path.Combine(unit.Folder, "..", "backup.zip");

                StandInUnit.ClickWhileBusy(form, "btn_Download", "RefreshBtn", "btn_Download");

                // Assert.Single with a value checks that the start line occurs exactly once, so
                // neither queued click started a second backup.
                Assert.Single(StandInUnit.Log(form), "Starting backup data...");
            }
        }

        [Fact]
        public void ClosingDuringACopyIsRefusedAndCancelsItThenTheNextCloseGoesThrough()
        {
            using (var unit = new StandInUnit(nameof(DeviceFamilyType.GARRALIA340)))
            {
                var form = StandInUnit.Open(new frmGARRALIADeviceImport());
                unit.AddRecord("a.txt", new byte[1]);
                unit.AddRecord("b.txt", new byte[1]);
                string zipFile = Path.Combine(unit.Folder, "..", "backup.zip");
                form.Controls["ZipFilePathTxt"].Text = zipFile;
                bool refused = false;
                // The close sets util.Cancel. At b.txt, StopWhenCancelled, which is subscribed
                // ahead of the util handlers, throws OperationCanceledException before that file
                // is logged, and backupRecordFolder answers false.
                GARRALIA280Server.garralia280ServerTransfertFile closeOnFirstFile = (fileNum, NbfileTotal, fileName) =>
                {
                    form.Close();
                    refused = !form.IsDisposed;
                };
                util.OnTransfertFile += closeOnFirstFile;

                try
                {
                    Download(form);
                }
                finally
                {
                    // util events are static: left subscribed, this handler would close the
                    // dialogs of later tests.
                    util.OnTransfertFile -= closeOnFirstFile;
                }

                Assert.True(refused);
                Assert.Equal(new[] { "Starting backup data...", "", "(1/2). a.txt", "Backup data Cancelled" }, StandInUnit.Log(form));
                Assert.False(File.Exists(zipFile));

                // backupRecordFolder reset Running in its finally, so this close goes through.
                form.Close();

                Assert.True(form.IsDisposed);
            }
        }
    }
}
