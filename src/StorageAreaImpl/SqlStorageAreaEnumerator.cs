/*
 * Enumerates the SQL storage areas recorded under a fixed subkey of HKEY_CURRENT_USER. Each drive
 * subkey contributes the areas in its Areas subkey, and each area is followed by the root areas
 * listed as values of that area's own subkey. Every area is described by a
 * SqlStorageAreaInformationStrategy built from a path string and wrapped by StorageAreaFactory
 * with classic access and enumeration strategies. The iterator is lazy: registry keys stay open
 * between yields and are closed once their loops finish.
 */
using System.Collections.Generic;
using Microsoft.Win32;
using System.Text.RegularExpressions;
using System.Collections;

namespace Talnonex.AccuMark.StorageAreaImpl
{
    class SqlStorageAreaEnumerator : IEnumerable<StorageArea>
    {
        #region IEnumerable<StorageArea> Members

        /// <summary>
        /// Returns an enumerator that enumerates all defined storage areas.
        /// </summary>
        /// <returns></returns>
        public IEnumerator<StorageArea> GetEnumerator()
        {
            var currentUser = Registry.CurrentUser;
	        RegistryKey sqlSupportKey = currentUser.OpenSubKey(@"Software\Talnonex\SQLSupport");
            // Without the support key nothing is yielded.
            if (sqlSupportKey != null)
            {
                // Get each SQLSupport sub key
                var driveKeyNames = sqlSupportKey.GetSubKeyNames();

		        // Enumeration stops at the first drive name that contains no digit.
				var digit = new Regex("[0-9]");
                foreach (var driveName in driveKeyNames)
                {
                    // Matches finds a digit anywhere in the name, so "D1" and "1D" both qualify.
                    if (digit.Matches(driveName).Count > 0)
                    {

                        RegistryKey driveKey = sqlSupportKey.OpenSubKey(driveName);
                        if (driveKey != null)
                        {
                            // DSN flag - different type of connection from direct SQL
                            var flag = (byte[]) driveKey.GetValue("DSNFlag");
                            // The DSNFlag value must exist and be a byte array with at least one
                            // element; any nonzero first byte marks the drive as DSN based.
                            bool isDSN = (flag[0] > 0);

                            // Get all the storage areas for this drive 
                            RegistryKey areasKey = driveKey.OpenSubKey("Areas");
                            if (areasKey != null)
                            {
                                var storageAreas = areasKey.GetSubKeyNames();
                                foreach (var storageAreaName in storageAreas)
                                {
                                    // A per-area copy keeps the suffix from piling up across
                                    // iterations, so each area gets exactly one "$DSN" on the
                                    // drive name.
                                    var localDriveName = driveName;
                                    if (isDSN)
                                    {
                                        localDriveName = localDriveName + "$DSN";
                                    }

                                    // The full path is the drive, an optional "$DSN", a colon and
                                    // the area name, for example "D1$DSN:Cut".
                                    var info = new SqlStorageAreaInformationStrategy(
                                        localDriveName + ":" + storageAreaName);
                                    var dataAccessStrategy = new ClassicDataAccessStrategy(info);
                                    var dataItemEnumerationStrategy = new ClassicDataItemEnumerationStrategy(info);
                                    var storageArea = StorageAreaFactory.CreateStorageArea("Sql",
                                                                                         dataAccessStrategy,
                                                                                         dataItemEnumerationStrategy,
                                                                                         info);
                                    // The area is yielded before its root areas are read, so
                                    // callers see it first.
                                    yield return storageArea;

                                    // Get all the root storage areas 
                                    RegistryKey rootStorageAreaSubKey = areasKey.OpenSubKey(storageAreaName);
                                    if (rootStorageAreaSubKey != null)
                                    {
                                        // Root areas are stored as registry values, not subkeys;
                                        // each value's data, not its name, becomes the part after
                                        // "#".
                                        var rootStorageAreaNames = rootStorageAreaSubKey.GetValueNames();
                                        foreach (var rootAreaName in rootStorageAreaNames)
                                        {
                                            // Example: value data "Main" under area "Cut" on drive
                                            // "D1" gives "D1:Cut#Main", whose Name is "Cut#Main"
                                            // and FriendlyName is "Main".
                                            info =
                                                new SqlStorageAreaInformationStrategy(localDriveName + ":" + storageAreaName + "#" +
                                                                         rootStorageAreaSubKey.GetValue(rootAreaName));
                                            dataAccessStrategy = new ClassicDataAccessStrategy(info);
                                            dataItemEnumerationStrategy = new ClassicDataItemEnumerationStrategy(info);
                                            storageArea = StorageAreaFactory.CreateStorageArea("Sql", dataAccessStrategy,
                                                                                             dataItemEnumerationStrategy,
                                                                                             info);
                                            yield return storageArea;
                                        }
                                        rootStorageAreaSubKey.Close();
                                    }
                                }
                                areasKey.Close();
                            }
                            driveKey.Close();
                        }
                    }
                    else
                        break;
                }
                sqlSupportKey.Close();
            }
        }

        /// <summary>
        /// Returns an enumerator that enumerates all defined storage areas.
        /// </summary>
        /// <returns></returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            // Non-generic enumeration delegates to the generic iterator.
            return GetEnumerator();
        }
        #endregion
    }
}
