/*
 * The base for commands that carry points. The collection is created and subscribed on first read,
 * so it is never null and has exactly one handler attached. Any add, remove or item change in it
 * raises a Points notification. It is XML-ignored here; subclasses override it to choose an
 * element name.
 */
using System.ComponentModel;
using System.Xml.Serialization;

using Talnonex.AccuMark.Data.Pieces;

namespace Talnonex.AccuMark.Data.Plots
{
    /// <summary>
    /// Describes plot commands that can inclue plot points.
    /// </summary>
    public class PlotGeometryCommand
        : PlotCommand
    {
        private PlotPointCollection m_Points;


        /// <summary>
        /// Collection of plot points.
        /// </summary>
        [XmlIgnore]
        public virtual PlotPointCollection Points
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
            ListChangedEventArgs e)
        {
            this.NotifyPropertyChanged("Points");
        }


        #endregion
    }
}
