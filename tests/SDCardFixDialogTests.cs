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
                Func<Dictionary<string, byte[]>> records = () => StandInUnit.Files(unit.Records).ToDictionary(f => f, f => File.ReadAllBytes(Path.Combine(unit.Records, f)));
                var before = records();

                using (var form = StandInUnit.Open(new frmSDCardFix()))
                {
                    ((Button)form.Controls["RepairBtn"]).PerformClick();

                    Assert.Equal(Properties.Resources.S02SDcardMount, File.ReadAllBytes(Path.Combine(unit.Folder, "etc", "init.d", "S02SDcardMount")));
                    Assert.Equal(before, records());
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
    }
}
