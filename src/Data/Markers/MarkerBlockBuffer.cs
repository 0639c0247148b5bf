/*
 * Holds marker-level layout settings as XML-serializable objects that notify on change. A block
 * buffer rule is extended with segment and cartoon indexes, a lay limit combines a flip code, a
 * tilt and an options object, and a lay limit extension keeps separate clockwise and
 * counterclockwise tilts. Setters raise a change only when the value differs. The lay limit
 * re-raises any change inside its options object as an Options change, and moves that subscription
 * when the object is replaced.
 */
using System.ComponentModel;
using Talnonex.AccuMark.Data.BlockBuffers;
using Talnonex.AccuMark.Data.Models;
using System.Xml.Serialization;
namespace Talnonex.AccuMark.Data.Markers
{
	public class MarkerBlockBuffer : BlockBufferRuleBase
	{
		private short m_SegmentIndex;

		private short m_SegmentCount;

		private short m_CartoonIndex;

		/// <summary>
		/// These indexes are written as XML attributes on the buffer element rather than as child
		/// elements, and take the property names as attribute names since none is given.
		/// </summary>
		[XmlAttribute]
		public short SegmentIndex
		{
			get
			{
				return m_SegmentIndex;
			}
			set
			{
				if (value != m_SegmentIndex)
				{
					m_SegmentIndex = value;
					NotifyPropertyChanged("SegmentIndex");
				}
			}
		}

		[XmlAttribute]
		public short SegmentCount
		{
			get
			{
				return m_SegmentCount;
			}
			set
			{
				if (value != m_SegmentCount)
				{
					m_SegmentCount = value;
					NotifyPropertyChanged("SegmentCount");
				}
			}
		}

		[XmlAttribute]
		public short CartoonIndex
		{
			get
			{
				return m_CartoonIndex;
			}
			set
			{
				if (value != m_CartoonIndex)
				{
					m_CartoonIndex = value;
					NotifyPropertyChanged("CartoonIndex");
				}
			}
		}
	}
	public class MarkerBlockBufferCollection : BindingList<MarkerBlockBuffer>
	{
	}

	public class MarkerLayLimit : PropertyChangedNotifier
	{
		private FlipCode m_FlipCode;

		private double m_Tilt;

		private Talnonex.AccuMark.Data.LayLimits.LayLimitOptions m_Options;

		[XmlElement(ElementName = "flipcode")]
		public FlipCode FlipCode
		{
			get
			{
				return m_FlipCode;
			}
			set
			{
				if (value != m_FlipCode)
				{
					m_FlipCode = value;
					NotifyPropertyChanged("FlipCode");
				}
			}
		}

		[XmlElement(ElementName = "tilt")]
		public double Tilt
		{
			get
			{
				return m_Tilt;
			}
			set
			{
				if (value != m_Tilt)
				{
					m_Tilt = value;
					NotifyPropertyChanged("Tilt");
				}
			}
		}

		[XmlElement]
		public Talnonex.AccuMark.Data.LayLimits.LayLimitOptions Options
		{
			get
			{
				// Reading Options never yields null. The getter creates a default object on first
				// use, and again after null was assigned, subscribing to it at creation.
				if (m_Options == null)
				{
					m_Options = new Talnonex.AccuMark.Data.LayLimits.LayLimitOptions();
					m_Options.PropertyChanged += OptionsPropertyChanged;
				}

				return m_Options;
			}
			set
			{
				if (value != m_Options)
				{
					// Unhooking the old object first stops a discarded options instance from still
					// raising Options changes on this lay limit.
					if (m_Options != null)
					{
						m_Options.PropertyChanged -= OptionsPropertyChanged;
					}

					m_Options = value;
					if (m_Options != null)
					{
						m_Options.PropertyChanged += OptionsPropertyChanged;
					}

					NotifyPropertyChanged("Options");
				}
			}
		}

		/// <summary>
		/// Every property change inside the options, whatever its name, is collapsed into one
		/// Options notification.
		/// </summary>
		private void OptionsPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			NotifyPropertyChanged("Options");
		}
	}

	public class MarkerLayLimitCollection : BindingList<MarkerLayLimit>
	{
	}

	public class MarkerLayLimitExtension : PropertyChangedNotifier
	{
		private double m_ClockwiseTilt;

		private double m_CounterclockwiseTilt;

		[XmlElement("clockwisetilt")]
		public double ClockwiseTilt
		{
			get
			{
				return m_ClockwiseTilt;
			}
			set
			{
				if (value != m_ClockwiseTilt)
				{
					m_ClockwiseTilt = value;
					NotifyPropertyChanged("ClockwiseTilt");
				}
			}
		}

		[XmlElement("counterclockwisetilt")]
		public double CounterclockwiseTilt
		{
			get
			{
				return m_CounterclockwiseTilt;
			}
			set
			{
				if (value != m_CounterclockwiseTilt)
				{
					m_CounterclockwiseTilt = value;
					NotifyPropertyChanged("CounterclockwiseTilt");
				}
			}
		}
	}
	public class MarkerLayLimitExtensionCollection : BindingList<MarkerLayLimitExtension>
	{
	}
}
