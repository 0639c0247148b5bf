/*
 * Serializable plot option models whose property setters raise change notifications through the
 * inherited NotifyPropertyChanged, so bound views see edits. PlotCharSet, PlotCharSize and
 * PlotDirection notify only when the stored value actually changes. PlotMatchingMarks notifies on
 * every assignment, even when the new value equals the old one. PlotCharSet also rejects character
 * sets outside the unsigned 16-bit range before storing anything.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Talnonex.AccuMark.Data.Plots
{
	#region Class PlotCharSet...

	public class PlotCharSet : PropertyChangedNotifier
	{
		private int m_CharSet;

		[XmlAttribute]
		public int CharSet
		{
			get { return m_CharSet; }
			set
			{
				// The accepted range is 0 to 65535 inclusive; for example, 70000 or -1 throws and
				// leaves the previous value in place.
				if ((value < 0) || (value > ushort.MaxValue))
				{
					throw new ArgumentException(Strings.substituteuint16);
				}

				if (value != m_CharSet)
				{
					m_CharSet = value;
					NotifyPropertyChanged("CharSet");
				}
			}
		}
	}

	#endregion

	#region Class PlotCharSize...

	public class PlotCharSize : PropertyChangedNotifier
	{
		private int m_CharSize;

		[XmlAttribute]
		public int CharSize
		{
			get { return m_CharSize; }
			set
			{
				if (value != m_CharSize)
				{
					m_CharSize = value;
					NotifyPropertyChanged("CharSize");
				}
			}
		}
	}

	#endregion

	#region Class PlotDirection...

	public class PlotDirection : PropertyChangedNotifier
	{
		private int m_DeltaX;
		private int m_DeltaY;

		[XmlAttribute]
		public int DeltaX
		{
			get { return m_DeltaX; }
			set
			{
				if (value != m_DeltaX)
				{
					m_DeltaX = value;
					NotifyPropertyChanged("DeltaX");
				}
			}
		}

		[XmlAttribute]
		public int DeltaY
		{
			get { return m_DeltaY; }
			set
			{
				if (value != m_DeltaY)
				{
					m_DeltaY = value;
					NotifyPropertyChanged("DeltaY");
				}
			}
		}
	}

	#endregion

	[XmlRoot]
	public class PlotLiftPlunge : PlotGeometryCommand
	{
		/// <summary>
		/// Overridden only to give each serialized point the element name PlotPoint; the getter
		/// hands back the base collection unchanged.
		/// </summary>
		[XmlElement("PlotPoint", typeof(PlotPoint))]
		public override PlotPointCollection Points
		{
			get { return base.Points; }
		}
	}

	public class PlotMatchingMarks : PropertyChangedNotifier
	{
		private PlotPoint m_Start = null;
		private PlotPoint m_End = null;
		private int m_Spacing = 0;
		private int m_Size = 0;

		[XmlElement]
		public PlotPoint Start
		{
			get { return m_Start; }
			set { m_Start = value; NotifyPropertyChanged("Start"); }
		}

		[XmlElement]
		public PlotPoint End
		{
			get { return m_End; }
			set { m_End = value; NotifyPropertyChanged("End"); }
		}

		[XmlAttribute]
		public int Spacing
		{
			get { return m_Spacing; }
			set { m_Spacing = value; NotifyPropertyChanged("Spacing"); }
		}

		[XmlAttribute]
		public int Size
		{
			get { return m_Size; }
			set { m_Size = value; NotifyPropertyChanged("Size"); }
		}
	}

    /// <summary>
    /// Bindable list of matching-mark entries, with no members beyond the BindingList behaviour.
    /// </summary>
    public class PlotMatchingMarksCollection : BindingList<PlotMatchingMarks>
    {
        public PlotMatchingMarksCollection()
        {
        }
    }
}
