namespace Talnonex.AccuMark.Data.Plots
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// Class PlotReportOrderModelOption.
    /// Implements the <see cref="Talnonex.AccuMark.PropertyChangedNotifier" />
    /// </summary>
    /// <seealso cref="Talnonex.AccuMark.PropertyChangedNotifier" />
    public class PlotReportOrderModelOption : PropertyChangedNotifier
    {
        /// <summary>
        /// The m_ name
        /// </summary>
        /// <value>The m_ name.</value>
        private String m_Name;

        #region Properties

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        [XmlAttribute()]
        public String Name
        {
            get
            {
                return this.m_Name;
            }
            // Serialized under the attribute "Name" because XmlAttribute has no argument, so
            // renaming this property changes the XML. A notification is raised only when the value
            // differs.
            set
            {
                if (PropertyChangedNotifier.AreStringsDifferent(value, this.m_Name))
                {
                    this.m_Name = value;
                    this.NotifyPropertyChanged("Name");
                }
            }
        }

        #endregion
    }
}
