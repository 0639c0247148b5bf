/*
 * Lists the data items of one storage area by querying dbo.gtAccumarkData on a SQL Server with
 * Windows authentication, and keeps two lazily filled caches: the complete item collection and a
 * dictionary of collections per data type. The first read of DataItems loads everything and
 * rebuilds the dictionary from that result; DataItemsOfType answers from the dictionary or runs a
 * query filtered by type and stores its result under that type. Refresh clears both caches, each
 * successful load raises DataItemCollectionChanged, and failures are written to Trace.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.SqlClient;
using System.Data;
using System.Diagnostics;
using System.Globalization;

namespace Talnonex.AccuMark.StorageAreaImpl
{
    internal sealed class SqlDataItemEnumerationStrategy : IDataItemEnumerationStrategy
    {
        /// <summary>
        /// Server name resolved once from the first character of the area's device and used as the
        /// server in every connection string.
        /// </summary>
        private string _serverName;
        private IStorageAreaInformationStrategy _area;

        #region Construction

        public SqlDataItemEnumerationStrategy(IStorageAreaInformationStrategy area)
        {
            _serverName = Helpers.GetServerName(area.Device[0]);
            _area = area;
        }

        #endregion

        #region Privates

        /// <summary>
        /// Null until the first load and again after Refresh.
        /// </summary>
        DataItemCollection _dataItemCollection;
        Dictionary<AccuMarkDataType, DataItemCollection> _dataItemsDictionary;

        #endregion

        #region Accessors

        private Dictionary<AccuMarkDataType, DataItemCollection> DataItemsDictionary
        {
            get
            {
                // Recreated empty on demand after Refresh, so DataItemsOfType and the typed load
                // always find a dictionary.
                if (_dataItemsDictionary == null)
                {
                    _dataItemsDictionary = new Dictionary<AccuMarkDataType, DataItemCollection>();
                }
                return _dataItemsDictionary;
            }
        }

        #endregion

        #region Public Methods

        public DataItemCollection DataItems
        {
            get
            {
                // Loads synchronously on first access; a failed load leaves the field null, so the
                // exception reaches the caller and the next access tries again.
                if (_dataItemCollection == null)
                {
		            CreateDataItemCollection();
                }
                return _dataItemCollection;
            }
        }

        /// <summary>
        /// Gets a collection of dataitems of the designated type.
        /// </summary>
        /// <param name="type">Data item type</param>
        /// <returns></returns>
        public DataItemCollection DataItemsOfType(AccuMarkDataType type)
        {
            // A hit needs no database round trip; entries may come from an earlier typed query or
            // from the full load.
            if (DataItemsDictionary.TryGetValue(type, out DataItemCollection collection))
                return collection;

            CreateDataItemCollectionOfType(type);
            // After a typed query that absorbed a SqlException no entry exists, so a fresh empty
            // collection is returned without being cached.
            return DataItemsDictionary.TryGetValue(type, out collection) ? collection : new DataItemCollection();
        }

        public event EventHandler DataItemCollectionChanged;

        /// <summary>
        /// Allow the object to refresh to an uptodate state.
        /// </summary>
        public void Refresh()
        {
            // Dropping the caches defers the reload to the next access; no event is raised here.
            _dataItemCollection = null;
            _dataItemsDictionary = null;
        }

        #endregion

        #region Private Methods
         
        private void CreateDataItemCollection()
        {
            // Selects all types at once; the only filter is the fixed CategoryGuid value.
            const string queryString = "SELECT ObjectName, DataSize, DateCreated, LastUpdated, PreviousModDate, UserIdCreation, UserIdPrevMod, UserIdLastMod, TypeId FROM  dbo.gtAccumarkData WHERE (CategoryGuid = '00000000-0000-0000-0000-000000000000')";

            // Integrated Security=SSPI authenticates as the current Windows account, and Persist
            // Security Info=False keeps security details out of the connection string once the
            // connection is open.
            var connectionString = string.Format(CultureInfo.InvariantCulture,
                                                    "Persist Security Info=False;Integrated Security=SSPI;database={0};server={1}",
                                                    _area.Name, _serverName);

            var dataItemList = new Collection<DataItem>();

            using (var connection = new SqlConnection(connectionString))
            {
                try
                {
                    connection.Open();
                    var command = new SqlCommand(queryString, connection);
                    IDataReader reader = command.ExecuteReader();


                    while (reader.Read())
                    {
                        // A NULL ObjectName or DataSize fails the cast and aborts the whole load;
                        // each of the other six columns is checked for DBNull first.
                        var item = new DataItem
                                       {
                                           Name = (string)reader["ObjectName"],
                                           Size = (int) reader["DataSize"]
                                       };

                        object val;

                        // A NULL column leaves the matching DataItem property unset.
                        val = reader["DateCreated"];
                        if (val != DBNull.Value)
                            item.Created = (DateTime) val;

                        val = reader["UserIdCreation"];
                        if (val != DBNull.Value)
                            item.CreatedUser = (string) val;

                        val = reader["LastUpdated"];
                        if (val != DBNull.Value)
                            item.Modified = (DateTime) val;

                        val = reader["UserIdLastMod"];
                        if (val != DBNull.Value)
                            item.ModifiedUser = (string) val;

                        val = reader["PreviousModDate"];
                        if (val != DBNull.Value)
                            item.PreviousModified = (DateTime) val;

                        val = reader["UserIdPrevMod"];
                        if (val != DBNull.Value)
                            item.PreviousModifiedUser = (string) val;

                        // The numeric TypeId is mapped through Helpers.ConvertSqlToClassic.
                        item.DataType = Helpers.ConvertSqlToClassic((int) reader["TypeId"]);
                        dataItemList.Add(item);
                    }

                    // Both caches are assigned only after the reader is exhausted, so a partial
                    // read never becomes visible.
                    _dataItemCollection = new DataItemCollection(dataItemList);
                    // Any per-type entries from earlier typed queries are discarded in favour of
                    // the dictionary built from the full collection.
                    _dataItemsDictionary = _dataItemCollection.ToDictionary();

	                DataItemCollectionChanged?.Invoke(this, new EventArgs());
                }
                catch (SqlException sqlException)
                {
	                // The message goes to Trace and the same exception is rethrown, so callers of
	                // DataItems see the failure.
	                Trace.WriteLine(sqlException.Message);
	                throw;
                }
                catch (Exception exception)
                {
	                // Other failures are traced with a prefix and rethrown; the finally block
	                // closes the connection in every case.
	                Trace.Write(string.Format(CultureInfo.InvariantCulture, "Unhandled exception - {0}", exception.Message));
					throw;
                }
                finally
                {
                    connection.Close();
                }
            }
        }

        private void CreateDataItemCollectionOfType(AccuMarkDataType type)
        {
            // The numeric type id from Helpers.ConvertClassicToSql is appended to the fixed query
            // to restrict rows to one type.
            var queryString = "SELECT ObjectName, DataSize, DateCreated, LastUpdated, PreviousModDate, UserIdCreation, UserIdPrevMod, UserIdLastMod, TypeId FROM  dbo.gtAccumarkData WHERE (CategoryGuid = '00000000-0000-0000-0000-000000000000') AND TypeId = " +
                                Helpers.ConvertClassicToSql(type);

            var connectionString = string.Format(CultureInfo.InvariantCulture,
                                                    "Persist Security Info=False;Integrated Security=SSPI;database={0};server={1}",
                                                    _area.Name, _serverName);

            var dataItemList = new Collection<DataItem>();

            using (var connection = new SqlConnection(connectionString))
            {
                try
                {
                    connection.Open();
                    var command = new SqlCommand(queryString, connection);
                    IDataReader reader = command.ExecuteReader();

                    while (reader.Read())
                    {
                        var item = new DataItem
                        {
                            Name = (string)reader["ObjectName"],
                            Size = (int)reader["DataSize"]
                        };

                        object val;

                        val = reader["DateCreated"];
                        if (val != DBNull.Value)
                            item.Created = (DateTime)val;

                        val = reader["UserIdCreation"];
                        if (val != DBNull.Value)
                            item.CreatedUser = (string)val;

                        val = reader["LastUpdated"];
                        if (val != DBNull.Value)
                            item.Modified = (DateTime)val;

                        val = reader["UserIdLastMod"];
                        if (val != DBNull.Value)
                            item.ModifiedUser = (string)val;

                        val = reader["PreviousModDate"];
                        if (val != DBNull.Value)
                            item.PreviousModified = (DateTime)val;

                        val = reader["UserIdPrevMod"];
                        if (val != DBNull.Value)
                            item.PreviousModifiedUser = (string)val;

                        item.DataType = Helpers.ConvertSqlToClassic((int)reader["TypeId"]);
                        dataItemList.Add(item);
                    }

                    // Uses the field directly; DataItemsOfType has already created it through
                    // DataItemsDictionary before this runs.
                    _dataItemsDictionary[type] = new DataItemCollection(dataItemList);
	                DataItemCollectionChanged?.Invoke(this, new EventArgs());
                }
                catch (SqlException sqlException)
                {
	                // Unlike the full load, a SqlException here is only traced and not rethrown,
	                // so no entry is stored and the caller gets an empty collection.
	                Trace.WriteLine(sqlException.Message);
                }
                catch (Exception exception)
                {
	                // Other exceptions are traced and rethrown to the caller of DataItemsOfType.
	                Trace.Write(string.Format(CultureInfo.InvariantCulture, "Unhandled exception - {0}", exception.Message));
					throw;
                }
                finally
                {
                    connection.Close();
                }
            }
        }
         
        #endregion
    }
}
