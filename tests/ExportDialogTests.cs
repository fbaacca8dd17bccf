using System.IO;
using GARRALIA.SharedClasses.Enums;
using Xunit;

namespace DrareLio.Tests
{
    public class ExportDialogTests
    {
        [Fact]
        public void ExportPutsTheEmbeddedDatabaseOnAGARRALIA340()
        {
            using (var unit = new StandInUnit(nameof(DeviceFamilyType.GARRALIA340)))
            using (var form = StandInUnit.Open(new frmGARRALIADeviceExport()))
            {
                ((System.Windows.Forms.Button)form.Controls["btn_Upload"]).PerformClick();

                // Trimmed as OnUnit trims it: with a leading '/', Path.Combine would answer the
                // database path alone, outside the unit.
                Assert.Equal(Properties.Resources.garralia280, File.ReadAllBytes(Path.Combine(unit.Folder, util.DeviceDatabasePath.TrimStart('/'))));
                Assert.Equal("Export database OK", form.Controls["StatusLbl"].Text);
            }
        }

        [Fact]
        public void RefreshDuringAnExportCannotStartASecondOne()
        {
            using (var unit = new StandInUnit(nameof(DeviceFamilyType.GARRALIA340)))
            using (var form = StandInUnit.Open(new frmGARRALIADeviceExport()))
            {
                int uploads = 0;
                // Copy raises one file event per upload, so the count must stay at one after
                // Refresh and Upload are queued into the first upload.
                GARRALIA280Server.garralia280ServerTransfertFile countUpload = (fileNum, NbfileTotal, fileName) => uploads++;
                util.OnTransfertFile += countUpload;

                try
                {
                    StandInUnit.ClickWhileBusy(form, "btn_Upload", "RefreshBtn", "btn_Upload");
                }
                finally
                {
                    util.OnTransfertFile -= countUpload;
                }

                Assert.Equal(1, uploads);
            }
        }

        [Fact]
        public void AFailedExportThrowsSoTheDialogNeverReadsExportOK()
        {
            using (var unit = new StandInUnit(nameof(DeviceFamilyType.GARRALIA340)))
            {
                // The unit is unplugged after detection.
                Directory.Delete(unit.Folder, true);

                // With the folder gone, Run answers false before any work, so uploadFile fails and
                // ExportDeviceDatabase throws. The source is never read, so any existing file
                // serves.
                Assert.Throws<IOException>(() => util.ExportDeviceDatabase(DeviceFamilyType.GARRALIA340, typeof(util).Assembly.Location));
                // The finally resets Running even when the export throws.
                Assert.False(util.Running);
            }
        }

        [Fact]
        public void DetectionEnablesExportOnlyForAUnitAndSendsOnlyToAGARRALIA340()
        {
            using (var unit = new StandInUnit(nameof(DeviceFamilyType.GARRALIA280)))
            using (var form = StandInUnit.Open(new frmGARRALIADeviceExport()))
            {
                Assert.Equal("GARRALIA2xx device detected", form.Controls["DeviceLbl"].Text);

                ((System.Windows.Forms.Button)form.Controls["btn_Upload"]).PerformClick();

                // Files lists files only, so the empty records folder does not count: nothing was
                // sent to this GARRALIA280 unit.
                Assert.Empty(StandInUnit.Files(unit.Folder));
            }

            // The first unit's Dispose cleared GARRALIA_DEVICE, so no unit is found.
            using (var form = StandInUnit.Open(new frmGARRALIADeviceExport()))
            {
                Assert.Equal("No device detected", form.Controls["DeviceLbl"].Text);
                Assert.False(form.Controls["btn_Upload"].Enabled);
            }
        }
    }
}
