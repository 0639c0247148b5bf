/*
 * Records one point-map entry as short values: a special piece number index, a bundle index, a
 * point id, a cartoon point index, and the previous and next grade points. Each setter stores the
 * value and notifies only when it changes, and entries are collected in a BindingList.
 */
using System.Xml.Serialization;
using System.ComponentModel;

namespace Talnonex.AccuMark.Data.Markers
{
	public class PointMapElement : PropertyChangedNotifier
	{
		/// <summary>
		/// This field backs SpecialPieceNumberIndex and is written as "specialpiecenumberindex".
		/// </summary>
		private short m_SpecialPieceNumber;
		private short m_Bundle;
		private short m_PointId;
		private short m_CartoonPointIndex;
		private short m_PreviousGradePoint;
		private short m_NextGradePoint;

		#region Properties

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
		/// The property is named Bundle, but its XML element is "bundleindex".
		/// </summary>
		[XmlElement("bundleindex")]
		public short Bundle
		{
			get { return m_Bundle; }
			set
			{
				if (value != m_Bundle)
				{
					m_Bundle = value;
					NotifyPropertyChanged("Bundle");
				}
			}
		}

		[XmlElement("pointid")]
		public short PointId
		{
			get { return m_PointId; }
			set
			{
				if (value != m_PointId)
				{
					m_PointId = value;
					NotifyPropertyChanged("PointId");
				}
			}
		}

		[XmlElement("cartoonpointindex")]
		public short CartoonPointIndex
		{
			get { return m_CartoonPointIndex; }
			set
			{
				if (value != m_CartoonPointIndex)
				{
					m_CartoonPointIndex = value;
					NotifyPropertyChanged("CartoonPointIndex");
				}
			}
		}

		/// <summary>
		/// All members are short, so an int value must be narrowed before it can be assigned here,
		/// and anything outside -32768 to 32767 will not fit.
		/// </summary>
		[XmlElement("previousgradepoint")]
		public short PreviousGradePoint
		{
			get { return m_PreviousGradePoint; }
			set
			{
				if (value != m_PreviousGradePoint)
				{
					m_PreviousGradePoint = value;
					NotifyPropertyChanged("PreviousGradePoint");
				}
			}
		}

		[XmlElement("nextgradepoint")]
		public short NextGradePoint
		{
			get { return m_NextGradePoint; }
			set
			{
				if (value != m_NextGradePoint)
				{
					m_NextGradePoint = value;
					NotifyPropertyChanged("NextGradePoint");
				}
			}
		}
		#endregion
	}

	public class PointMapElementCollection : BindingList<PointMapElement>
	{
	}
}
