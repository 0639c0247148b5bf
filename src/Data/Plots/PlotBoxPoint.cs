/*
 * A geometry command carrying a 16-bit Flags value and a point list. Flags raises notification
 * only when its value changes. Points reuses the base's lazily built collection. It overrides only
 * the attributes, so the points serialize as "boxpointplotpoint" elements and are hidden from
 * designers and editor member lists, while the base property is XML-ignored.
 */
using System;
using System.ComponentModel;

namespace Talnonex.AccuMark.Data.Plots
{
    public class PlotBoxPoint : PlotGeometryCommand
    {
        private short m_Flags;  // 2 bytes -- maximum number of desired endpoints of tangent arcs

        [System.Xml.Serialization.XmlElement(ElementName = "flags")]
        public short Flags
        {
            get { return m_Flags; }
            set
            {
                if (value != m_Flags)
                {
                    m_Flags = value;
                    this.NotifyPropertyChanged("Flags");
                }
            }
        }

        /// <summary>
        /// Collection of plot points.
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "boxpointplotpoint", Type = typeof(PlotPoint))]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public override PlotPointCollection Points
        {
            get
            {
                // Returning the base collection keeps its ListChanged wiring, so edits still raise
                // Points.
                return base.Points;
            }
        }
    }
}
