namespace Talnonex.AccuMark.Constants
{
    /// <summary>
    /// Miscellaneous names of file and folders used by various libraries
    /// in the Talnonex.AccuMark dll libraries project.
    /// </summary>
    public static class PathAndFileNames
    {
        /// <summary>
        /// This is a relative path with no leading separator; the verbatim literal keeps the
        /// backslash as written.
        /// </summary>
        public const string StorageAreaBase = @"Talnonex Technology\Storage Areas";
        public const string XmlStorageAreaIndexFile = "index.xml";
    }

    /// <summary>
    /// Registry key names for both SQL Support and AccuMark legacy application.
    /// </summary>
    public static class RegistryKeyNames
    {
        /// <summary>
        /// These are subkey paths without a hive, so the hive is picked wherever the key is opened.
        /// </summary>
        public const string SqlSupportRegistryKey = @"Software\Talnonex\SQLSupport";
        public const string DataScanRegistryKey = @"Software\Talnonex\DataScan";
        public const string DataScanDriveRegistryKey = "ScanDrive";
        public const string AccuMarkUtilRegistryKey = @"Software\Talnonex\AccuMark Utilities";
    }
}
