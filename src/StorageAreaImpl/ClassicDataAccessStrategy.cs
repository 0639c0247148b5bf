/*
 * Loads, saves and deletes AccuMark data items in a storage area by converting them to and from
 * XML through native routines. Each operation builds a device string such as "C:" from the first
 * character of the area's full path and finds an .xsd schema through Helpers.GetSchemaFileName. It
 * then calls SafeNativeMethods, and on a nonzero status it fetches the native error text and
 * throws AccuMarkToXmlException. Markers are converted into a temporary file that is read back and
 * deleted, while other types come back as an in-memory XML string. Renaming and the type-based
 * delete throw NotSupportedException.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Xml.Serialization;
using Talnonex.AccuMark.Data.Markers;

namespace Talnonex.AccuMark.StorageAreaImpl
{
    internal sealed class ClassicDataAccessStrategy : IDataItemAccessStrategy
    {
        /// <summary>
        /// Supplies the full path, name and device of the area every native call targets; only the
        /// internal constructor sets it.
        /// </summary>
        private IStorageAreaInformationStrategy m_Area;

        /// <summary>
        /// Kept private so an instance cannot be created without an area.
        /// </summary>
        private ClassicDataAccessStrategy()
        {
        }

        internal ClassicDataAccessStrategy(IStorageAreaInformationStrategy area)
        {
            m_Area = area;
        }

        /// <summary>
        /// The class name of type must parse as an AccuMarkDataType member, for example
        /// typeof(Marker) gives Marker; otherwise an ArgumentException is thrown before any native
        /// call.
        /// </summary>
        public AccuMarkData LoadDataItem(Type type, string itemName)
        {
            if (type == null)
            {
                throw new ArgumentNullException("type");
            }

            AccuMarkDataType accuMarkDataType = Helpers.GetAccuMarkDataType(type);
            if (accuMarkDataType == AccuMarkDataType.Invalid)
            {
                throw new ArgumentException(Strings.CannotDetermineTypeFromGivenParameter, "type");
            }

            // GetSchemaFileName returns null when no schema is found, and that null is passed on
            // to the native routine unchanged.
            string schemaFileName = Helpers.GetSchemaFileName(type.Name + ".xsd");

            // This name is reported by both the marker and the string-based failure paths.
            const string method = "ConvertDataItemToXMLString";
            char driveLetter = m_Area.FullPath[0];
            string device = driveLetter + ":";
            string xmlString = string.Empty;

            if(accuMarkDataType == AccuMarkDataType.Marker)
            {
                // The native marker converter writes its XML to this randomly named file in the
                // temp folder.
                var xmlFilename = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName());
                int status = SafeNativeMethods.ConvertMarkerToXML(device, m_Area.Name, itemName, xmlFilename, schemaFileName);

                if(status == 0)
                {
                    try
                    {
                        using (var stream = File.OpenRead(xmlFilename))
                        {
                            XmlSerializer xmlSerializer
                                = new XmlSerializer(type);

                            // No default namespace is given here, unlike the string-based path
                            // below.
                            return (AccuMarkData)xmlSerializer.Deserialize(stream);
                        }
                    }
                    catch (Exception ex)
                    {
                        // The message is traced and the bare throw rethrows with the original
                        // stack trace.
                        Trace.WriteLine(ex.Message);
                        throw;
                    }
                    finally
                    {
                        // The finally block removes the temporary file whether deserialization
                        // succeeds or throws; the Exists check covers a file that was never
                        // written.
                        if(File.Exists(xmlFilename))
                        {
                            File.Delete(xmlFilename);
                        }
                    }
                }
                else
                {
                    string message;
                    SafeNativeMethods.GetLastErrorStringXML(out message);
                    throw new AccuMarkToXmlException(status, method, message,
                                                     device, m_Area.Name,
                                                     itemName, string.Empty, schemaFileName);
                }
            }

            // All non-marker types go through here, with the enum value narrowed to short as the
            // native type code.
            int result = SafeNativeMethods.ConvertDataItemToXMLString((short)accuMarkDataType, device, m_Area.Name, itemName, out xmlString, schemaFileName);
            if (result == 0)
            {
                try
                {
                    using (StringReader textReader = new StringReader(xmlString))
                    {
                        // For a Piece this gives "urn:gerbertechnology.com/AccuMark/Piece", which
                        // becomes the serializer's default namespace.
                        string xmlNamespace = "urn:gerbertechnology.com/AccuMark/" + accuMarkDataType;
                        XmlSerializer xmlSerializer = new XmlSerializer(type, xmlNamespace);
                        return (AccuMarkData)xmlSerializer.Deserialize(textReader);
                    }
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.Message);
                    throw;
                }
            }
            // Reached only when the native conversion returned a nonzero status.
            SafeNativeMethods.GetLastErrorStringXML(out var errorMessage);
            throw new AccuMarkToXmlException(result, method, errorMessage, device, m_Area.Name, itemName, string.Empty, schemaFileName);
        }

        /// <summary>
        /// Follows the same flow as the Type overload, but takes the kind from dataItem.DataType
        /// and always deserializes markers as Marker.
        /// </summary>
        public AccuMarkData LoadDataItem(DataItem dataItem)
        {
            if (dataItem == null)
            {
                throw new ArgumentNullException("dataItem", Strings.CannotLoadDataWithNullDataItem);
            }

            // The schema name comes from the enum name, for example "Marker.xsd".
            string schemaFileName = Helpers.GetSchemaFileName(dataItem.DataType + ".xsd");

            const string method = "ConvertDataItemToXMLString";
            char driveLetter = m_Area.FullPath[0];
            string device = driveLetter + ":";
            string xmlString = string.Empty;

            if(dataItem.DataType == AccuMarkDataType.Marker)
            {
                var xmlFilename = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName());
                int status = SafeNativeMethods.ConvertMarkerToXML(device, m_Area.Name, dataItem.Name, xmlFilename, schemaFileName);

                if(status == 0)
                {
                    try
                    {
                        using (var stream = File.OpenRead(xmlFilename))
                        {
                            XmlSerializer xmlSerializer
                                = new XmlSerializer(typeof(Marker));
                            
                            return (AccuMarkData)xmlSerializer.Deserialize(stream);
                        }
                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLine(ex.Message);
                        throw;
                    }
                    finally
                    {
                        if(File.Exists(xmlFilename))
                        {
                            File.Delete(xmlFilename);
                        }
                    }
                }
                else
                {
                    string message;
                    SafeNativeMethods.GetLastErrorStringXML(out message);
                    throw new AccuMarkToXmlException(status, method, message,
                                                     device, m_Area.Name,
                                                     dataItem.Name, string.Empty, schemaFileName);
                }
            }

            int result = SafeNativeMethods.ConvertDataItemToXMLString((short)dataItem.DataType, device, m_Area.Name, dataItem.Name, out xmlString, schemaFileName);
            if (result == 0)
            {
                    // Unlike the Type overload, deserialization errors here are not traced before
                    // they propagate.
                    using (StringReader textReader = new StringReader(xmlString))
                    {
                        string xmlNamespace = "urn:gerbertechnology.com/AccuMark/";
                        // Despite its name, this string is passed as the default namespace, for
                        // example "urn:gerbertechnology.com/AccuMark/Piece", which matches the
                        // Type overload.
                        string xmlRootElementName = xmlNamespace + dataItem.DataType;
                        // The CLR class to deserialize into is resolved from the enum through
                        // AccuMark.GetAccuMarkType.
                        XmlSerializer xmlSerializer = new XmlSerializer(AccuMark.GetAccuMarkType(dataItem.DataType), xmlRootElementName);
                        return (AccuMarkData)xmlSerializer.Deserialize(textReader);
                    }
            }
            string errorMessage;
            SafeNativeMethods.GetLastErrorStringXML(out errorMessage);
            throw new AccuMarkToXmlException(result, method, errorMessage, device, m_Area.Name, dataItem.Name, string.Empty, schemaFileName);
        }

        /// <summary>
        /// Serializes the item to an XML string in its type's namespace, then has the native
        /// routine write that string into the area under itemName.
        /// </summary>
        public void SaveDataItem(AccuMarkData dataItem, string itemName)
        {
            if(dataItem == null)
            {
                throw new ArgumentNullException("dataItem");
            }
            string schemaFileName = Helpers.GetSchemaFileName(dataItem.GetType().Name + ".xsd");
            string device = m_Area.FullPath[0] + ":";
            var sb = new System.Text.StringBuilder();
            // The writer is disposed before sb.ToString() is read, so all serialized text has been
            // flushed into the StringBuilder.
            using (var sw = new StringWriter(sb, CultureInfo.InstalledUICulture))
            {
                var ns = "urn:gerbertechnology.com/AccuMark/" + dataItem.GetType().Name;

                var ser = new XmlSerializer(dataItem.GetType(), ns);
                
                ser.Serialize(sw, dataItem);
            }

            const string method = "ConvertXMLStringToDataItem";
            // The type code comes from the object's class name; a class whose name is not an enum
            // member sends the Invalid value.
            int result = SafeNativeMethods.ConvertXMLStringToDataItem((short)Helpers.GetAccuMarkDataType(dataItem.GetType()), sb.ToString(), schemaFileName, device, m_Area.Name, itemName);
            if (result != 0)
            {
                SafeNativeMethods.GetLastErrorStringXML(out var message);
                // "xmlstring" fills the file-name slot of the exception, since no file is
                // involved.
                throw new AccuMarkToXmlException(result, method, message, device, m_Area.Name, itemName, "xmlstring", schemaFileName);
            }
        }

        /// <summary>
        /// A null dataItem is silently ignored; for Device "C" and Name "area1" the native routine
        /// receives "C:area1".
        /// </summary>
        public void DeleteDataItem(DataItem dataItem)
        {
            if (dataItem != null)
            {
                SafeNativeMethods.DeleteDataItem((short)dataItem.DataType, m_Area.Device[0] + ":" + m_Area.Name, dataItem.Name);
            }
        }

        public void DeleteDataItem(Type type, string itemName)
        {
            throw new NotSupportedException();
        }

        public void RenameDataItem(DataItem dataItem, string newName)
        {
            throw new NotSupportedException();
        }

        public void RenameDataItem(Type type, string oldName, string newName)
        {
            throw new NotSupportedException();
        }
    }
}
