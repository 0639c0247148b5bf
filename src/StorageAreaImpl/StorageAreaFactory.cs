/*
 * Builds a StorageArea from a type label and three strategies, for item access, item enumeration
 * and area information, passing all four unchanged to the StorageArea constructor.
 */
namespace Talnonex.AccuMark.StorageAreaImpl
{
    /// <summary>
    /// Creates storage areas from their strategies.
    /// </summary>
    public static class StorageAreaFactory
    {
        public static StorageArea CreateStorageArea(string storageAreaType,
                                                    IDataItemAccessStrategy accessStrategy,
                                                    IDataItemEnumerationStrategy dataItemEnumerationStrategy,
                                                    IStorageAreaInformationStrategy storageAreaInformationStrategy)
        {
            return new StorageArea(storageAreaType, accessStrategy, dataItemEnumerationStrategy, storageAreaInformationStrategy);
        }
    }
}
