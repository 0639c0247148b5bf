/*
 * Holds marker plot environment settings as small XML-serializable objects: an annotation block, a
 * label-to-tool mapping with its list type, a set of display options and splice settings. Every
 * value is an XML attribute on its type's own element. Each setter calls NotifyPropertyChanged
 * with the property name only when the new value differs from the stored one, so assigning the
 * same value again raises nothing. None of these types holds a reference to another.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace Talnonex.AccuMark.Data.MarkerPlotEnvironments
{
    #region Marker Plot Environment Annotation

    /// <summary>
    /// XmlRoot names the element only when this type is the document root. When it is nested, the
    /// containing property's serialization attributes decide the element name.
    /// </summary>
    [XmlRoot("Annotation")]
    public class MarkerPlotEnvironmentAnnotation : PropertyChangedNotifier
    {
        private MarkerPlotEnvironmentMarkerLocation m_MarkerLocation;
        private bool m_AllPieces;
        private MarkerPlotEnvironmentPieceLocation m_PieceLocation;
        /// <summary>
        /// BundleCodes starts at Alphanumeric and FirstBundle at "A". The other fields start at
        /// false or at their enum's zero value.
        /// </summary>
        private MarkerPlotEnvironmentBundleCodes m_BundleCodes = MarkerPlotEnvironmentBundleCodes.Alphanumeric;
        private string m_FirstBundle = "A";
        private bool m_UseScale;
        private bool m_PdsPiece;
        private bool m_BundlePrompt;

        [XmlAttribute]
        public MarkerPlotEnvironmentMarkerLocation MarkerLocation
        {
            get { return m_MarkerLocation; }
            set
            {
                if (value != m_MarkerLocation)
                {
                    m_MarkerLocation = value;
                    NotifyPropertyChanged("MarkerLocation");
                }
            }
        }

        [XmlAttribute]
        public bool AllPieces
        {
            get { return m_AllPieces; }
            set
            {
                if (value != m_AllPieces)
                {
                    m_AllPieces = value;
                    NotifyPropertyChanged("AllPieces");
                }
            }
        }

        [XmlAttribute]
        public MarkerPlotEnvironmentPieceLocation PieceLocation
        {
            get { return m_PieceLocation; }
            set
            {
                if (value != m_PieceLocation)
                {
                    m_PieceLocation = value;
                    NotifyPropertyChanged("PieceLocation");
                }
            }
        }

        [XmlAttribute]
        public MarkerPlotEnvironmentBundleCodes BundleCodes
        {
            get { return m_BundleCodes; }
            set
            {
                if (value != m_BundleCodes)
                {
                    m_BundleCodes = value;
                    NotifyPropertyChanged("BundleCodes");
                }
            }
        }

        [XmlAttribute]
        public string FirstBundle
        {
            get { return m_FirstBundle; }
            set
            {
                // Uses the C# string != operator, an ordinal, case-sensitive value comparison, so
                // replacing "A" with "a" raises a notification.
                if (value != m_FirstBundle)
                {
                    m_FirstBundle = value;
                    NotifyPropertyChanged("FirstBundle");
                }
            }
        }

        [XmlAttribute]
        public bool UseScale
        {
            get { return m_UseScale; }
            set
            {
                if (value != m_UseScale)
                {
                    m_UseScale = value;
                    NotifyPropertyChanged("UseScale");
                }
            }
        }

        [XmlAttribute]
        public bool PdsPiece
        {
            get { return m_PdsPiece; }
            set
            {
                if (value != m_PdsPiece)
                {
                    m_PdsPiece = value;
                    NotifyPropertyChanged("PdsPiece");
                }
            }
        }

        [XmlAttribute]
        public bool BundlePrompt
        {
            get { return m_BundlePrompt; }
            set
            {
                if (value != m_BundlePrompt)
                {
                    m_BundlePrompt = value;
                    NotifyPropertyChanged("BundlePrompt");
                }
            }
        }
    }

    #endregion

    #region Marker Plot Environment Label Tool Map

    /// <summary>
    /// Maps one short label number to the tool used to draw it; Label starts at 0 and Tool at Pen.
    /// </summary>
    [XmlRoot("LabelToolMap")]
    public class MarkerPlotEnvironmentLabelToolMap : PropertyChangedNotifier
    {
        private short m_Label;
        private MarkerPlotEnvironmentTool m_Tool = MarkerPlotEnvironmentTool.Pen;

        [XmlAttribute]
        public short Label
        {
            get { return m_Label; }
            set
            {
                if (value != m_Label)
                {
                    m_Label = value;
                    NotifyPropertyChanged("Label");
                }
            }
        }

        [XmlAttribute]
        public MarkerPlotEnvironmentTool Tool
        {
            get { return m_Tool; }
            set
            {
                if (value != m_Tool)
                {
                    m_Tool = value;
                    NotifyPropertyChanged("Tool");
                }
            }
        }
    }

    /// <summary>
    /// Adds no members and behaves as BindingList&lt;MarkerPlotEnvironmentLabelToolMap&gt;. Adding,
    /// removing or resetting items raises ListChanged.
    /// </summary>
    public class MarkerPlotEnvironmentLabelToolMapCollection : BindingList<MarkerPlotEnvironmentLabelToolMap>
    {

    }

    #endregion

    #region Marker Plot Environment Options

    /// <summary>
    /// Holds the display options as attributes of an Options element when serialized on its own.
    /// </summary>
    [XmlRoot("Options")]
    public class MarkerPlotEnvironmentOptions : PropertyChangedNotifier
    {
        /// <summary>
        /// The three flags start false and the three enums start at their zero values, because no
        /// initializers are given.
        /// </summary>
        private bool m_DieCutBlocks;
        private bool m_Grain;
        private bool m_Unplaced;
        private MarkerPlotEnvironmentMarkerBorder m_MarkerBorder;
        private MarkerPlotEnvironmentPieces m_Pieces;
        private MarkerPlotEnvironmentMatching m_Matching;

        [XmlAttribute]
        public bool DieCutBlocks
        {
            get { return m_DieCutBlocks; }
            set
            {
                if (value != m_DieCutBlocks)
                {
                    m_DieCutBlocks = value;
                    NotifyPropertyChanged("DieCutBlocks");
                }
            }
        }

        [XmlAttribute]
        public bool Grain
        {
            get { return m_Grain; }
            set
            {
                if (value != m_Grain)
                {
                    m_Grain = value;
                    NotifyPropertyChanged("Grain");
                }
            }
        }

        [XmlAttribute]
        public bool Unplaced
        {
            get { return m_Unplaced; }
            set
            {
                if (value != m_Unplaced)
                {
                    m_Unplaced = value;
                    NotifyPropertyChanged("Unplaced");
                }
            }
        }

        [XmlAttribute]
        public MarkerPlotEnvironmentMarkerBorder MarkerBorder
        {
            get { return m_MarkerBorder; }
            set
            {
                if (value != m_MarkerBorder)
                {
                    m_MarkerBorder = value;
                    NotifyPropertyChanged("MarkerBorder");
                }
            }
        }

        [XmlAttribute]
        public MarkerPlotEnvironmentPieces Pieces
        {
            get { return m_Pieces; }
            set
            {
                if (value != m_Pieces)
                {
                    m_Pieces = value;
                    NotifyPropertyChanged("Pieces");
                }
            }
        }

        [XmlAttribute]
        public MarkerPlotEnvironmentMatching Matching
        {
            get { return m_Matching; }
            set
            {
                if (value != m_Matching)
                {
                    m_Matching = value;
                    NotifyPropertyChanged("Matching");
                }
            }
        }
    }

    #endregion

    #region Marker Plot Environment Splice

    [XmlRoot("Splice")]
    public class MarkerPlotEnvironmentSplice : PropertyChangedNotifier
    {
        /// <summary>
        /// All four lengths start at -1.0 rather than 0.0. A splice created in code and serialized
        /// unchanged therefore carries -1 in each of these attributes.
        /// </summary>
        private double m_MinimumLength = -1.0;
        private double m_MaximumLength = -1.0;
        private double m_Margin = -1.0;
        private double m_Separation = -1.0;
        /// <summary>
        /// Location starts at its enum's zero value and Annotate starts false.
        /// </summary>
        private MarkerPlotEnvironmentSpliceLocation m_Location;
        private bool m_Annotate;

        [XmlAttribute]
        public double MinimumLength
        {
            get { return m_MinimumLength; }
            set
            {
                // This is an exact double comparison, so a value that differs only by rounding
                // noise still counts as a change and notifies.
                if (value != m_MinimumLength)
                {
                    m_MinimumLength = value;
                    NotifyPropertyChanged("MinimumLength");
                }
            }
        }

        [XmlAttribute]
        public double MaximumLength
        {
            get { return m_MaximumLength; }
            set
            {
                if (value != m_MaximumLength)
                {
                    m_MaximumLength = value;
                    NotifyPropertyChanged("MaximumLength");
                }
            }
        }

        [XmlAttribute]
        public double Margin
        {
            get { return m_Margin; }
            set
            {
                if (value != m_Margin)
                {
                    m_Margin = value;
                    NotifyPropertyChanged("Margin");
                }
            }
        }

        [XmlAttribute]
        public double Separation
        {
            get { return m_Separation; }
            set
            {
                if (value != m_Separation)
                {
                    m_Separation = value;
                    NotifyPropertyChanged("Separation");
                }
            }
        }

        [XmlAttribute]
        public MarkerPlotEnvironmentSpliceLocation Location
        {
            get { return m_Location; }
            set
            {
                if (value != m_Location)
                {
                    m_Location = value;
                    NotifyPropertyChanged("Location");
                }
            }
        }

        [XmlAttribute]
        public bool Annotate
        {
            get { return m_Annotate; }
            set
            {
                // As in every setter here, the notification fires only after the field is updated,
                // so a handler that reads Annotate sees the new value.
                if (value != m_Annotate)
                {
                    m_Annotate = value;
                    NotifyPropertyChanged("Annotate");
                }
            }
        }
    }

    #endregion
}
