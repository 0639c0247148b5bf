using System;
using System.Xml.Serialization;

namespace Talnonex.AccuMark.Data.Plots
{
    /// <summary>
    /// Class PlotReportOverride.
    /// Implements the <see cref="Talnonex.AccuMark.PropertyChangedNotifier" />
    /// </summary>
    /// <seealso cref="Talnonex.AccuMark.PropertyChangedNotifier" />
    public class PlotReportOverride : PropertyChangedNotifier
    {
        /// <summary>
        /// The m_ piece
        /// </summary>
        private String m_Piece;
        /// <summary>
        /// The m_ left right
        /// </summary>
        private String m_LeftRight;
        /// <summary>
        /// The m_ override type
        /// </summary>
        private String m_OverrideType;
        /// <summary>
        /// The m_ size
        /// </summary>
        private String m_Size;
        /// <summary>
        /// The m_ model
        /// </summary>
        private String m_Model;

        #region Properties

        /// <summary>
        /// Gets or sets the name of the piece.
        /// </summary>
        /// <value>The name of the piece.</value>
        [XmlAttribute("Piece")]
        public String PieceName
        {
            get
            {
                return this.m_Piece;
            }
            // The XML attribute is "Piece" while the notification uses "PieceName", the property
            // name that bindings listen for. Keep the two apart when renaming.
            set
            {
                if (PropertyChangedNotifier.AreStringsDifferent(value, this.m_Piece))
                {
                    this.m_Piece = value;
                    this.NotifyPropertyChanged("PieceName");
                }
            }
        }
        /// <summary>
        /// Gets or sets the left right.
        /// </summary>
        /// <value>The left right.</value>
        [XmlAttribute()]
        public String LeftRight
        {
            get
            {
                return this.m_LeftRight;
            }
            // LeftRight, OverrideType and Size are written under their own property names.
            // Renaming any of them changes the XML and breaks reading existing files.
            set
            {
                if (PropertyChangedNotifier.AreStringsDifferent(value, this.m_LeftRight))
                {
                    this.m_LeftRight = value;
                    this.NotifyPropertyChanged("LeftRight");
                }
            }
        }
        /// <summary>
        /// Gets or sets the type of the override.
        /// </summary>
        /// <value>The type of the override.</value>
        [XmlAttribute()]
        public String OverrideType
        {
            get
            {
                return this.m_OverrideType;
            }
            set
            {
                if (PropertyChangedNotifier.AreStringsDifferent(value, this.m_OverrideType))
                {
                    this.m_OverrideType = value;
                    this.NotifyPropertyChanged("OverrideType");
                }
            }
        }
        /// <summary>
        /// Gets or sets the size.
        /// </summary>
        /// <value>The size.</value>
        [XmlAttribute()]
        public String Size
        {
            get
            {
                return this.m_Size;
            }
            set
            {
                if (PropertyChangedNotifier.AreStringsDifferent(value, this.m_Size))
                {
                    this.m_Size = value;
                    this.NotifyPropertyChanged("Size");
                }
            }
        }
        /// <summary>
        /// Gets or sets the name of the model.
        /// </summary>
        /// <value>The name of the model.</value>
        [XmlAttribute("Model")]
        public String ModelName
        {
            get
            {
                return this.m_Model;
            }
            // Same split as PieceName: "Model" in XML, "ModelName" in change notifications. All
            // values here are free strings, and the setters do not validate them.
            set
            {
                if (PropertyChangedNotifier.AreStringsDifferent(value, this.m_Model))
                {
                    this.m_Model = value;
                    this.NotifyPropertyChanged("ModelName");
                }
            }
        }

        #endregion
    }
}
