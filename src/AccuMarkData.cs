/*
 * Holds the top-level AccuMark record's name and database version for XML serialization, and
 * raises a change notification when the name changes. The storage area reference stays in memory
 * only.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace Talnonex.AccuMark
{
    [XmlRoot]
    public class AccuMarkData : PropertyChangedNotifier
    {
        private StorageArea m_StorageArea;
        private string m_Name = String.Empty;
        /// <summary>
        /// Written out as the version attribute. A new object carries 5 until deserialization or a
        /// caller overwrites it.
        /// </summary>
        private int m_DbVersion = 5; // AccuMark database version - increment if database changes  

        /// <summary>
        /// Excluded from XML, so only Name and version reach the serialized element.
        /// </summary>
        [XmlIgnore]
        public StorageArea StorageArea
        {
            get { return m_StorageArea; }
            set { m_StorageArea = value; }
        }
        
        [NotNullValidator]
        [StringLengthValidator(1, 100)]
        [XmlAttribute]
        public string Name
        {
            get { return m_Name; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException("value");

                // The stored value is always upper-cased. The notification fires only when
                // AreStringsDifferent reports a difference from that stored form.
                if (AreStringsDifferent(value, m_Name))
                {
                    m_Name = value.ToUpper();      // AccuMark stores names in upper case
                    NotifyPropertyChanged("Name");
                }
            }
        }

        [XmlAttribute(AttributeName = "version")]
        public int DbVersion
        {
            get { return m_DbVersion; }
            set { m_DbVersion = value; }
        }
    }
}
