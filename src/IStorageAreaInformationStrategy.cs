namespace Talnonex.AccuMark
{
    /// <summary>
    /// Defines information needed to describe a storage area (SA). Used to
    /// create index files for SAs that are remote or ODBC databases.
    /// </summary>
    public interface IStorageAreaInformationStrategy
    {
        /// <summary>
        /// When true the SA is accessible.
        /// </summary>
        bool Accessible { get; }

        /// <summary>
        /// The version of the data object library
        /// used to create this SA.
        /// </summary>
        int Version { get; }

        /// <summary>
        /// The database version of this SA.
        /// </summary>
        int DbVersion { get; }

        /// <summary>
        /// The SDS drive designation used to log in to
        /// this SA.
        /// </summary>
        string Device { get; }

        /// <summary>
        /// The qualified name of this SA.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// The SDS2 supported format for describing the
        /// SA's fully qualified path.
        /// </summary>
        string FullPath { get; }

        /// <summary>
        /// This is the user supplied friendly name for the SA.
        /// </summary>
        string FriendlyName { get; }
    }
}
