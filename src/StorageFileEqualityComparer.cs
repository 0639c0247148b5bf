/*
 * Treats two storage files as equal when their FullPath values are equal, and hashes on FullPath
 * so equal items group together in hash sets and dictionaries.
 */
using System;
using System.Collections.Generic;

namespace Talnonex.AccuMark
{
    public class StorageFileEqualityComparer : IEqualityComparer<IStorageFile>
    {
        public bool Equals(IStorageFile x, IStorageFile y)
        {
            return x.FullPath.Equals(y.FullPath);
        }

        public int GetHashCode(IStorageFile file)
        {
            return file.FullPath.GetHashCode();
        }
    }
}
