// Stand-in for the maker's device detection of a GARRALIA unit plugged into the PC. No unit is
// reached: the folder named by the GARRALIA_DEVICE environment variable plays the unit, and the
// folder's own name is the unit's family.
namespace GARRALIA2xxDriverInstallation
{
    using GARRALIA.SharedClasses.Enums;
    using System;
    using System.IO;

    public static class DeviceDetection
    {
        public static bool IsDeviceConnected(DeviceFamilyType family)
        {
            string unit = Environment.GetEnvironmentVariable("GARRALIA_DEVICE");

            return !string.IsNullOrEmpty(unit) && Directory.Exists(unit)
                && Path.GetFileName(unit.TrimEnd('/', '\\')) == family.ToString();
        }
    }
}
