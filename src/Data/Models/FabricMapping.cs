using System;
using System.Xml.Serialization;
using Talnonex.AccuMark.Data;

namespace Talnonex.AccuMark.Data.Models
{
    /// <summary>
    /// Class Fabric Mapping
    /// </summary>
    public class FabricMapping : PropertyChangedNotifier
    {
        #region Constructor
        /// <summary>
        /// Initializes a new instance of FabricMapping.
        /// </summary>
        public FabricMapping()
        {
        }
        #endregion

        #region Private Data Members
        /// <summary>
        /// Both fields start empty rather than null, so Code and Name read as empty when the XML
        /// omits the attribute.
        /// </summary>
        private string m_Code = string.Empty;
        private string m_Name = string.Empty;
        #endregion

        #region Functions

        /// <summary>
        /// Gets/sets the Fabric code.
        /// </summary>
        [XmlAttribute]
        public string Code
        {
            get
            {
                return this.m_Code;
            }
            set
            {
                // Code raises a change only when AreStringsDifferent reports a difference, so
                // assigning the same text raises no event.
                if (PropertyChangedNotifier.AreStringsDifferent(value, this.m_Code))
                {
                    this.m_Code = value;
                    NotifyPropertyChanged("Code");
                }
            }
        }

        /// <summary>
        /// Gets/sets the Fabric name.
        /// </summary>
        [XmlAttribute]
        public string Name
        {
            get
            {
                return this.m_Name;
            }
            set
            {
                // Name follows the same rule as Code: no event unless the text differs.
                if (PropertyChangedNotifier.AreStringsDifferent(value, this.m_Name))
                {
                    this.m_Name = value;
                    NotifyPropertyChanged("Name");
                }
            }
        }
        #endregion

    }

    /// <summary>
    /// Class Active Size
    /// </summary>
    public class ActiveSize : PropertyChangedNotifier
    {
        /// <summary>
        /// Bit field. Bit value 1 marks a break size and bit value 2 a base size. Both may be set,
        /// e.g. Flags 3 is a break size and a base size at once.
        /// </summary>
        private int m_Flags = 0;
        private const int BreakSizeFlag = 1;
        private const int BaseSizeFlag = 2;
        /// <summary>
        /// Initializes a new instance of the ActiveSize class.
        /// </summary>
        public ActiveSize()
        {
        }
        private string m_Name = string.Empty;

        /// <summary>
        /// Gets/sets the Flags.
        /// </summary>
        [XmlAttribute]
        public int Flags
        {
            get { return this.m_Flags; }
            set
            {
                // Flags raises a change only for a different integer. Setting 3 over 3 raises
                // nothing.
                if (value != this.m_Flags)
                {
                    this.m_Flags = value;
                    NotifyPropertyChanged("Flags");
                }
            }
        }
        /// <summary>
        /// Gets/sets the Active size name.
        /// </summary>
        [XmlAttribute]
        public string Name
        {
            get
            {
                return this.m_Name;
            }
            set
            {
                if (PropertyChangedNotifier.AreStringsDifferent(value, this.m_Name))
                {
                    this.m_Name = value;
                    NotifyPropertyChanged("Name");
                }
            }
        }

        /// <summary>
        /// Is Base Size
        /// </summary>
        /// <returns></returns>
        public bool IsBaseSize()
        {
            // Tests only the base-size bit: Flags 2 or 3 gives true, and Flags 1 gives false.
            return ((Flags & ActiveSize.BaseSizeFlag) == ActiveSize.BaseSizeFlag);            
        }
        /// <summary>
        /// Is Break Size
        /// </summary>
        /// <returns></returns>
        public bool IsBreakSize()
        {
            // Any nonzero result of masking with 1 converts to true: Flags 1 or 3 gives true, and
            // Flags 2 gives false.
            return Convert.ToBoolean(((this.Flags & ActiveSize.BreakSizeFlag)));
        }
        /// <summary>
        /// Is Combined Size
        /// </summary>
        /// <returns></returns>
        public bool IsCombinedSize()
        {
            // Combined status comes from the name alone, so Flags has no effect on it.
            return SizeLineInfo.IsActiveSizeCombined(this.Name);
        }
    }
}
