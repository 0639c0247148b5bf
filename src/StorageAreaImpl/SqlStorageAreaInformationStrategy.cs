/*
 * Describes one SQL storage area from a single path string made of a drive, a colon and an area
 * name, optionally followed by "#" and a friendly root name. Device, Name and FriendlyName are cut
 * from that string on each access, and Accessible tests the server by opening a connection to its
 * master database.
 */
using System.Data.SqlClient;
using System.Globalization;

namespace Talnonex.AccuMark.StorageAreaImpl
{
    /// <summary>
    /// Storage Area host class for SQL storage areas.
    /// </summary>
    class SqlStorageAreaInformationStrategy : IStorageAreaInformationStrategy
    {
        #region Construction

        public SqlStorageAreaInformationStrategy(string fullPath)
        {
            m_FullPath = fullPath;
        }

        #endregion

        #region Properties

        public bool Accessible
        {
            get
            {
                // The server is resolved from the device character and wrapped in parentheses as
                // the Data Source.
                var serverName = Helpers.GetServerName(Device[0]);
                var connectionString = string.Format(CultureInfo.InstalledUICulture,
                                                       "Data Source=({0});Integrated Security=SSPI;Initial Catalog=master;",
                                                       serverName);
                using (var conn = new SqlConnection(connectionString))
                {
                    try
                    {
                        conn.Open();
                        return true;

                    }
                    catch (SqlException)
                    {
                        // Only a SqlException counts as inaccessible; any other exception from
                        // Open propagates, and the using block disposes the connection on every
                        // path.
                        return false;
                    }
                }
            }
        }

        public int Version
        {
            get
            {
                return 8;
            }
        }

        public int DbVersion
        {
            get
            {

                // Delegates to AccuMarkUtils.DataInterface with the device and the area name,
                // which includes the "#" part for root areas.
                return Talnonex.AccuMarkUtils.DataInterface.GetAreaVersion(Device, Name);
            }
        }

        #endregion

        #region Public Member Functions

        /// <summary>
        /// The name of the storage area within a SQL database
        /// </summary>
        public string Name
        {
            get
            {
                const string friendlyNameDesignator = "#";
                // With "#" the name is everything after the first colon, so "D1:Cut#Main" gives
                // "Cut#Main"; otherwise it is the second colon-separated part, so "D1:Cut" gives
                // "Cut".
                if (m_FullPath.Contains(friendlyNameDesignator))
                {
                    //Friendly name for Root Storage Area
                    return m_FullPath.Substring(m_FullPath.IndexOf(':') + 1);
                }

                return
                    m_FullPath.Split(new char[]{':'}).
                        GetValue(1) as string;
            }
        }

        /// <summary>
        /// The path to the torage area
        /// </summary>
        public string Device
        {
            get
            {
                // Only the first character of the path, so "D1$DSN:Cut" yields "D".
                return m_FullPath.Substring(0, 1);
            }
        }

        public string FullPath
        {
            get { return m_FullPath; }
        }

        public string FriendlyName
        {
            get
            {
                const string friendlyNameDesignator = "#";
                if (m_FullPath.Contains(friendlyNameDesignator))
                {
                    // Text after the last "#", or after the last colon when there is no "#":
                    // "D1:Cut#Main" gives "Main" and "D1:Cut" gives "Cut".
                    return m_FullPath.Substring(m_FullPath.LastIndexOf('#') + 1);
                }
                else
                {
                    return m_FullPath.Substring(m_FullPath.LastIndexOf(':') + 1);
                }
            }
        }

        private string m_FullPath;

        #endregion

    }
}
