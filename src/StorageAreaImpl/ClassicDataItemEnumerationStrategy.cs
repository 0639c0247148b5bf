/*
 * Lists the data items held in one storage area and caches the results. DataItems loads the full
 * list once through the native LookupItemsString call and also rebuilds a per-type dictionary from
 * it. DataItemsOfType answers from that dictionary, or asks the native layer for that one type and
 * caches the answer. Refresh drops both caches so the next read queries again, and each successful
 * load raises DataItemCollectionChanged.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Xml.Serialization;

namespace Talnonex.AccuMark.StorageAreaImpl
{
    internal class ClassicDataItemEnumerationStrategy : IDataItemEnumerationStrategy
    {
        private readonly IStorageAreaInformationStrategy _area;

        /// <summary>
        /// Holds the full list; it is null until DataItems is first read and again after Refresh.
        /// </summary>
        private DataItemCollection _dataItemCollection;

        /// <summary>
        /// The per-type cache can be filled one type at a time or replaced wholesale when the full
        /// list loads.
        /// </summary>
        private Dictionary<AccuMarkDataType, DataItemCollection> _dataItemsDictionary;

        /// <summary>
        /// Creates the dictionary on demand, so per-type loads can store entries before the full
        /// list exists.
        /// </summary>
        private Dictionary<AccuMarkDataType, DataItemCollection> DataItemsDictionary
        {
            get
            {
                if (_dataItemsDictionary == null)
                {
                    _dataItemsDictionary = new Dictionary<AccuMarkDataType, DataItemCollection>();
                }
                return _dataItemsDictionary;
            }
        }

        public DataItemCollection DataItems
        {
            get
            {
                if (_dataItemCollection == null)
                {
                    CreateDataItemCollection();
                }
                return _dataItemCollection;
            }
        }

        /// <summary>
        /// Checks the cache, loads that type, then checks again. If the load failed with an
        /// AccuMarkToXmlException, which is swallowed below, no entry exists, so an empty
        /// collection is returned uncached and the next call queries again.
        /// </summary>
        public DataItemCollection DataItemsOfType(AccuMarkDataType type)
        {
            if (DataItemsDictionary.TryGetValue(type, out var value))
            {
                return value;
            }
            CreateDataItemCollectionOfType(type);
            if (DataItemsDictionary.TryGetValue(type, out value))
            {
                return value;
            }

            return new DataItemCollection();
        }

        public event EventHandler DataItemCollectionChanged;

        internal ClassicDataItemEnumerationStrategy(IStorageAreaInformationStrategy area)
        {
            _area = area;
        }

        /// <summary>
        /// No change event is raised here; it fires only when data is reloaded.
        /// </summary>
        public void Refresh()
        {
            _dataItemCollection = null;
            _dataItemsDictionary = null;
        }

        private void CreateDataItemCollection()
        {
            try
            {
                Collection<DataItem> collection;
                string device = _area.FullPath[0] + ":";
                string schemaFilename = Helpers.GetSchemaFileName("dataitems.xsd");
                var areaName = _area.Name;
                if (_area.FullPath.Contains("#"))
                {
                    areaName = _area.FullPath.Split(':')[1];
                }
                int status = SafeNativeMethods.LookupItemsString(device, areaName, out var xml, schemaFilename);
                if (status == 0)
                {
                    using (StringReader textReader = new StringReader(xml))
                    {
                        var xmlSerializer = new XmlSerializer(typeof(Collection<DataItem>));
                        try
                        {
                            collection = (Collection<DataItem>)xmlSerializer.Deserialize(textReader);
                        }
                        catch (InvalidOperationException ex)
                        {
                            Trace.WriteLine(ex.Message);
                            throw;
                        }
                    }
                }
                else
                {
                    SafeNativeMethods.GetLastErrorStringXML(out var message);
                    // The exception reports _area.Name, which may differ from the areaName
                    // actually passed to the native call.
                    throw new AccuMarkToXmlException(status, "EnumerateItemsString", message, device, _area.Name, string.Empty, string.Empty, schemaFilename);
                }
                _dataItemCollection = new DataItemCollection(collection);
                // This replaces the whole per-type dictionary, discarding entries that were loaded
                // one type at a time.
                _dataItemsDictionary = _dataItemCollection.ToDictionary();

                // Copying the handler to a local first keeps the null check and the call on the
                // same delegate if a subscriber detaches in between.
                EventHandler dataItemCollectionChanged = DataItemCollectionChanged;
                if (dataItemCollectionChanged != null)
                {
                    dataItemCollectionChanged(this, new EventArgs());
                }
            }
            catch (AccuMarkToXmlException ex)
            {
                Trace.WriteLine(ex.Message);
                throw;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
                throw;
            }
        }

        private void CreateDataItemCollectionOfType(AccuMarkDataType type)
        {
            try
            {
                Collection<DataItem> collection;
                string device = _area.FullPath[0] + ":";
                string schemaFilename = Helpers.GetSchemaFileName("dataitems.xsd");
                var areaName = _area.Name;
                if (_area.FullPath.Contains("#"))
                {
                    areaName = _area.FullPath.Split(':')[1];
                }
                // The enum value is passed to the native layer as an int type code.
                int status = SafeNativeMethods.LookupItemsOfType((int)type, device, areaName, out var xml, schemaFilename);
                if (status == 0)
                {
                    using (StringReader textReader = new StringReader(xml))
                    {
                        var xmlSerializer = new XmlSerializer(typeof(Collection<DataItem>));
                        try
                        {
                            collection = (Collection<DataItem>)xmlSerializer.Deserialize(textReader);
                        }
                        catch (InvalidOperationException ex)
                        {
                            Trace.WriteLine(ex.Message);
                            throw;
                        }
                    }
                }
                else
                {
                    SafeNativeMethods.GetLastErrorStringXML(out var message);
                    throw new AccuMarkToXmlException(status, "EnumerateItemsString", message, device, _area.Name, string.Empty, string.Empty, schemaFilename);
                }
                // The indexer overwrites any entry already cached for this type.
                DataItemsDictionary[type] = new DataItemCollection(collection);

                EventHandler dataItemCollectionChanged = DataItemCollectionChanged;
                if (dataItemCollectionChanged != null)
                {
                    dataItemCollectionChanged(this, new EventArgs());
                }
            }
            catch (AccuMarkToXmlException ex)
            {
                Trace.WriteLine(ex.Message);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
                throw;
            }
        }
    }
}
