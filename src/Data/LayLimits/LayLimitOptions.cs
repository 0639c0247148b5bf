namespace Talnonex.AccuMark.Data.LayLimits
{
    /// <summary>
    /// Represents plan and lay restrictions and options for an order model or the marker.
    /// </summary>
    public class LayLimitOptions : PropertyChangedNotifier
    {
        /// <summary>
        /// Every field starts as false, so a new instance has every restriction and option off, and
        /// an attribute missing from loaded XML leaves its flag false.
        /// </summary>
        private bool m_Major;
        private bool m_AllowInSplice;
        private bool m_OneWay;
        private bool m_Rotate180;
        private bool m_Rotate90;
        private bool m_Rotate45;
        private bool m_FoldPiece;
        private bool m_OptionPiece;
        private bool m_NoPlot;
        private bool m_NoInclude;
        private bool m_NoCut;
        private bool m_TiltInch;
        private bool m_PairOrientation;

        /// <summary>
        /// True if this is a major piece.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public bool Major
        {
            // Each property is stored as an XML attribute named after the property, so renaming
            // one changes the stored format and existing files lose that flag on load, falling
            // back to false.
            get { return m_Major; }
            set
            {
                // The guard keeps an assignment of the unchanged value silent, so listeners see an
                // event only on a real change and a handler that writes the same value back cannot
                // loop. Every setter below follows this pattern.
                if (value != m_Major)
                {
                    // The field is assigned before notifying so handlers that read Major during
                    // the event see the new value.
                    m_Major = value;
                    // The string must match the property name exactly; a rename that misses it
                    // leaves listeners watching the old name, and they never refresh.
                    this.NotifyPropertyChanged("Major");
                }
            }
        }
        /// <summary>
        /// True if this model allows individual pieces to be moved between splices.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public bool AllowInSplice
        {
            get { return m_AllowInSplice; }
            set
            {
                if (value != m_AllowInSplice)
                {
                    // XmlSerializer loads values through these public setters, so reading a flag
                    // stored as true raises its change event on the new object.
                    m_AllowInSplice = value;
                    this.NotifyPropertyChanged("AllowInSplice");
                }
            }
        }
        /// <summary>
        /// True if this is a one-way piece.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public bool OneWay
        {
            get { return m_OneWay; }
            set
            {
                if (value != m_OneWay)
                {
                    m_OneWay = value;
                    this.NotifyPropertyChanged("OneWay");
                }
            }
        }
        /// <summary>
        /// True if this piece can be rotated 180 degrees.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public bool Rotate180
        {
            get { return m_Rotate180; }
            set
            {
                if (value != m_Rotate180)
                {
                    m_Rotate180 = value;
                    this.NotifyPropertyChanged("Rotate180");
                }
            }
        }

        /// <summary>
        /// True if this piece can be rotated 90 degrees.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public bool Rotate90
        {
            get { return m_Rotate90; }
            set
            {
                if (value != m_Rotate90)
                {
                    m_Rotate90 = value;
                    this.NotifyPropertyChanged("Rotate90");
                }
            }
        }

        /// <summary>
        /// True if this piece can be rotated 180/45 degrees.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public bool Rotate45
        {
            get { return m_Rotate45; }
            set 
            {
                if (value != m_Rotate45)
                {
                    m_Rotate45 = value;
                    this.NotifyPropertyChanged("Rotate45");
                }
            }
        }
        /// <summary>
        /// True if this piece can be folded.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public bool FoldPiece
        {
            get { return m_FoldPiece; }
            set
            {
                if (value != m_FoldPiece)
                {
                    m_FoldPiece = value;
                    this.NotifyPropertyChanged("FoldPiece");
                }
            }
        }

        /// <summary>
        /// True if this is an option piece.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public bool OptionPiece
        {
            get { return m_OptionPiece; }
            set
            {
                if (value != m_OptionPiece)
                {
                    m_OptionPiece = value;
                    this.NotifyPropertyChanged("OptionPiece");
                }
            }
        }
        /// <summary>
        /// True if this is a no plot piece.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public bool NoPlot
        {
            get { return m_NoPlot; }
            set
            {
                if (value != m_NoPlot)
                {
                    m_NoPlot = value;
                    this.NotifyPropertyChanged("NoPlot");
                }
            }
        }
        /// <summary>
        /// True if this is a no include piece.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public bool NoInclude
        {
            get { return m_NoInclude; }
            set
            {
                if (value != m_NoInclude)
                {
                    m_NoInclude = value;
                    this.NotifyPropertyChanged("NoInclude");
                }
            }
        }
        /// <summary>
        /// True if this is a no cut piece.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public bool NoCut
        {
            get { return m_NoCut; }
            set
            {
                if (value != m_NoCut)
                {
                    m_NoCut = value;
                    this.NotifyPropertyChanged("NoCut");
                }
            }
        }
        /// <summary>
        /// True if this is a 1/2 tilt inch piece.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public bool TiltInch
        {
            get { return m_TiltInch; }
            set
            {
                if (value != m_TiltInch)
                {
                    m_TiltInch = value;
                    this.NotifyPropertyChanged("TiltInch");
                }
            }
        }
        /// <summary>
        /// True if this model's pairs can have different orientations.  If this is set to false, the model's pairs must be nested with the same orientation.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public bool PairOrientation
        {
            get { return m_PairOrientation; }
            set
            {
                if (value != m_PairOrientation)
                {
                    m_PairOrientation = value;
                    this.NotifyPropertyChanged("PairOrientation");
                }
            }
        }
    }
}
