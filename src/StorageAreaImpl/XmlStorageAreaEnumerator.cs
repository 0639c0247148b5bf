/*
 * Finds the XML storage areas on this machine by scanning two fixed root folders. The shared
 * application-data root is scanned first, then the current user's. Each root is created if it does
 * not exist, and each subdirectory under it becomes one StorageArea of type Xml, named after the
 * folder. Because the method uses yield, no folder is checked or created until enumeration starts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Collections;

namespace Talnonex.AccuMark.StorageAreaImpl
{
	internal class XmlStorageAreaEnumerator : IEnumerable<StorageArea>
	{
		#region IEnumerable<StorageArea> Members

		public IEnumerator<StorageArea> GetEnumerator()
		{
            string[] paths = { Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"Talnonex Technology\Storage Areas"),
                              Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"Talnonex Technology\Storage Areas") };

			foreach (string rootPath in paths)
            {
                if (!Directory.Exists(rootPath))
                    Directory.CreateDirectory(rootPath);

                string[] dataBases = Directory.GetDirectories(rootPath);
                foreach (string database in dataBases)
                {
                    string name = System.IO.Path.GetFileName(database);
                    // Rebuilds the directory's full path from the root and the folder name; the
                    // folder name also becomes the area name.
                    string fullDBPath = Path.Combine(rootPath, name);
                    yield return new StorageArea(StorageAreaType.Xml, fullDBPath, name);
                }
            }
		}

		#endregion

		#region IEnumerable Members

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return null;
		}

		#endregion
	}
}
