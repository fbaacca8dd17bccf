using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GARRALIA.SharedClasses.Enums;
using Xunit;

namespace DrareLio.Tests
{
    public class SDCardFixDialogTests
    {
        [Fact]
        public void RepairInstallsTheMountScriptAndKeepsTheRecords()
        {
            using (var unit = new StandInUnit(nameof(DeviceFamilyType.GARRALIA340)))
            {
                unit.AddRecord("day1/take.wav", new byte[] { 1, 2, 3 });
                unit.AddRecord("day1/notes.txt", new byte[] { 4 });
                unit.AddRecord("index.log", new byte[] { 5 });
                // Maps each relative path to its bytes; Assert.Equal on the two dictionaries fails
                // on any lost, added or changed record.
                Func<Dictionary<string, byte[]>> records = () => StandInUnit.Files(unit.Records).ToDictionary(f => f, f => File.ReadAllBytes(Path.Combine(unit.Records, f)));
                var before = records();

                using (var form = StandInUnit.Open(new frmSDCardFix()))
                {
                    ((Button)form.Controls["RepairBtn"]).PerformClick();

                    Assert.Equal(Properties.Resources.S02SDcardMount, File.ReadAllBytes(Path.Combine(unit.Folder, "etc", "init.d", "S02SDcardMount")));
                    Assert.Equal(before, records());
                    // Skip(6) against two expected lines means the log holds exactly eight lines,
                    // ending on success then restart.
                    Assert.Equal(new[] { "GARRALIA340 SD card repaired successfully", "Restart application" }, StandInUnit.Log(form).Skip(6));
                }
            }
        }

        [Fact]
        public void RefreshAndRepairDuringARepairCannotStartASecondOne()
        {
            using (var unit = new StandInUnit(nameof(DeviceFamilyType.GARRALIA340)))
            using (var form = StandInUnit.Open(new frmSDCardFix()))
            {
                StandInUnit.ClickWhileBusy(form, "RepairBtn", "RefreshBtn", "RepairBtn");

                Assert.Single(StandInUnit.Log(form), "GARRALIA340 SD card repaired successfully");
            }
        }

        [Fact]
        public void ClosingDuringARepairIsRefused()
        {
            using (var unit = new StandInUnit(nameof(DeviceFamilyType.GARRALIA340)))
            using (var form = StandInUnit.Open(new frmSDCardFix()))
            {
                // Close is clicked at the last step, while the form still needs its server.
                form.Controls["LogListBox"].Invalidated += (sender, e) =>
                {
                    // Checked at each invalidation, so the close is clicked as soon as the success
                    // line is last, before the restart line.
                    if (StandInUnit.Log(form).LastOrDefault() == "GARRALIA340 SD card repaired successfully")
                        ((Button)form.Controls["CloseBtn"]).PerformClick();
                };

                ((Button)form.Controls["RepairBtn"]).PerformClick();

                Assert.False(form.IsDisposed);
                // The refused close did not stop the restart step.
                Assert.Equal("Restart application", StandInUnit.Log(form).Last());
            }
        }

        [Fact]
        public void AStepThatFailsAfterTheApplicationStoppedStillRestartsIt()
        {
            using (var unit = new StandInUnit(nameof(DeviceFamilyType.GARRALIA340)))
            using (var form = StandInUnit.Open(new frmSDCardFix()))
            {
                // The unit is unplugged while the script is uploaded, and back once that step failed.
                form.Controls["LogListBox"].Invalidated += (sender, e) =>
                    Environment.SetEnvironmentVariable("GARRALIA_DEVICE", StandInUnit.Log(form).LastOrDefault() == "Upload GARRALIA340 script... " ? null : unit.Folder);

                ((Button)form.Controls["RepairBtn"]).PerformClick();

                // While the upload line is last, the variable is null, so isDeviceConnected fails
                // and uploadFile answers false; any later line puts the folder back. The failure
                // line is followed directly by the restart. Skip(1) leaves the first line
                // unchecked.
                Assert.Equal(new[] { "Upload GARRALIA340 script... ", "FAILED to upload GARRALIA340 script", "Restart application" }, StandInUnit.Log(form).Skip(1));
            }
        }
    }
}
