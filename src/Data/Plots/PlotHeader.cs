using System;
using System.Xml;
using System.Xml.Serialization;

namespace Talnonex.AccuMark.Data.Plots
{
    /// <summary>
    /// Class represents the top-level PLOT command. 
    /// </summary>
    public class PlotHeader : PropertyChangedNotifier
    {
        /// <summary>
        /// Every setter below raises a notification only when the value changes. The name passed
        /// must match the property name exactly, so renaming a property means updating its string
        /// too.
        /// </summary>
        private string m_Signature;         // := pmv50
        private string m_PlotName;          // name of the piece goods, defined by the user 
        private Int32 m_PlotFlags;          // option flags 
        private Int32 m_PlotSource;         // an ordinal number that describes the method used to plot patterns
        private Int32 m_MinX;               // minimum x of bounding box of PIECE objects in TalnonexPlot
        private Int32 m_MinY;               // minimum y of bounding box of the piece objects in TalnonexPlot
        private Int32 m_MaxX;               // maximum x of bounding box of the piece objects in TalnonexPlot
        private Int32 m_MaxY;               // maximum y of bounding box of the piece objects in TalnonexPlot
        private String m_NumberBytesPiece;  // right-justified number of bytes, padded with spaces on the left, that makes up the PIECE object within the Piece_List AIM
        private Int32 m_DefaultCharacterSize;
        private Int32 m_DefaultInterBoxsize;
        private Int32 m_DefaultGradeBoxsize;
        private Int32 m_TopSeparation;      // spacing between the top of the plot and the first piece of the plot
        private Int32 m_BottomSeparation;   // spacing between the bottom of the plot and the first piece of the plot
        private Int32 m_LeftSeparation;     // spacing between the left side of the plot and the first piece of the plot
        private Int32 m_RightSeparation;    // spacing between the right side of the plot and the first piece of the plot
        private Int32 m_ScissorSeparation;
        private Int32 m_AbsoluteX;          // absolute x offset of the plot
        private Int32 m_AbsoluteY;          // absolute y offset of the plot 
        private Int16 m_CutForce;           // intended cutting force
        private Int16 m_TabForce;           // intended tabbing force
        private Int32 m_CutLength;          // length of cut
        private Int32 m_TabLength;          // length of tab


        #region Property Interface

        /// <summary>
        /// Plot signature.
        /// </summary>
        [XmlAttribute]
        public string Signature
        {
            get { return m_Signature; }
            set
            {
                // Compared through AreStringsDifferent rather than !=, so whatever that helper
                // treats as equal raises no notification.
                if (PropertyChangedNotifier.AreStringsDifferent(value, m_Signature))
                {
                    m_Signature = value;
                    this.NotifyPropertyChanged("Signature");
                }
            }
        }

        /// <summary>
        /// Name of plot.
        /// </summary>
        [XmlAttribute]
        public string PlotName
        {
            get { return m_PlotName; }
            set
            {
                if (PropertyChangedNotifier.AreStringsDifferent(value, m_PlotName))
                {
                    m_PlotName = value;
                    this.NotifyPropertyChanged("PlotName");
                }
            }
        }

        /// <summary>
        /// Option flags.
        /// </summary>
        [XmlAttribute]
        public Int32 PlotFlags
        {
            get { return m_PlotFlags; }
            set
            {
                // Flags must fit 0..65535. Out-of-range values throw and the old value stays.
                if ((value < 0) || (value > ushort.MaxValue))
                {
                    throw new ArgumentException(Strings.substituteuint16);
                }
                else if (value != m_PlotFlags)
                {
                    m_PlotFlags = value;
                    this.NotifyPropertyChanged("PlotFlags");
                }
            }
        }

        /// <summary>
        /// Ordinal number describing method used to plot patterns.
        /// </summary>
        [XmlAttribute]
        public Int32 PlotSource
        {
            get { return m_PlotSource; }
            set
            {
                // Same 0..65535 limit as PlotFlags.
                if ((value < 0) || (value > ushort.MaxValue))
                {
                    throw new ArgumentException(Strings.substituteuint16);
                }
                else if (value != m_PlotSource)
                {
                    m_PlotSource = value;
                    this.NotifyPropertyChanged("PlotSource");
                }
            }
        }

        /// <summary>
        /// Minimum X of bounding box.
        /// </summary>
        [XmlAttribute]
        public Int32 MinX
        {
            get { return m_MinX; }
            set
            {
                // MinX..MaxY are stored independently. Nothing here keeps MinX <= MaxX, and
                // negative values are accepted.
                if (value != m_MinX)
                {
                    m_MinX = value;
                    this.NotifyPropertyChanged("MinX");
                }
            }
        }

        /// <summary>
        /// Minimum Y of bounding box.
        /// </summary>
        [XmlAttribute]
        public Int32 MinY
        {
            get { return m_MinY; }
            set
            {
                if (value != m_MinY)
                {
                    m_MinY = value;
                    this.NotifyPropertyChanged("MinY");
                }
            }
        }

        /// <summary>
        /// Maximum X of the bounding box.
        /// </summary>
        [XmlAttribute]
        public Int32 MaxX
        {
            get { return m_MaxX; }
            set
            {
                if (value != m_MaxX)
                {
                    m_MaxX = value;
                    this.NotifyPropertyChanged("MaxX");
                }
            }
        }

        /// <summary>
        /// Maximum Y of the bounding box.
        /// </summary>
        [XmlAttribute]
        public Int32 MaxY
        {
            get { return m_MaxY; }
            set
            {
                if (value != m_MaxY)
                {
                    m_MaxY = value;
                    this.NotifyPropertyChanged("MaxY");
                }
            }
        }

        /// <summary>
        /// Right-justified number of bytes, padded with spaces on the left.
        /// Number of bytes that make up the PIECE object within the Piece_List AIM.
        /// </summary>
        [XmlAttribute("NumBytesPc")]
        public string NumberBytesPiece
        {
            // The XML attribute name is NumBytesPc, not the property name. Renaming the property
            // leaves the file format alone, but changing the attribute name does not. The value is
            // kept as text, so the left space padding stays exactly as given.
            get { return m_NumberBytesPiece; }
            set
            {
                if (PropertyChangedNotifier.AreStringsDifferent(value, m_NumberBytesPiece))
                {
                    m_NumberBytesPiece = value;
                    this.NotifyPropertyChanged("NumberBytesPiece");
                }
            }
        }

        /// <summary>
        /// Default character size.
        /// </summary>
        [XmlAttribute]
        public Int32 DefaultCharacterSize
        {
            get { return m_DefaultCharacterSize; }
            set
            {
                // The default sizes carry no range check, so zero or negative values are stored as
                // given.
                if (value != m_DefaultCharacterSize)
                {
                    m_DefaultCharacterSize = value;
                    this.NotifyPropertyChanged("DefaultCharacterSize");
                }
            }
        }

        /// <summary>
        /// Default inter-box size.
        /// </summary>
        [XmlAttribute]
        public Int32 DefaultInterBoxsize
        {
            get { return m_DefaultInterBoxsize; }
            set
            {
                if (value != m_DefaultInterBoxsize)
                {
                    m_DefaultInterBoxsize = value;
                    this.NotifyPropertyChanged("DefaultInterBoxsize");
                }
            }
        }

        /// <summary>
        /// Default grade-box size.
        /// </summary>
        [XmlAttribute]
        public Int32 DefaultGradeBoxsize
        {
            get { return m_DefaultGradeBoxsize; }
            set
            {
                if (value != m_DefaultGradeBoxsize)
                {
                    m_DefaultGradeBoxsize = value;
                    this.NotifyPropertyChanged("DefaultGradeBoxsize");
                }
            }
        }

        /// <summary>
        /// Spacing between the top of the plot and the first piece of the plot.
        /// </summary>
        [XmlAttribute]
        public Int32 TopSeparation
        {
            get { return m_TopSeparation; }
            set
            {
                // Separations are unchecked, so a negative value is stored as given.
                if (value != m_TopSeparation)
                {
                    m_TopSeparation = value;
                    this.NotifyPropertyChanged("TopSeparation");
                }
            }
        }

        /// <summary>
        /// Spacing between the bottom of the plot and the first piece of the plot.
        /// </summary>
        [XmlAttribute]
        public Int32 BottomSeparation
        {
            get { return m_BottomSeparation; }
            set
            {
                if (value != m_BottomSeparation)
                {
                    m_BottomSeparation = value;
                    this.NotifyPropertyChanged("BottomSeparation");
                }
            }
        }

        /// <summary>
        /// Spacing between the left side of the plot and the first piece of the plot.
        /// </summary>
        [XmlAttribute]
        public Int32 LeftSeparation
        {
            get { return m_LeftSeparation; }
            set
            {
                if (value != m_LeftSeparation)
                {
                    m_LeftSeparation = value;
                    this.NotifyPropertyChanged("LeftSeparation");
                }
            }
        }

        /// <summary>
        /// Spacing between the right side of the plot and the first piece of the plot.
        /// </summary>
        [XmlAttribute]
        public Int32 RightSeparation
        {
            get { return m_RightSeparation; }
            set
            {
                if (value != m_RightSeparation)
                {
                    m_RightSeparation = value;
                    this.NotifyPropertyChanged("RightSeparation");
                }
            }
        }
        
        /// <summary>
        /// Scissor separation.
        /// </summary>
        [XmlAttribute]
        public Int32 ScissorSeparation
        {
            get { return m_ScissorSeparation; }
            set
            {
                if (value != m_ScissorSeparation)
                {
                    m_ScissorSeparation = value;
                    this.NotifyPropertyChanged("ScissorSeparation");
                }
            }
        }

        /// <summary>
        /// Absolute X offset of the plot.
        /// </summary>
        [XmlAttribute]
        public Int32 AbsoluteX
        {
            get { return m_AbsoluteX; }
            set
            {
                // Offsets may be any Int32, including negative ones.
                if (value != m_AbsoluteX)
                {
                    m_AbsoluteX = value;
                    this.NotifyPropertyChanged("AbsoluteX");
                }
            }
        }

        /// <summary>
        /// Absolute Y offset of the plot.
        /// </summary>
        [XmlAttribute]
        public Int32 AbsoluteY
        {
            get { return m_AbsoluteY; }
            set
            {
                if (value != m_AbsoluteY)
                {
                    m_AbsoluteY = value;
                    this.NotifyPropertyChanged("AbsoluteY");
                }
            }
        }

        /// <summary>
        /// Intended cutting force.
        /// </summary>
        [XmlAttribute]
        public Int16 CutForce
        {
            get { return m_CutForce; }
            set
            {
                // Int16 limits the force to -32768..32767 by type alone; there is no further
                // check.
                if (value != m_CutForce)
                {
                    m_CutForce = value;
                    this.NotifyPropertyChanged("CutForce");
                }
            }
        }

        /// <summary>
        /// Intended tabbing force.
        /// </summary>
        [XmlAttribute]
        public Int16 TabForce
        {
            get { return m_TabForce; }
            set
            {
                if (value != m_TabForce)
                {
                    m_TabForce = value;
                    this.NotifyPropertyChanged("TabForce");
                }
            }
        }

        /// <summary>
        /// Length of cut.
        /// </summary>
        [XmlAttribute]
        public Int32 CutLength
        {
            get { return m_CutLength; }
            set
            {
                // Cut and tab lengths are plain Int32 with no range check, unlike the 16-bit limit
                // on PlotFlags and PlotSource.
                if (value != m_CutLength)
                {
                    m_CutLength = value;
                    this.NotifyPropertyChanged("CutLength");
                }
            }
        }

        /// <summary>
        /// Length of tab.
        /// </summary>
        [XmlAttribute]
        public Int32 TabLength
        {
            get { return m_TabLength; }
            set
            {
                if (value != m_TabLength)
                {
                    m_TabLength = value;
                    this.NotifyPropertyChanged("TabLength");
                }
            }
        }


        #endregion
    }
}
