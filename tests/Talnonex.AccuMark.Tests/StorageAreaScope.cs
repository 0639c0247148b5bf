using System;
using System.IO;
using Microsoft.Win32;

namespace Talnonex.AccuMark.Tests
{
    /// <summary>
    /// Points the engine stand-in's root folder at a temporary folder and registers one Classic area
    /// where AccuMark registers them; removes both on Dispose.
    /// </summary>
    public sealed class StorageAreaScope : IDisposable
    {
        public const string ClassicKey = @"Software\Talnonex\DataScan";

        public StorageAreaScope(string drive = "T")
        {
            // A fresh folder per scope keeps one test's data files from being seen by the next.
            Root = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "accumark-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Root);
            // The variable is process-wide, so two scopes alive at once would point at the same
            // root.
            Environment.SetEnvironmentVariable("ACCUMARK_DATA_ROOT", Root);
            Drive = drive;
            // "AMTEST" plus eight upper-case hex digits gives a 14-character name that differs on
            // every run.
            AreaName = "AMTEST" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant();
            Registry.CurrentUser.CreateSubKey(ClassicKey + @"\" + Drive + @"\" + AreaName).Close();
            // Refresh is needed so the new registry key is listed before GetStorageArea looks it
            // up.
            AccuMark.Refresh();
            Area = AccuMark.GetStorageArea(Drive, AreaName);
        }

        public string Root { get; }

        public string Drive { get; }

        public string AreaName { get; }

        public StorageArea Area { get; }

        /// <summary> Records a database version for an area, as the engine keeps it. </summary>
        public void SetDbVersion(string drive, string area, int version)
        {
            string folder = System.IO.Path.Combine(Root, drive, area);
            Directory.CreateDirectory(folder);
            File.WriteAllText(System.IO.Path.Combine(folder, "dbversion"), version.ToString());
        }

        public void Dispose()
        {
            // false keeps Dispose from throwing when the key is already gone.
            Registry.CurrentUser.DeleteSubKeyTree(ClassicKey + @"\" + Drive + @"\" + AreaName, false);
            Environment.SetEnvironmentVariable("ACCUMARK_DATA_ROOT", null);
            Directory.Delete(Root, true);
            // Refreshing after removal keeps later tests from seeing this area.
            AccuMark.Refresh();
        }
    }
}
