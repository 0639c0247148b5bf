/*
 * Holds the settings for one special piece number: a piece id, a name, annotation, lay-limit and
 * block-buffer indexes, a block-buffer rule, a flip code, an integer rotation, a major-piece value
 * and flags. PieceId is the only value passed through NameChecker, which uses whatever DbVersion
 * holds at that moment; every other setter stores its value as given. Each setter notifies only
 * when the value changes.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Talnonex.AccuMark.Data.Markers
{
	public class SpecialPieceNumber : PropertyChangedNotifier
	{
		/// <summary>
		/// Starts at 5 and is passed to the name check in the PieceId setter, so changing it later
		/// does not recheck an id that is already stored.
		/// </summary>
		private int m_DbVersion = 5;
		private string m_PieceId;
		private string m_Name;
		private short m_AnnotationIndex;
		private short m_LayLimitIndex;
		private short m_BlockBufferIndex;
		private short m_BlockBufferRule;
		private FlipCode m_FlipCode;
		private int m_Rotation;
		private short m_MajorPiece;
		private short m_Flags;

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
		/// Gets or sets the id.
		/// </summary>
		[XmlElement("pieceid")]
		public string PieceId
		{
			// There is no lazy default here, so PieceId reads as null until it is assigned.
			get
			{
				return m_PieceId;
			}
			set
			{
				// The comparison is against the already checked stored id, so if NameChecker
				// altered the earlier value, assigning the same raw text again still runs the
				// check and notifies.
				if (AreStringsDifferent(value, m_PieceId))
				{
					m_PieceId = NameChecker.CheckOptionalDataItemName(m_DbVersion, value, AccuMarkDataType.Piece);
					NotifyPropertyChanged("PieceId");
				}
			}
		}

		/// <summary>
		/// Serialized as "spnid" and stored without any name check.
		/// </summary>
		[XmlElement("spnid")]
		public string Name
		{
			get { return m_Name; }
			set
			{
				if (AreStringsDifferent(value, m_Name))
				{
					m_Name = value;
					NotifyPropertyChanged("Name");
				}
			}
		}

		[XmlElement("annotationindex")]
		public short AnnotationIndex
		{
			get { return m_AnnotationIndex; }
			set
			{
				if (value != m_AnnotationIndex)
				{
					m_AnnotationIndex = value;
					NotifyPropertyChanged("AnnotationIndex");
				}
			}
		}

		[XmlElement("laylimitindex")]
		public short LayLimitIndex
		{
			get { return m_LayLimitIndex; }
			set
			{
				if (value != m_LayLimitIndex)
				{
					m_LayLimitIndex = value;
					NotifyPropertyChanged("LayLimitIndex");
				}
			}
		}

		[XmlElement("blockbufferindex")]
		public short BlockBufferIndex
		{
			get { return m_BlockBufferIndex; }
			set
			{
				if (value != m_BlockBufferIndex)
				{
					m_BlockBufferIndex = value;
					NotifyPropertyChanged("BlockBufferIndex");
				}
			}
		}

		[XmlElement("blockbufferrule")]
		public short BlockBufferRule
		{
			get { return m_BlockBufferRule; }
			set
			{
				if (value != m_BlockBufferRule)
				{
					m_BlockBufferRule = value;
					NotifyPropertyChanged("BlockBufferRule");
				}
			}
		}

		[XmlElement("flipcode")]
		public FlipCode FlipCode
		{
			get { return m_FlipCode; }
			set
			{
				if (value != m_FlipCode)
				{
					m_FlipCode = value;
					NotifyPropertyChanged("FlipCode");
				}
			}
		}

		/// <summary>
		/// Rotation is an int here, not a double.
		/// </summary>
		[XmlElement("rotation")]
		public int Rotation
		{
			get { return m_Rotation; }
			set
			{
				if (value != m_Rotation)
				{
					m_Rotation = value;
					NotifyPropertyChanged("Rotation");
				}
			}
		}

		[XmlElement("majorpiece")]
		public short MajorPiece
		{
			get { return m_MajorPiece; }
			set
			{
				if (value != m_MajorPiece)
				{
					m_MajorPiece = value;
					NotifyPropertyChanged("MajorPiece");
				}
			}
		}

		/// <summary>
		/// Written as "matchingflags"; the meanings of the bits are not defined here.
		/// </summary>
		[XmlElement("matchingflags")]
		public short Flags
		{
			get { return m_Flags; }
			set
			{
				if (value != m_Flags)
				{
					m_Flags = value;
					NotifyPropertyChanged("Flags");
				}
			}
		} 
		#endregion

		#region Constructors

		public SpecialPieceNumber()
			: base()
		{
		} 
		#endregion
	}

	public class SpecialPieceNumberCollection : BindingList<SpecialPieceNumber>
	{

	}
}
