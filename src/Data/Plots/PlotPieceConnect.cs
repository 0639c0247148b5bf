using System;
using System.Xml.Serialization;

namespace Talnonex.AccuMark.Data.Plots
{
    /// <summary>
    /// Class PlotPieceConnect.
    /// Implements the <see cref="Talnonex.AccuMark.Data.Plots.PlotGeometryCommand" />
    /// </summary>
    /// <seealso cref="Talnonex.AccuMark.Data.Plots.PlotGeometryCommand" />
    public class PlotPieceConnect : PlotGeometryCommand
    {
        #region Data Items

        /// <summary>
        /// The m_ internal type
        /// </summary>
        /// <value>The m_ internal type.</value>
        private Int16 m_InternalType;

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the internal type.
        /// </summary>
        /// <value>The internal type.</value>
        [XmlAttribute()]
        public Int16 InternalType
        {
            get
            {
                return this.m_InternalType;
            }
            set
            {
                // Only a real change is stored and announced, so assigning the current value again
                // raises no PropertyChanged event.
                if (value != this.m_InternalType)
                {
                    this.m_InternalType = value;
                    // This string must match the property name exactly, because bound clients look
                    // the property up by it.
                    this.NotifyPropertyChanged("InternalType");
                }
            }
        }
        /// <summary>
        /// Gets the points.
        /// </summary>
        /// <value>The points.</value>
        [XmlElement("PlotPoint", typeof(PlotPoint))]
        public override PlotPointCollection Points
        {
            // The override only attaches the XmlElement mapping, so points are written as
            // PlotPoint elements. As it is get-only, deserialization adds into the existing base
            // collection.
            get
            {
                return base.Points;
            }
        }

        #endregion
    }
}
