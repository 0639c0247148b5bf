/*
 * Holds the points of a marker border. The collection is built and subscribed on first read and
 * serialized as repeated PlotPoint elements. XmlSerializer fills it through the getter, since
 * there is no setter. Every list change is reported as a Points notification.
 */
using System.Xml.Serialization;

namespace Talnonex.AccuMark.Data.Plots
{
    public class PlotMarkerBorder : PropertyChangedNotifier
    {
        private PlotPointCollection m_Points;


        /// <summary>
        /// Collection of plot points.
        /// </summary>
        [XmlElement("PlotPoint")]
        public PlotPointCollection Points
        {
            get
            {
                if (m_Points == null)
                {
                    m_Points = new PlotPointCollection();
                    
                    m_Points.ListChanged +=
                        PointsListChanged;
                }
                
                return m_Points;
            }
        }

        #region Event Procedures

        private void PointsListChanged(object sender,
            System.ComponentModel.ListChangedEventArgs e)
        {
            this.NotifyPropertyChanged("Points");
        }


        #endregion
    }
}
