using System;
using System.Xml.Serialization;

namespace Talnonex.AccuMark.Data.Plots
{
    /// <summary>
    /// Class PlotPointAtt.
    /// Implements the <see cref="Talnonex.AccuMark.Data.Plots.PlotPoint" />
    /// </summary>
    /// <seealso cref="Talnonex.AccuMark.Data.Plots.PlotPoint" />
    public class PlotPointAtt : PlotPoint
    {
        #region Data Members

        /// <summary>
        /// The m_ flags
        /// </summary>
        private Int16 m_Flags;

        #endregion
        #region Ctor/Dtor

        /// <summary>
        /// Initializes a new instance of the <see cref="PlotPointAtt"/> class.
        /// </summary>
        public PlotPointAtt() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="PlotPointAtt"/> class.
        /// </summary>
        /// <param name="x">The x.</param>
        /// <param name="y">The y.</param>
        public PlotPointAtt(Int32 x, Int32 y) : base(x,y) { }
        /// <summary>
        /// Initializes a new instance of the <see cref="PlotPointAtt"/> class.
        /// </summary>
        /// <param name="x">The x.</param>
        /// <param name="y">The y.</param>
        /// <param name="flags">The flags.</param>
        public PlotPointAtt(Int32 x, Int32 y, Int16 flags)
            : base(x, y)
        {
            // The field is set directly, so constructing with flags raises no PropertyChanged
            // event.
            this.m_Flags = flags;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the flags.
        /// </summary>
        /// <value>The flags.</value>
        [XmlAttribute()]
        public Int16 Flags
        {
            // Serialized as an XML attribute; when the attribute is absent, the value stays zero
            // from the parameterless constructor.
            get
            {
                return this.m_Flags;
            }
            set
            {
                // Assigning an unchanged value does nothing and raises no notification.
                if (value != m_Flags)
                {
                    m_Flags = value;
                    // Keep this name in step with the property, or bound views will not see the
                    // change.
                    NotifyPropertyChanged("Flags");
                }
            }
        }

        #endregion
    }
}
