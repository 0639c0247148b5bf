using Talnonex.AccuMark.StorageAreaImpl;

namespace Talnonex.AccuMark
{
    /// <summary>
    /// Determines which type of storage area will be opened.
    /// </summary>
    public enum StorageAreaType
	{
		/// <summary>
		/// A property bag stored in a relational database.
		/// </summary>
		Classic = 0,
		/// <summary>
		/// A strongly schematized relational database.
		/// </summary>
		Sql = 1,
		/// <summary>
		/// An XML file structure stored on disk.
		/// </summary>
		Xml = 2,
		/// <summary>
		/// An application server on the network.
		/// </summary>
		WebService = 3,
    }								
}
