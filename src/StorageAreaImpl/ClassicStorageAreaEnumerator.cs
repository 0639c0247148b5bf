/*
 * Lazily yields the storage areas visible to the current user, each built with classic strategies
 * that share one information strategy. If HKCU\Software\Talnonex\DataScan exists without a
 * ScanDrive value, its drive subkeys and their area subkeys define the areas, and no disk scan is
 * done. Otherwise it scans fixed, network and removable drives that have a userroot folder. For
 * each such drive it yields the drive root, then every folder under userroot\storage, optionally
 * limited to the ScanDrive drive.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Microsoft.Win32;

namespace Talnonex.AccuMark.StorageAreaImpl
{
    internal class ClassicStorageAreaEnumerator : IEnumerable<StorageArea>
    {
        public IEnumerator<StorageArea> GetEnumerator()
        {
            RegistryKey currentUser = Microsoft.Win32.Registry.CurrentUser;

            RegistryKey dataScanDriveKey = currentUser.OpenSubKey("Software\\Talnonex\\DataScan");

            string scanDrive = string.Empty;
            if(dataScanDriveKey != null)
            {
                // A missing value yields null, which is then treated like an empty string.
                scanDrive = (string)dataScanDriveKey.GetValue("ScanDrive");
            }

            StorageArea area;

            if (dataScanDriveKey != null && string.IsNullOrEmpty(scanDrive))
            {
                string[] subKeyNames = dataScanDriveKey.GetSubKeyNames();
                foreach (string subKeyName in subKeyNames)
                {
                    string driveName = subKeyName;
                    RegistryKey key = dataScanDriveKey.OpenSubKey(driveName);
                    if (key != null)
                    {
                        string[] areaNames = key.GetSubKeyNames();
                        foreach (string areaName in areaNames)
                        {
                            area = CreateStorageArea(Path.Combine(driveName + @"\userroot\storage", areaName));
                            yield return area;
                        }
                        key.Close();
                    }
                }
                dataScanDriveKey.Close();
                // The registry list is exclusive: once it has been used, drives are not scanned.
                yield break;
            }
            if (dataScanDriveKey != null)
                dataScanDriveKey.Close();

            bool isScanFloppy = ScanFloppy();
            DriveInfo[] driveInfo = DriveInfo.GetDrives();
            foreach (DriveInfo info in driveInfo)
            {
                if ((info.DriveType != DriveType.Fixed) && (info.DriveType != DriveType.Network) && (info.DriveType != DriveType.Removable))
                {
                    continue;
                }

                // A removable drive whose name contains A or B, such as "A:\", is skipped unless
                // the ScanFloppy setting is on.
                if ((info.DriveType == DriveType.Removable) && (info.Name.ToUpper().Contains("A") || info.Name.ToUpper().Contains("B")) && (isScanFloppy == false))
                {
                    continue;
                }

                // The drive name is uppercased but scanDrive is not, so ScanDrive "D" matches
                // "D:\" while "d" matches no drive.
                if ((!string.IsNullOrEmpty(scanDrive)) && (info.Name.ToUpper().Contains(scanDrive) == false))
                {
                    continue;
                }

                string userRoot = Path.Combine(info.Name, "userroot");
                if (!Directory.Exists(userRoot))
                {
                    continue;
                }

                string storeDir = Path.Combine(userRoot, "storage");

                // The drive root is yielded as an area, for example "D:\", even when no storage
                // folder exists under userroot.
                area = CreateStorageArea(info.Name);
                yield return area;

                if (Directory.Exists(storeDir))
                {
                    string[] directories = Directory.GetDirectories(storeDir);
                    foreach (string directory in directories)
                    {
                        area = CreateStorageArea(directory);
                        yield return area;
                    }
                }
            }
        }

        /// <summary>
        /// Reads the binary ScanFloppy setting, using {0} when the value is absent; a first byte
        /// above zero means floppy drives are scanned.
        /// </summary>
        private static bool ScanFloppy()
        {
            bool flag = false;
            RegistryKey key = Microsoft.Win32.Registry.CurrentUser;
            if (key != null)
            {
                RegistryKey key2 = key.OpenSubKey("Software\\Talnonex\\AccuMark Utilities");
                if (key2 != null)
                {
                    RegistryKey key3 = key2.OpenSubKey("Settings");
                    if (key3 != null)
                    {
                        byte[] value = { 0 };
                        flag = ((byte[])key3.GetValue("ScanFloppy", value))[0] > 0;
                        key3.Close();
                    }
                    key2.Close();
                }
                key.Close();
            }
            return flag;
        }

        /// <summary>
        /// One information strategy instance is shared by the access and enumeration strategies, so
        /// all of them resolve the same path; the area is tagged with the kind "Classic".
        /// </summary>
        private static StorageArea CreateStorageArea(string fullPath)
        {
            var storageAreaInformationStrategy = new ClassicStorageAreaInformationStrategy(fullPath);
            var dataAccessStrategy = new ClassicDataAccessStrategy(storageAreaInformationStrategy);
            var dataItemEnumerationStrategy = new ClassicDataItemEnumerationStrategy(storageAreaInformationStrategy);
            return StorageAreaFactory.CreateStorageArea(@"Classic", dataAccessStrategy, dataItemEnumerationStrategy,
                                                        storageAreaInformationStrategy);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
