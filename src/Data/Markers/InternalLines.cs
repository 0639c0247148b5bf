/*
 * Models an internal line as a lazily created list of internal points. The list is reached through
 * a serializer-facing IList property and a typed property that share one field, and every list
 * change is reported as a Points change.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
namespace Talnonex.AccuMark.Data.Markers
{
	public class InternalLine : PropertyChangedNotifier
	{
		private InternalPointCollection m_Points;

		/// <summary>
		/// Points serialize as repeated internalpoint elements directly under the line, and
		/// XmlSerializer adds each one to the list this getter returns.
		/// </summary>
		[XmlElement(ElementName = "internalpoint", Type = typeof(InternalPoint))]
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public System.Collections.IList PointsA
		{
			get
			{
				if (m_Points == null)
				{
					m_Points = new InternalPointCollection();
					m_Points.ListChanged += PointsListChanged;
				}

				return m_Points;
			}
		}

		[XmlIgnore]
		public InternalPointCollection Points
		{
			get
			{
				if (m_Points == null)
				{
					m_Points = new InternalPointCollection();
					m_Points.ListChanged += PointsListChanged;
				}

				return m_Points;
			}
		}

		private void PointsListChanged(object sender, ListChangedEventArgs e)
		{
			NotifyPropertyChanged("Points");
		}
	}
	public class InternalLineCollection : BindingList<InternalLine>
	{
	}
	public class InternalPointCollection : BindingList<InternalPoint>
	{
	}
}
