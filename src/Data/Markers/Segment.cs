/*
 * Describes a segment between two points, each identified by both id and index, with a change
 * notification on every differing assignment and a BindingList collection for segments.
 */
using System.Xml.Serialization;
using System.ComponentModel;

namespace Talnonex.AccuMark.Data.Markers
{
	public class Segment : PropertyChangedNotifier
	{
		private short m_Point1Id;
		private short m_Point2Id;
		private short m_Point1Index;
		private short m_Point2Index;

		#region Properties

		/// <summary>
		/// Element names put the number last ("pointid1"), unlike the "point1id" form used by
		/// MarkerMatchingRule, so the two XML layouts are not interchangeable.
		/// </summary>
		[XmlElement("pointid1")]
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

		[XmlElement("pointid2")]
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

		[XmlElement("pointindex1")]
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

		[XmlElement("pointindex2")]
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
		#endregion
	}

	public class SegmentCollection : BindingList<Segment>
	{
	}
}
