using System.Xml.Serialization;


namespace Talnonex.AccuMark.Data.Cuts
{
	/// <summary>
    /// Represents a CutReportTrait.
	/// </summary>
    [XmlRoot("CutReportAttribute")]
    public class CutReportTrait : PropertyChangedNotifier
    {
		#region Private Variables
        private short m_AttributeChar;
        private short m_TotalNum;
		#endregion

		#region Public Properties
        /// <summary>
        /// The ASCII value of the attribute character.
        /// </summary>
        [XmlAttribute("AttributeChar")]
        public short AttributeCharacter
        {
            get { return m_AttributeChar; }
            set
            {
                if (value != m_AttributeChar)
                {
                    m_AttributeChar = value;
                    this.NotifyPropertyChanged("AttributeCharacter");
                }
            }
        }
        /// <summary>
        /// The total number of pieces cut that contain this attribute.
        /// </summary>
        [XmlAttribute("TotalNum")]
        public short TotalNumber
        {
            get { return m_TotalNum; }
            set
            {
                if (value != m_TotalNum)
                {
                    m_TotalNum = value;
                    this.NotifyPropertyChanged("TotalNumber");
                }
            }
        }
        #endregion
    }


	/// <summary>
    /// Represents a CutReportTrait collection.
	/// </summary>
    public class CutReportTraitCollection : System.ComponentModel.BindingList<CutReportTrait>
    {
    }
}
