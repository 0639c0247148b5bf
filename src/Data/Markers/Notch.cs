/*
 * Describes a notch by its shape, depth, perimeter width and internal width, all serialized as XML
 * elements, plus a Type value that is kept out of the XML. Changing Shape also latches an Expanded
 * flag that can only be read.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Talnonex.AccuMark.Data.Markers
{
	public class Notch : PropertyChangedNotifier
	{
		private int m_Type;
		private byte m_Shape;
		private int m_Depth;
		private int m_PerimeterWidth;
		private int m_InternalWidth;
		private bool m_Expanded;

		#region Properties

		[XmlIgnore]
		public int Type
		{
			get { return m_Type; }
			set
			{
				if (value != m_Type)
				{
					m_Type = value;
					NotifyPropertyChanged("Type");
				}
			}
		}

		/// <summary>
		/// A new Notch has Shape 0, so setting 0 skips the body and leaves Expanded false; setting
		/// 5 makes it true, and setting 0 afterwards keeps it true, since nothing resets the flag.
		/// </summary>
		[XmlElement(ElementName = "shape")]
		public byte Shape
		{
			get
			{
				return m_Shape;
			}
			set
			{
				if (value != m_Shape)
				{
					m_Shape = value;
					
					// Expand because of binary support past bit 3.
					m_Expanded = true;

					NotifyPropertyChanged("Shape");
				}
			}
		}

		[XmlElement(ElementName = "depth")]
		public int Depth
		{
			get { return m_Depth; }
			set
			{
				if (value != m_Depth)
				{
					m_Depth = value;
					NotifyPropertyChanged("Depth");
				}
			}
		}

		[XmlElement(ElementName = "per_width")]
		public int PerimeterWidth
		{
			get { return m_PerimeterWidth; }
			set
			{
				if (value != m_PerimeterWidth)
				{
					m_PerimeterWidth = value;
					NotifyPropertyChanged("PerimeterWidth");
				}
			}
		}

		[XmlElement(ElementName = "in_width")]
		public int InternalWidth
		{
			get { return m_InternalWidth; }
			set
			{
				if (value != m_InternalWidth)
				{
					m_InternalWidth = value;
					NotifyPropertyChanged("InternalWidth");
				}
			}
		}

		/// <summary>
		/// Not serialized, so a deserialized notch reports true only when its shape element held a
		/// nonzero value.
		/// </summary>
		[XmlIgnore]
		public bool Expanded
		{
			get { return m_Expanded; }
		} 
		#endregion

		#region Constructors
		public Notch()
			: base()
		{ 
		}
		#endregion

	}

	public class NotchCollection : BindingList<Notch>
	{
	}
}
