using System.Xml.Serialization;


namespace Talnonex.AccuMark.Data.Cuts
{
	/// <summary>
    /// Represents a model option for a CutReortOrderModel.
	/// </summary>
    public class CutReportOrderModelOption : PropertyChangedNotifier
    {
        #region Private Variables
        private string m_Name;
        #endregion

        #region Public Properties
        /// <summary>
        /// The name of the option.
        /// </summary>
        [XmlAttribute]
        public string Name
        {
            get { return m_Name; }
            set 
            {
                if (AreStringsDifferent(value, m_Name))
                {
                    m_Name = value;
                    this.NotifyPropertyChanged("Name");
                }
            }
        }
        #endregion
    }


	/// <summary>
    /// Represents a CutReportOrderModelOption collection.
	/// </summary>
    public class CutReportOrderModelOptionCollection : System.ComponentModel.BindingList<CutReportOrderModelOption>
    {
    }
}
