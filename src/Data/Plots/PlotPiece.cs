namespace Talnonex.AccuMark.Data.Plots
{
    using System;
    using System.Collections.Generic;
    using Talnonex.AccuMark.Generics;
    using System.ComponentModel;
    using System.Xml.Serialization;

    /// <summary>
    /// Class PlotPiece.
    /// Implements the <see cref="PropertyChangedNotifier" />
    /// Implements the <see cref="IPolygon{System.Int32}" />
    /// </summary>
    /// <seealso cref="PropertyChangedNotifier" />
    /// <seealso cref="IPolygon{System.Int32}" />
    public class PlotPiece : PropertyChangedNotifier, IPolygon<Int32>
    {
        #region Data Members

        /// <summary>
        /// The m_ b box
        /// </summary>
        /// <value>The m_ b box.</value>
        private PlotPieceBoundingBox m_BBox;
        /// <summary>
        /// The m_ commands
        /// </summary>
        /// <value>The m_ commands.</value>
        private PlotCommandCollection m_Commands;
        /// <summary>
        /// The m_ name
        /// </summary>
        /// <value>The m_ name.</value>
        private String m_Name = "";
        /// <summary>
        /// The m_ segments
        /// </summary>
        /// <value>The m_ segments.</value>
        private List<ISegment<Int32>> m_Segments = new List<ISegment<Int32>>();
        
        #endregion
        
        #region Ctor/Dtor
        
        /// <summary>
        /// Initializes a new instance of the <see cref="PlotPiece"/> class.
        /// </summary>
        public PlotPiece()
        {
            this.m_Name = "";
        }

        #endregion
        
        #region Properties

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        [XmlIgnore()]
        public String Name
        {
            // Name is XmlIgnore, so it is never written; after deserialization it stays at its
            // empty default.
            get
            {
                return m_Name;
            }
            set
            {
                if (AreStringsDifferent(value, m_Name))
                {
                    this.m_Name = value;
                    this.NotifyPropertyChanged("Name");
                }
            }
        }
        /// <summary>
        /// Gets or sets the piece bounding box.
        /// </summary>
        /// <value>The piece bounding box.</value>
        [XmlElement()]
        public PlotPieceBoundingBox PieceBoundingBox
        {
            get
            {
                // Created lazily so the getter never returns null, and hooked at once so edits
                // inside the box reach this piece's listeners.
                if (this.m_BBox == null)
                {
                    this.m_BBox = new PlotPieceBoundingBox();
                    this.m_BBox.PropertyChanged += BoundingBoxPropertyChanged;
                }
                return this.m_BBox;
            }
            set
            {
                // The old box is unhooked before it is replaced, so a detached box can no longer
                // raise changes on this piece. Assigning null is allowed; the next get then builds
                // a fresh, hooked box without raising "PieceBoundingBox".
                if (value != this.m_BBox)
                {
                    if (this.m_BBox != null)
                    {
                        this.m_BBox.PropertyChanged -= BoundingBoxPropertyChanged;
                    }
                    this.m_BBox = value;
                    if (this.m_BBox != null)
                    {
                        this.m_BBox.PropertyChanged += BoundingBoxPropertyChanged;
                    }
                    // Replacing the box raises "PieceBoundingBox", while edits inside the box
                    // raise "BoundingBox". Listeners that need both must watch both names.
                    this.NotifyPropertyChanged("PieceBoundingBox");
                }
            }
        }
        /// <summary>
        /// Gets the commands.
        /// </summary>
        /// <value>The commands.</value>
        [XmlElement("PointList", typeof(PlotPointList))]
        [XmlElement("SelectPen", typeof(PlotSelectPen))]
        [XmlElement("SelectKnife", typeof(PlotSelectKnife))]
        [XmlElement("LineTypeSel", typeof(PlotLineTypeSel))]
        [XmlElement("PieceConnect", typeof(PlotPieceConnect))]
        [XmlElement("BoxPoint", typeof(PlotBoxPoint))]
        [XmlElement("StartPos", typeof(PlotStartPos))]
        [XmlElement("LiftPlunge", typeof(PlotLiftPlunge))]
        public PlotCommandCollection Commands
        {
            get { 
                // Getter-only: XmlSerializer fills the list through this getter, which is why it
                // must create the collection itself. Every ListChanged is forwarded as "Commands".
                if (this.m_Commands == null)
                {
                    this.m_Commands = new PlotCommandCollection();
                    this.m_Commands.ListChanged += CommandsListChanged;
                }
                return this.m_Commands; }
        }
        /// <summary>
        /// Gets the bounding box.
        /// </summary>
        /// <value>The bounding box.</value>
        [XmlIgnore()]
        public IBoundingBox<Int32> BoundingBox
        {
            get
            {
                // Width and height are extents taken from the stored corners. For example, MinX
                // 100 and MaxX 350 give width 250, and an empty box gives 0 by 0.
                Int32 width = (this.PieceBoundingBox.MaxX - this.PieceBoundingBox.MinX);
                Int32 height = (this.PieceBoundingBox.MaxY - this.PieceBoundingBox.MinY);
                return new Generics.BoundingBox<Int32>(this.PieceBoundingBox.MinX, this.PieceBoundingBox.MinY, width, height);
            }
        }
        /// <summary>
        /// Gets the segments.
        /// </summary>
        /// <value>The segments.</value>
        [XmlIgnore()]
        public IList<ISegment<Int32>> Segments
        {
            get
            {
                // Built anew from the current Commands on every access; nothing here is cached
                // between calls.
                return PlotCommand.CreateSegments(this.Commands);
            }
        }

        #endregion
        
        #region Events
        
        /// <summary>
        /// Handles a property change of the bounding box.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="eventArgs">The <see cref="System.ComponentModel.PropertyChangedEventArgs" /> instance containing the event data.</param>
        private void BoundingBoxPropertyChanged(Object sender, PropertyChangedEventArgs eventArgs)
        {
            // Raised under "BoundingBox", the computed property, not "PieceBoundingBox".
            this.NotifyPropertyChanged("BoundingBox");
        }
        /// <summary>
        /// Commandses the list changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="eventArgs">The <see cref="System.ComponentModel.ListChangedEventArgs" /> instance containing the event data.</param>
        private void CommandsListChanged(object sender, ListChangedEventArgs eventArgs)
        {
            this.NotifyPropertyChanged("Commands");
        }

        #endregion
    }
}
