using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Talnonex.AccuMark.Data.Markers
{
	/// <summary>
	/// Represents a perimeter line for a marker piece.
	/// </summary>
	public class PerimeterLine : PropertyChangedNotifier
	{
		private PerimeterPointCollection m_Points;

		public PerimeterLine()
			: base()
		{
		}

		/// <summary>
		/// Each point goes through Points, so the collection is created and hooked before the first
		/// add; an empty array leaves an empty list.
		/// </summary>
		public PerimeterLine(params PerimeterPoint[] points)
			: base()
		{
			foreach (PerimeterPoint point in points)
			{
				Points.Add(point);
			}
		}

		#region Properties

		/// <summary>
		/// Gets or sets the collection of perimeter points associated with the perimeter line.
		/// </summary>
		[XmlElement(ElementName = "perimeterpoint", Type = typeof(PerimeterPoint))]
		public PerimeterPointCollection Points
		{
			get
			{
				// Created on first access, so the getter never returns null; any list edit is
				// reported as a "Points" property change.
				if (m_Points == null)
				{
					m_Points = new PerimeterPointCollection();
					m_Points.ListChanged += PointsListChanged;
				}
				return m_Points;
			}
		}
		#endregion

		private void PointsListChanged(object sender, ListChangedEventArgs e)
		{
			NotifyPropertyChanged("Points");
		}
	}
}
