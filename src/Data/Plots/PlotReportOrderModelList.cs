namespace Talnonex.AccuMark.Data.Plots
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// Class PlotReportOrderModelList.
    /// Implements the <see cref="Talnonex.AccuMark.PropertyChangedNotifier" />
    /// </summary>
    /// <seealso cref="Talnonex.AccuMark.PropertyChangedNotifier" />
    public class PlotReportOrderModelList : PropertyChangedNotifier
    {
        #region Data Members

        /// <summary>
        /// The m_ size
        /// </summary>
        /// <value>The m_ size.</value>
        private String m_Size;
        /// <summary>
        /// The m_ quant
        /// </summary>
        /// <value>The m_ quant.</value>
        private Int16 m_Quant;
        /// <summary>
        /// The m_ cutdown
        /// </summary>
        /// <value>The m_ cutdown.</value>
        private String m_Cutdown;
        /// <summary>
        /// The m_ halfpiece
        /// </summary>
        /// <value>The m_ halfpiece.</value>
        private String m_Halfpiece;
        /// <summary>
        /// The m_ base size
        /// </summary>
        /// <value>The m_ base size.</value>
        private String m_BaseSize;
        /// <summary>
        /// The m_ direction
        /// </summary>
        /// <value>The m_ direction.</value>
        private Int16 m_Direction;
        
        #endregion
        
        #region Properties

        /// <summary>
        /// Gets or sets the size.
        /// </summary>
        /// <value>The size.</value>
        [XmlAttribute()]
        public String Size
        {
            // The XML attribute takes the property name because XmlAttribute has no argument.
            // Renaming Size, Cutdown, Halfpiece, BaseSize or Direction changes the XML name and
            // stops existing files from reading back.
            get
            {
                return this.m_Size;
            }
            set
            {
                // Notifies only on an actual change, so repeated assignment of the same size stays
                // silent.
                if (PropertyChangedNotifier.AreStringsDifferent(value, this.m_Size))
                {
                    this.m_Size = value;
                    this.NotifyPropertyChanged("Size");
                }
            }
        }

        /// <summary>
        /// Gets or sets the quantity.
        /// </summary>
        /// <value>The quantity.</value>
        [XmlAttribute("Quant")]
        public Int16 Quantity
        {
            get
            {
                return this.m_Quant;
            }
            // Serialized as "Quant" but notified as "Quantity". Any Int16 is accepted here,
            // including zero and negatives. A value in XML outside -32768..32767 makes
            // deserialization fail.
            set
            {
                if (value != this.m_Quant)
                {
                    this.m_Quant = value;
                    this.NotifyPropertyChanged("Quantity");
                }
            }
        }

        /// <summary>
        /// Gets or sets the cutdown.
        /// </summary>
        /// <value>The cutdown.</value>
        [XmlAttribute()]
        public String Cutdown
        {
            get
            {
                return this.m_Cutdown;
            }
            set
            {
                if (PropertyChangedNotifier.AreStringsDifferent(value, this.m_Cutdown))
                {
                    this.m_Cutdown = value;
                    this.NotifyPropertyChanged("Cutdown");
                }
            }
        }

        /// <summary>
        /// Gets or sets the halfpiece.
        /// </summary>
        /// <value>The halfpiece.</value>
        [XmlAttribute()]
        public String Halfpiece
        {
            get
            {
                return this.m_Halfpiece;
            }
            set
            {
                if (PropertyChangedNotifier.AreStringsDifferent(value, this.m_Halfpiece))
                {
                    this.m_Halfpiece = value;
                    this.NotifyPropertyChanged("Halfpiece");
                }
            }
        }

        /// <summary>
        /// Gets or sets the size of the base.
        /// </summary>
        /// <value>The size of the base.</value>
        [XmlAttribute()]
        public String BaseSize
        {
            get
            {
                return this.m_BaseSize;
            }
            set
            {
                if (PropertyChangedNotifier.AreStringsDifferent(value, this.m_BaseSize))
                {
                    this.m_BaseSize = value;
                    this.NotifyPropertyChanged("BaseSize");
                }
            }
        }

        /// <summary>
        /// Gets or sets the direction.
        /// </summary>
        /// <value>The direction.</value>
        [XmlAttribute()]
        public Int16 Direction
        {
            get
            {
                return this.m_Direction;
            }
            // No range is enforced on Direction. Every Int16 value is stored as given, and only a
            // differing value raises a notification.
            set
            {
                if (value != this.m_Direction)
                {
                    this.m_Direction = value;
                    this.NotifyPropertyChanged("Direction");
                }
            }
        }
        #endregion
    }
}
