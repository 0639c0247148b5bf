/*
 * Lists the data items of one storage area by querying the gtAccumarkData table through an ODBC
 * data source, and caches the results. DataItems loads every item on first access and also
 * replaces the per-type cache with the dictionary derived from that full collection;
 * DataItemsOfType answers from the per-type cache and otherwise runs a query filtered by type id
 * and stores its result. Refresh drops both caches so that the next access queries again, and each
 * successful load raises DataItemCollectionChanged.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Globalization;
using System.Data.Odbc;


namespace Talnonex.AccuMark.StorageAreaImpl
{
    internal class OdbcDataItemEnumerationStrategy : IDataItemEnumerationStrategy
    {
        /// <summary>
        /// Data source name taken from the server name of the area's device, up to its first '$'.
        /// </summary>
        private readonly string _dsn;
        private readonly IStorageAreaInformationStrategy _area;

        #region Construction

        internal OdbcDataItemEnumerationStrategy(IStorageAreaInformationStrategy area)
        {
            _area = area;
            // Split keeps the text before the first '$': a value such as "X$Y" yields "X", and a
            // value without '$' is used whole.
            _dsn = Helpers.GetServerName(_area.Device[0]).Split('$')[0];
        }

        #endregion

        #region Privates

        /// <summary>
        /// Both caches are null until first use and are reset to null by Refresh.
        /// </summary>
        private DataItemCollection _dataItemCollection;
        private Dictionary<AccuMarkDataType, DataItemCollection> _dataItemsDictionary;

        #endregion

        #region Accessors

        private Dictionary<AccuMarkDataType, DataItemCollection> DataItemsDictionary
        {
            get
            {
                // Lazily recreates the dictionary after Refresh, so code going through this
                // property never sees null.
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
                // A null collection means no load has run since construction or the last Refresh;
                // if the load throws, the field stays null and the next access tries again.
                if (_dataItemCollection == null)
                {
                    CreateDataItemCollection();
                }
                return _dataItemCollection;
            }
        }

        /// <summary>
        /// Gets a collection of data items of the designated type.
        /// </summary>
        /// <param name="type">Data item type</param>
        /// <returns></returns>
        public DataItemCollection DataItemsOfType(AccuMarkDataType type)
        {
            // Cached collections are returned as they are, including any entries produced by the
            // full load's ToDictionary.
            if (DataItemsDictionary.TryGetValue(type, out var @collection))
                return collection;

            CreateDataItemCollectionOfType(type);
            // If the typed query failed, no entry was stored, so an empty collection is returned
            // without being cached and the next call queries again.
            return DataItemsDictionary.TryGetValue(type, out collection) ? collection : new DataItemCollection();
        }

        public event EventHandler DataItemCollectionChanged;

        /// <summary>
        /// Allow the object to refresh to an up-to-date state.
        /// </summary>
        public void Refresh()
        {
            // Only clears the caches; no query runs and no event is raised until the next access.
            _dataItemCollection = null;
            _dataItemsDictionary = null;
        }

        #endregion

        #region Private Methods

        private void CreateDataItemCollection()
        {
            // Reads items of every type whose CategoryGuid matches the fixed value.
            const string queryString = "SELECT ObjectName, DataSize, DateCreated, LastUpdated, PreviousModDate, UserIdCreation, UserIdPrevMod, UserIdLastMod, TypeId FROM  gtAccumarkData WHERE (CategoryGuid = '00000000-0000-0000-0000-000000000000')";

            // The area name selects the database within the data source; the invariant culture
            // keeps the string independent of locale.
            var connectionString = string.Format(CultureInfo.InvariantCulture, "DSN={0};database={1}", _dsn, _area.Name);

            var dataItemList = new Collection<DataItem>();

            using (var connection = new OdbcConnection(connectionString))
            {
                try
                {
                    connection.Open();
                    var command = new OdbcCommand(queryString, connection);
                    IDataReader reader = command.ExecuteReader();

                    while (reader.Read())
                    {
                        // ObjectName and DataSize are cast without a DBNull check, so every row
                        // must carry values for both; the remaining columns are optional.
                        var item = new DataItem
                        {
                            Name = (string)reader["ObjectName"],
                            Size = (int)reader["DataSize"]
                        };

                        object val;

                        val = reader["DateCreated"];
                        // A NULL column leaves the matching DataItem property at its default.
                        if (val != DBNull.Value)
                        {
                            item.Created = (DateTime)val;
                        }

                        val = reader["UserIdCreation"];
                        if (val != DBNull.Value)
                        {
                            item.CreatedUser = (string)val;
                        }

                        val = reader["LastUpdated"];
                        if (val != DBNull.Value)
                        {
                            item.Modified = (DateTime)val;
                        }

                        val = reader["UserIdLastMod"];
                        if (val != DBNull.Value)
                        {
                            item.ModifiedUser = (string)val;
                        }

                        val = reader["PreviousModDate"];
                        if (val != DBNull.Value)
                        {
                            item.PreviousModified = (DateTime)val;
                        }

                        val = reader["UserIdPrevMod"];
                        if (val != DBNull.Value)
                        {
                            item.PreviousModifiedUser = (string)val;
                        }

                        // The numeric TypeId column is converted with Helpers.ConvertSqlToClassic
                        // before it is stored on the item.
                        item.DataType = Helpers.ConvertSqlToClassic((int)reader["TypeId"]);
                        dataItemList.Add(item);
                    }

                    // The fields are set only after every row has been read, so a failure part way
                    // through leaves them null.
                    _dataItemCollection = new DataItemCollection(dataItemList);
                    // The full load replaces any per-type entries cached earlier with those
                    // derived from this collection.
                    _dataItemsDictionary = _dataItemCollection.ToDictionary();
                    DataItemCollectionChanged?.Invoke(this, new EventArgs());
                }
                catch (OdbcException)
                {
                    // General connection problems.
                    throw;
                }
                catch
                {
                    // Every exception that reaches this block is rethrown with its original stack
                    // trace, and the finally block still closes the connection.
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
            // Same query as the full load, narrowed to one type; the type is converted to its
            // numeric database id with Helpers.ConvertClassicToSql and appended to the text.
            string queryString = "SELECT ObjectName, DataSize, DateCreated, LastUpdated, PreviousModDate, UserIdCreation, UserIdPrevMod, UserIdLastMod, TypeId FROM  gtAccumarkData WHERE (CategoryGuid = '00000000-0000-0000-0000-000000000000') AND TypeId = " +
                                     Helpers.ConvertClassicToSql(type);

            var connectionString = string.Format(CultureInfo.InvariantCulture, "DSN={0};database={1}", _dsn, _area.Name);

            var dataItemList = new Collection<DataItem>();

            using (var connection = new OdbcConnection(connectionString))
            {
                try
                {
                    connection.Open();
                    var command = new OdbcCommand(queryString, connection);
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
                        {
                            item.Created = (DateTime)val;
                        }

                        val = reader["UserIdCreation"];
                        if (val != DBNull.Value)
                        {
                            item.CreatedUser = (string)val;
                        }

                        val = reader["LastUpdated"];
                        if (val != DBNull.Value)
                        {
                            item.Modified = (DateTime)val;
                        }

                        val = reader["UserIdLastMod"];
                        if (val != DBNull.Value)
                        {
                            item.ModifiedUser = (string)val;
                        }

                        val = reader["PreviousModDate"];
                        if (val != DBNull.Value)
                        {
                            item.PreviousModified = (DateTime)val;
                        }

                        val = reader["UserIdPrevMod"];
                        if (val != DBNull.Value)
                        {
                            item.PreviousModifiedUser = (string)val;
                        }

                        item.DataType = Helpers.ConvertSqlToClassic((int)reader["TypeId"]);
                        dataItemList.Add(item);
                    }

                    // Writes the field directly; it is non-null here because DataItemsOfType reads
                    // DataItemsDictionary before calling this method.
                    _dataItemsDictionary[type] = new DataItemCollection(dataItemList);
                    DataItemCollectionChanged?.Invoke(this, new EventArgs());
                }
                catch (OdbcException)
                {
                    // General connection problems.
                }
                catch
                {
                    // An OdbcException above is absorbed without storing an entry, which makes
                    // DataItemsOfType return an empty collection; any other exception is rethrown
                    // here.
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
