/*
 * Holds one matching rule of a marker as a change-notifying record: two points given by both id
 * and index, the special piece number on each side, a match type, an offset and its units for each
 * axis, and a target type. Every setter compares the new value with the stored one and calls
 * NotifyPropertyChanged with the property name only when they differ. Each property is written as
 * its own lowercase XML element, and rules are grouped in a BindingList-based collection.
 */
using System.Xml.Serialization;
using System.ComponentModel;
using Talnonex.AccuMark.Data.Matchings;

namespace Talnonex.AccuMark.Data.Markers
{
	public class MarkerMatchingRule : PropertyChangedNotifier
	{
		/// <summary>
		/// Each point is recorded both by id and by index, and no code here keeps an id and its
		/// index in step.
		/// </summary>
		private short m_Point1Id;
		private short m_Point2Id;

		private short m_Point1Index;
		private short m_Point2Index;

		private short m_SpecialPieceNumber1;
		private short m_SpecialPieceNumber2;

		/// <summary>
		/// Each offset pairs with OffsetUnitsX or OffsetUnitsY; the number alone carries no unit.
		/// </summary>
		private double m_OffsetX;
		private double m_OffsetY;

		private MatchingRuleMatchType m_MatchTypeX;
		private MatchingRuleMatchType m_MatchTypeY;

		private MatchingRuleUnitType m_OffsetUnitsX;
		private MatchingRuleUnitType m_OffsetUnitsY;

		private MatchingRuleTargetType m_TargetType;

		#region Properties

		[XmlElement("point1id")]
		public short Point1Id
		{
			get { return m_Point1Id; }
			set
			{
				if (value != m_Point1Id)
				{
					m_Point1Id = value;
					NotifyPropertyChanged("Point1Id");
				}
			}
		}

		[XmlElement("point2id")]
		public short Point2Id
		{
			get { return m_Point2Id; }
			set
			{
				if (value != m_Point2Id)
				{
					m_Point2Id = value;
					NotifyPropertyChanged("Point2Id");
				}
			}
		}

		[XmlElement("point1index")]
		public short Point1Index
		{
			get { return m_Point1Index; }
			set
			{
				if (value != m_Point1Index)
				{
					m_Point1Index = value;
					NotifyPropertyChanged("Point1Index");
				}
			}
		}

		[XmlElement("point2index")]
		public short Point2Index
		{
			get { return m_Point2Index; }
			set
			{
				if (value != m_Point2Index)
				{
					m_Point2Index = value;
					NotifyPropertyChanged("Point2Index");
				}
			}
		}

		[XmlElement("specialpiecenumber1")]
		public short SpecialPieceNumber1
		{
			get { return m_SpecialPieceNumber1; }
			set
			{
				if (value != m_SpecialPieceNumber1)
				{
					m_SpecialPieceNumber1 = value;
					NotifyPropertyChanged("SpecialPieceNumber1");
				}
			}
		}

		[XmlElement("specialpiecenumber2")]
		public short SpecialPieceNumber2
		{
			get { return m_SpecialPieceNumber2; }
			set
			{
				if (value != m_SpecialPieceNumber2)
				{
					m_SpecialPieceNumber2 = value;
					NotifyPropertyChanged("SpecialPieceNumber2");
				}
			}
		}

		/// <summary>
		/// The X and Y match types are independent, so a rule can match on one axis with a
		/// different type than on the other.
		/// </summary>
		[XmlElement("xmatchtype")]
		public MatchingRuleMatchType MatchTypeX
		{
			get { return m_MatchTypeX; }
			set
			{
				if (value != m_MatchTypeX)
				{
					m_MatchTypeX = value;
					NotifyPropertyChanged("MatchTypeX");
				}
			}
		}

		[XmlElement("ymatchtype")]
		public MatchingRuleMatchType MatchTypeY
		{
			get { return m_MatchTypeY; }
			set
			{
				if (value != m_MatchTypeY)
				{
					m_MatchTypeY = value;
					NotifyPropertyChanged("MatchTypeY");
				}
			}
		}

		[XmlElement("xoffset")]
		public double OffsetX
		{
			get { return m_OffsetX; }
			set
			{
				// For doubles, NaN never equals itself, so assigning NaN raises a notification
				// every time, even when NaN is already stored.
				if (value != m_OffsetX)
				{
					m_OffsetX = value;
					NotifyPropertyChanged("OffsetX");
				}
			}
		}

		[XmlElement("yoffset")]
		public double OffsetY
		{
			get { return m_OffsetY; }
			set
			{
				if (value != m_OffsetY)
				{
					m_OffsetY = value;
					NotifyPropertyChanged("OffsetY");
				}
			}
		}

		[XmlElement("xoffsetunits")]
		public MatchingRuleUnitType OffsetUnitsX
		{
			get { return m_OffsetUnitsX; }
			set
			{
				if (value != m_OffsetUnitsX)
				{
					m_OffsetUnitsX = value;
					NotifyPropertyChanged("OffsetUnitsX");
				}
			}
		}

		[XmlElement("yoffsetunits")]
		public MatchingRuleUnitType OffsetUnitsY
		{
			get { return m_OffsetUnitsY; }
			set
			{
				if (value != m_OffsetUnitsY)
				{
					m_OffsetUnitsY = value;
					NotifyPropertyChanged("OffsetUnitsY");
				}
			}
		}

		/// <summary>
		/// Serialized as "matchingtype" rather than after the property name, so XML readers must
		/// use that element name.
		/// </summary>
		[XmlElement("matchingtype")]
		public MatchingRuleTargetType TargetType
		{
			get { return m_TargetType; }
			set
			{
				if (value != m_TargetType)
				{
					m_TargetType = value;
					NotifyPropertyChanged("TargetType");
				}
			}
		}

		#endregion
	}

	/// <summary>
	/// A plain BindingList of rules; adding or removing a rule raises ListChanged.
	/// </summary>
	public class MarkerMatchingRuleCollection : BindingList<MarkerMatchingRule>
	{
	}
}
