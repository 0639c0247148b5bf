using System;
using Talnonex.AccuMark.Data;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Talnonex.AccuMark.Data.Markers
{
	/// <summary>
	/// Represents a piece in a marker.
	/// </summary>
	public class MarkerPiece : PropertyChangedNotifier
	{
		/// <summary>
		/// Defaults to 5. Name and Description are checked against the version in force when they
		/// are set, and changing it afterwards does not recheck them.
		/// </summary>
		private int m_DbVersion = 5;
		private string m_Name;
		private string m_Description;
		private short m_SpecialPieceNumber;
		private short m_ModelNumber;
		private short m_NotchCount;
		private short m_CornerCount;
		private double m_Area;
		private SizeId m_BaseSize;
		private PerimeterLine m_PerimeterLine;
		private InternalLineCollection m_InternalLines;

		public MarkerPiece()
			: base()
		{ }

		#region Properties

		/// <summary>
		/// Gets or sets the version of the MI database format.  
		/// </summary>
		[XmlElement("dbversion")]
		public int DbVersion
		{
			get { return m_DbVersion; }
			set
			{
				if (value != m_DbVersion)
				{
					m_DbVersion = value;
					NotifyPropertyChanged("DbVersion");
				}
			}
		}

		/// <summary>
		/// Gets or sets the name.
		/// </summary>
		[XmlElement("name")]
		public string Name
		{
			get
			{
				// Never returns null. An unset or null name reads as empty.
				if (m_Name == null)
				{
					m_Name = string.Empty;
				}
				return m_Name;
			}
			set
			{
				// The check compares the incoming value, but the stored value is whatever the
				// checker returns for it.
				if (AreStringsDifferent(value, m_Name))
				{
					m_Name = NameChecker.CheckOptionalDataItemName(m_DbVersion, value, AccuMarkDataType.Piece);
					NotifyPropertyChanged("Name");
				}
			}
		}

		/// <summary>
		/// Gets or sets the description.
		/// </summary>
		[XmlElement("description")]
		public string Description
		{
			get
			{
				if (m_Description == null)
				{
					m_Description = string.Empty;
				}
				return m_Description;
			}
			set
			{
				if (AreStringsDifferent(value, m_Description))
				{
					// Descriptions are checked under the OrderNumber rules rather than the Piece
					// rules.
					m_Description = NameChecker.CheckOptionalDataItemName(m_DbVersion, value, AccuMarkDataType.OrderNumber);
					NotifyPropertyChanged("Description");
				}
			}
		}

		/// <summary>
		/// Gets or sets the special piece number for the piece.
		/// </summary>
		[XmlElement("specialpiecenumberindex")]
		public short SpecialPieceNumberIndex
		{
			get { return m_SpecialPieceNumber; }
			set
			{
				if (value != m_SpecialPieceNumber)
				{
					m_SpecialPieceNumber = value;
					NotifyPropertyChanged("SpecialPieceNumberIndex");
				}
			}
		}

		/// <summary>
		/// Gets or sets the model number for the piece.
		/// </summary>
		[XmlElement("modelnumber")]
		public short ModelNumber
		{
			get { return m_ModelNumber; }
			set
			{
				if (value != m_ModelNumber)
				{
					m_ModelNumber = value;
					NotifyPropertyChanged("ModelNumber");
				}
			}
		}
		#region Ignored Properties

		[XmlIgnore]
		public int PointCount
		{
			get
			{
				// Perimeter points plus the points of every internal line. A perimeter of 10
				// points with internal lines of 3 and 4 gives 17. Reading it creates an empty
				// perimeter line and internal line list if none exist.
				int points = PerimeterLine.Points.Count;

				foreach (InternalLine iline in InternalLines)
				{
					points += iline.Points.Count;
				}
				return points;
			}
		}

		#endregion


		/// <summary>
		/// Gets or sets the notch count.
		/// </summary>
		[XmlElement("notchcount")]
		public short NotchCount
		{
			get { return m_NotchCount; }
			set
			{
				if (value != m_NotchCount)
				{
					m_NotchCount = value;
					NotifyPropertyChanged("NotchCount");
				}
			}
		}

		/// <summary>
		/// Gets or sets the corner count.
		/// </summary>
		[XmlElement("cornercount")]
		public short CornerCount
		{
			get { return m_CornerCount; }
			set
			{
				if (value != m_CornerCount)
				{
					m_CornerCount = value;
					NotifyPropertyChanged("CornerCount");
				}
			}
		}

		/// <summary>
		/// Gets or sets the area.
		/// </summary>
		[XmlElement("area")]
		public double Area
		{
			get { return m_Area; }
			set
			{
				if (value != m_Area)
				{
					m_Area = value;
					NotifyPropertyChanged("Area");
				}

			}
		}

		/// <summary>
		/// Gets the perimeter which is the distance between each perimeter point
		/// </summary>
		[XmlIgnore]
		public double Perimeter
		{
			get
			{
				double perimeter = 0;
				// This property read also creates the line when it is null, which the loop below
				// relies on because it reads the field directly.
				if (PerimeterLine.Points.Count < 2)
				{
					return perimeter;
				}
				// Sums consecutive segments only, with no closing segment back to the first point.
				// Points (0,0), (3,0), (3,4) give 3 + 4 = 7.
				for (int index = 1; index < m_PerimeterLine.Points.Count; index++)
				{
					DataPoint start = m_PerimeterLine.Points[index - 1];
					DataPoint end = m_PerimeterLine.Points[index];

					perimeter += Math.Abs(start.DistanceBetween(end));
				}
				return perimeter;
			}
		}

		/// <summary>
		/// Gets or sets the base size for scaling the piece.
		/// </summary>
		[XmlElement(ElementName = "basesize", Type = typeof(SizeId))]
		public SizeId BaseSize
		{
			get
			{
				// A null base size, including one set explicitly, reads back as a new default
				// SizeId.
				if (m_BaseSize == null)
				{
					m_BaseSize = new SizeId();
				}
				return m_BaseSize;
			}
			set
			{
				if (m_BaseSize != value)
				{
					m_BaseSize = value;
					NotifyPropertyChanged("BaseSize");
				}
			}
		}

		/// <summary>
		/// Gets or sets the perimeter line collection for the piece.
		/// </summary>
		[XmlElement(ElementName = "perimeterline", Type = typeof(PerimeterLine))]
		public PerimeterLine PerimeterLine
		{
			get
			{
				// Created lazily and subscribed, so edits to the line surface on the piece as
				// "PerimeterLine".
				if (m_PerimeterLine == null)
				{
					m_PerimeterLine = new PerimeterLine();
					m_PerimeterLine.PropertyChanged += PerimeterLinePropertyChanged;
				}
				return m_PerimeterLine;
			}
			set
			{
				if (m_PerimeterLine != value)
				{
					// Detach from the previous line before replacing it, so it stops reporting
					// into this piece.
					if (m_PerimeterLine != null)
					{
						m_PerimeterLine.PropertyChanged -= PerimeterLinePropertyChanged;
					}
					m_PerimeterLine = value;
					if (m_PerimeterLine != null)
					{
						m_PerimeterLine.PropertyChanged += PerimeterLinePropertyChanged;
					}
					NotifyPropertyChanged("PerimeterLine");
				}
			}
		}

		/// <summary>
		/// Gets or sets the internal lines collection for the piece.
		/// </summary>
		[XmlElement(ElementName = "internalline", Type = typeof(InternalLine))]
		public InternalLineCollection InternalLines
		{
			// There is no setter, so XmlSerializer fills this list through the getter. Each added
			// line raises ListChanged and therefore an "InternalLines" notification.
			get
			{
				if (m_InternalLines == null)
				{
					m_InternalLines = new InternalLineCollection();
					m_InternalLines.ListChanged += InternalLinesListChanged;
				}
				return m_InternalLines;
			}
		}
		#endregion


		#region Event Handling

		void PerimeterLinePropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			NotifyPropertyChanged("PerimeterLine");
		}

		/// <summary>
		/// Every kind of list change is reported under the one name "InternalLines".
		/// </summary>
		void InternalLinesListChanged(object sender, ListChangedEventArgs e)
		{
			NotifyPropertyChanged("InternalLines");
		}
		#endregion
	}

	/// <summary>
	/// Represents a collection of MarkerPieces.
	/// </summary>
	public class MarkerPieceCollection : BindingList<MarkerPiece>
	{
	}
}
