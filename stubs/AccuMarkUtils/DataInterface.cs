// Stand-in for Talnonex.AccuMarkUtils (the AccuMark engine's managed utilities).
// GetAreaVersion answers the database version that the native engine stand-in (stubs/native) keeps
// for an area: the number in the area folder's "dbversion" file, 5 when the area records none.
using System;
using System.Globalization;
using System.IO;

namespace Talnonex.AccuMarkUtils
{
    public static class DataInterface
    {
        private const int DefaultAreaVersion = 5;

        public static int GetAreaVersion(string device, string area)
        {
            string file = Path.Combine(AreaFolder(device, area), "dbversion");
            int version;
            if (File.Exists(file) && int.TryParse(File.ReadAllText(file).Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out version))
            {
                return version;
            }
            return DefaultAreaVersion;
        }

        /// <summary>
        /// The folder the engine stand-in keeps an area in: ROOT/DEVICE/AREA, upper case, with AccuMark's
        /// '\' between subareas. ROOT is $ACCUMARK_DATA_ROOT, else ~/.accumark.
        /// </summary>
        internal static string AreaFolder(string device, string area)
        {
            string root = Environment.GetEnvironmentVariable("ACCUMARK_DATA_ROOT");
            if (string.IsNullOrEmpty(root))
            {
                root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".accumark");
            }
            string folder = Path.Combine(root, string.IsNullOrEmpty(device) ? "?" : device.Substring(0, 1).ToUpperInvariant());
            foreach (string part in (area ?? string.Empty).ToUpperInvariant().Split('\\', '/'))
            {
                if (part.Length > 0)
                {
                    folder = Path.Combine(folder, part);
                }
            }
            return folder;
        }
    }
}
