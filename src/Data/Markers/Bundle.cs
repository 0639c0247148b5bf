/*
 * Holds a marker bundle's size label and three 16-bit values, each mapped to its own XML element.
 * Each setter reports a property change when its value differs from the stored one.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;

namespace Talnonex.AccuMark.Data.Markers
{
    public class Bundle : PropertyChangedNotifier
    {
        #region Public Properties

        [XmlElement("size")]
        public string Size
        {
            get
            {
                // Null is replaced by an empty string and stored without a notification, so reads
                // never return null. After Size is set to null, the next read turns it into an
                // empty string.
                if (m_Size == null)
                    m_Size = "";
                return m_Size;
            }
            set
            {
                // The comparison goes through the base class helper rather than plain equality,
                // and the value, null included, is stored as given.
                if (PropertyChangedNotifier.AreStringsDifferent(value, m_Size))
                {
                    m_Size = value;

                    NotifyPropertyChanged(nameof(Size));
                }
            }
        }

        [XmlElement("modelnumber")]
        public Int16 ModelNumber
        {
            get
            {
                return m_ModelNumber;
            }
            set
            {
                if (value != this.m_ModelNumber)
                {
                    m_ModelNumber = value;

                    NotifyPropertyChanged(nameof(ModelNumber));
                }
            }
        }

        [XmlElement("cartooncount")]
        public Int16 CartoonCount
        {
            get
            {
                return m_CartoonCount;
            }
            set
            {
                if (value != this.m_CartoonCount)
                {
                    m_CartoonCount = value;

                    NotifyPropertyChanged(nameof(CartoonCount));
                }
            }
        }

        [XmlElement("indexcartoon")]
        public Int16 IndexCartoon
        {
            get
            {
                return m_IndexCartoon;
            }
            set
            {
                if (value != this.m_IndexCartoon)
                {
                    m_IndexCartoon = value;

                    NotifyPropertyChanged(nameof(IndexCartoon));
                }
            }
        }

        #endregion

        #region Fields

        private String m_Size;
        /// <summary>
        /// The numeric fields start at 0 until they are set or read from XML.
        /// </summary>
        private Int16 m_ModelNumber;
        private Int16 m_CartoonCount;
        private Int16 m_IndexCartoon;

        #endregion
    }
}
