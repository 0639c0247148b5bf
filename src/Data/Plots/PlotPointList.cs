using System;
using System.Xml.Serialization;

namespace Talnonex.AccuMark.Data.Plots
{
    /// <summary>
    /// Class PlotPointList.
    /// Implements the <see cref="Talnonex.AccuMark.Data.Plots.PlotGeometryCommand" />
    /// </summary>
    /// <seealso cref="Talnonex.AccuMark.Data.Plots.PlotGeometryCommand" />
    [XmlRoot()]
    public class PlotPointList : PlotGeometryCommand
    {
        #region Data Items

        /// <summary>
        /// The m_ flags
        /// </summary>
        /// <value>The m_ flags.</value>
        private Int32 m_Flags;

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the flags.
        /// </summary>
        /// <value>The flags.</value>
        [XmlAttribute()]
        public Int32 Flags
        {
            get
            {
                return this.m_Flags;
            }
            set
            {
                // Held as Int32 but limited to 0..65535. An out-of-range value throws and leaves
                // the flags and listeners untouched, and the same throw happens if a file carries
                // such a value.
                if ((value < 0) || (value > UInt16.MaxValue))
                {
                    throw new ArgumentException(Strings.substituteuint16);
                }
                if (value != this.m_Flags)
                {
                    this.m_Flags = value;
                    this.NotifyPropertyChanged("Flags");
                }
            }
        }
        /// <summary>
        /// Gets the points.
        /// </summary>
        /// <value>The points.</value>
        [XmlElement("PlotPoint", typeof(PlotPoint))]
        [XmlElement("PlotPointAtt", typeof(PlotPointAtt))]
        public override PlotPointCollection Points
        {
            // Points may mix PlotPoint and PlotPointAtt children. The element name picks the type,
            // and the order in the file is kept.
            get
            {
                return base.Points;
            }
        }

        #endregion
    }
}
