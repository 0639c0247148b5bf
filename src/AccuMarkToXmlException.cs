/*
 * Carries the context of a failed AccuMark-to-XML operation and turns it into readable text. That
 * context is an error code, function name, drive, storage area, data item, XML file, XML schema
 * and extra info. Each constructor calls Clear first, so fields it is not given start empty or
 * zero, and then fills in only what it receives. Message defers to ToString, which prefers an
 * explicit message (with the inner exception's message appended) and otherwise builds text from
 * the error code and location fields. GetObjectData and the protected constructor write and read
 * the same nine keys, so the fields survive serialization.
 */
using System;
using System.Text;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Talnonex.AccuMark
{
    [Serializable]
    public class AccuMarkToXmlException : Exception
    {
        private string m_FunctionName;
        /// <summary>
        /// Kept apart from the base message because Message is overridden. ToString tests its
        /// length to choose between this text and the generated error-code text.
        /// </summary>
        private string m_Message;
        private int m_ErrorCode;
        private string m_Drive;
        private string m_StorageArea;
        private string m_DataItem;
        private string m_XmlFile;
        private string m_XmlSchema;
        private string m_AdditionalInfo;

        public AccuMarkToXmlException() : base()
        {
            Clear();
            this.m_Message = "";
        }

        public AccuMarkToXmlException(string msg) : base(msg)
        {
            Clear();
            this.m_Message = msg;
        }

        public AccuMarkToXmlException(string msg, Exception innerException) : 
            base(msg, innerException)
        {
            Clear();
            this.m_Message = msg;
        }

        // deserialization constructor
        protected AccuMarkToXmlException(SerializationInfo info, StreamingContext context) :
            base(info, context)
        {
            Clear();
            // Keys must match those written in GetObjectData. A missing key makes the Get call
            // throw during deserialization.
            if (info != null)
            {
                this.m_FunctionName = info.GetString("functionname");
                this.m_Message = info.GetString("message");
                this.m_ErrorCode = info.GetInt32("errorcode");
                this.m_Drive = info.GetString("drive");
                this.m_StorageArea = info.GetString("storagearea");
                this.m_DataItem = info.GetString("dataitem");
                this.m_XmlFile = info.GetString("xmlfile");
                this.m_XmlSchema = info.GetString("xmlschema");
                this.m_AdditionalInfo = info.GetString("additionalinfo");
            }
        }

        /// <summary>
        /// No message is set here, so m_Message stays empty and ToString builds its text from the
        /// error code, drive, storage area and data item.
        /// </summary>
        public AccuMarkToXmlException(int errorCode, string functionName, string additionalInfo,
            string drive, string storageArea, string dataItem, string xmlFile, string xmlSchema)
        {
            Clear();
            this.m_ErrorCode = errorCode;
            this.m_FunctionName = functionName;
            this.m_AdditionalInfo = additionalInfo;
            this.m_Drive = drive;
            this.m_StorageArea = storageArea;
            this.m_DataItem = dataItem;
            this.m_XmlFile = xmlFile;
            this.m_XmlSchema = xmlSchema;
        }

        public int ErrorCode
        {
            get
            {
                return this.m_ErrorCode;
            }
        }

        public string Function
        {
            get
            {
                return this.m_FunctionName;
            }
        }

        public string AdditionalInfo
        {
            get
            {
                return this.m_AdditionalInfo;
            }
        }

        public string Drive
        {
            get
            {
                return this.m_Drive;
            }
        }

        public string StorageArea
        {
            get
            {
                return this.m_StorageArea;
            }
        }

        public string DataItem
        {
            get
            {
                return this.m_DataItem;
            }
        }

        public string XmlFile
        {
            get
            {
                return this.m_XmlFile;
            }
        }

        public string XmlSchema
        {
            get
            {
                return this.m_XmlSchema;
            }
        }

        /// <summary>
        /// Routes through ToString, so callers and logs see the combined or generated text rather
        /// than the base exception's message.
        /// </summary>
        public override string Message
        {
            get
            {
                return this.ToString();
            }
        }

        /// <summary>
        /// Gives every field an empty or zero default, so ToString can read lengths and format the
        /// fields that no constructor argument supplied.
        /// </summary>
        private void Clear()
        {
            this.m_Message = String.Empty;
            this.m_ErrorCode = 0;
            this.m_FunctionName = String.Empty;
            this.m_AdditionalInfo = String.Empty;
            this.m_Drive = String.Empty;
            this.m_StorageArea = String.Empty;
            this.m_DataItem = String.Empty;
            this.m_XmlFile = String.Empty;
            this.m_XmlSchema = String.Empty;
        }

        public override string ToString()
        {
            // Example: the message "Load failed" with an inner exception whose message is "Access
            // is denied" yields both messages on separate lines. With no inner message, only "Load
            // failed" is returned.
            if (this.m_Message.Length > 0 && this.InnerException != null &&
                this.InnerException.Message != null && this.InnerException.Message.Length > 0)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(this.m_Message);
                sb.Append("\n");
                sb.Append(InnerException.Message);
                return sb.ToString();
            }
            else if (this.m_Message.Length > 0)
                return this.m_Message;
            else
            {
                StringBuilder sb = new StringBuilder();
                // put the error code first, as it's an easy ID for the user/support
                // to focus on.
                sb.AppendFormat("Error code {0}, ", this.ErrorCode);
                // Each known code maps to a short label. For a file error with drive, storage area
                // and data item set, the result is "Error code N, File Error." followed by a line
                // naming the data item, drive and storage area.
                switch (this.ErrorCode)
                {
                    case (int)AccuMarkApiErrors.e_file_error:
                        sb.Append("File Error.");
                        break;
                    case (int)AccuMarkApiErrors.e_validation_error:
                        sb.Append("Validation Error.");
                        break;
                    case (int)AccuMarkApiErrors.e_creator_error:
                        sb.Append("COM Creation Error.");
                        break;
                    case (int)AccuMarkApiErrors.e_method_error:
                        sb.Append("COM Method Error.");
                        break;
                    case (int)AccuMarkApiErrors.e_accudb_error:
                        sb.Append("AccuMark DataBase Error.");
                        break;
                    // Access denial returns early with the additional info on its own line. It
                    // leaves out the location line that the other cases append.
                    case (int)AccuMarkApiErrors.e_access_denied:
                        sb.Append("Role-based access control").Append("\n").Append(this.m_AdditionalInfo);
                        return sb.ToString();
                    default:
                        sb.Append("Unknown Error.");
                        break;
                }
                sb.Append("\n");
                sb.AppendFormat("Trying to open {0} on drive {1} in storage area {2}.\n", this.DataItem,
                    this.Drive, this.StorageArea);
                return sb.ToString();
            }
        }

        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Writes the nine fields under the keys the deserialization constructor reads, then
            // lets the base class add its own state. Renaming a key here needs the same change
            // there.
            if( info != null)
            {
                info.AddValue("functionname", this.m_FunctionName);
                info.AddValue("message", this.m_Message);
                info.AddValue("errorcode", this.m_ErrorCode);
                info.AddValue("drive", this.m_Drive);
                info.AddValue("storagearea", this.m_StorageArea);
                info.AddValue("dataitem", this.m_DataItem);
                info.AddValue("xmlfile", this.m_XmlFile);
                info.AddValue("xmlschema", this.m_XmlSchema);
                info.AddValue("additionalinfo", this.m_AdditionalInfo);
            }

            base.GetObjectData(info, context);
        }           

    }
}
