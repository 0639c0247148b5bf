using System.Xml.Serialization;


namespace Talnonex.AccuMark.Data.Cuts
{
	/// <summary>
    /// Represents a CutReportLabel.
	/// </summary>
    public class CutReportLabel : PropertyChangedNotifier
    {
        #region Private Variables
        private string m_LabelChar;
        private short m_TotalNum;
        private short m_ToolNum;
        #endregion

        #region Public Properties
        /// <summary>
        /// The character label used.
        /// </summary>
        [XmlAttribute]
        public string LabelChar
        {
            get { return m_LabelChar; }
            set 
            {
                if (AreStringsDifferent(value, m_LabelChar))
                {
                    m_LabelChar = value;
                    this.NotifyPropertyChanged("LabelChar");
                }
            }
        }

        /// <summary>
        /// Total number of pieces labeled with label character given.
        /// </summary>
        [XmlAttribute]
        public short TotalNum
        {
            get { return m_TotalNum; }
            set 
            {
                if (value != m_TotalNum)
                {
                    m_TotalNum = value;
                    this.NotifyPropertyChanged("TotalNum");
                }
            }
        }
        /// <summary>
        /// Tool number used to cut this label.
        /// </summary>
        [XmlAttribute]
        public short ToolNum
        {
            get { return m_ToolNum; }
            set 
            {
                if (value != m_ToolNum)
                {
                    m_ToolNum = value;
                    this.NotifyPropertyChanged("ToolNum");
                }
            }
        }
        #endregion
    }


	/// <summary>
    /// Represents a CutReportLabel collection.
	/// </summary>
    public class CutReportLabelCollection : System.ComponentModel.BindingList<CutReportLabel>
    {
    }
}
