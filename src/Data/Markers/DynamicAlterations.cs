/*
 * Defines the XML-serializable data for dynamic alterations. An alteration has a name and an
 * ordered list of rules. Each rule carries two indexes, two point numbers, an X/Y pair, a type, a
 * direction and a special piece number index. Every setter stores a value and raises a change only
 * when the value differs, so assigning the same value again stays silent. The alteration creates
 * its rule list on first access through either of two properties that share one field, and relays
 * every list change as a change of Rules.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
namespace Talnonex.AccuMark.Data.Markers
{
	/// <summary>
	/// Notifications name their property as a literal string, so renaming a property also means
	/// updating the string passed to NotifyPropertyChanged.
	/// </summary>
	public class DynamicAlterationRule : PropertyChangedNotifier
	{
		private short m_FirstIndex;

		private short m_SecondIndex;

		private short m_FirstPointNumber;

		private short m_SecondPointNumber;

		private float m_X;

		private float m_Y;

		private short m_SpecialPieceNumberIndex;

		private DynamicAlterationRuleDirection m_Direction;

		private DynamicAlterationRuleType m_Type;

		[XmlElement("firstindex")]
		public short FirstIndex
		{
			get
			{
				return m_FirstIndex;
			}
			set
			{
				if (value != m_FirstIndex)
				{
					m_FirstIndex = value;
					NotifyPropertyChanged("FirstIndex");
				}
			}
		}

		[XmlElement("secondindex")]
		public short SecondIndex
		{
			get
			{
				return m_SecondIndex;
			}
			set
			{
				if (value != m_SecondIndex)
				{
					m_SecondIndex = value;
					NotifyPropertyChanged("SecondIndex");
				}
			}
		}

		[XmlElement("firstpoint")]
		public short FirstPointNumber
		{
			get
			{
				return m_FirstPointNumber;
			}
			set
			{
				if (value != m_FirstPointNumber)
				{
					m_FirstPointNumber = value;
					NotifyPropertyChanged("FirstPointNumber");
				}
			}
		}

		[XmlElement("secondpoint")]
		public short SecondPointNumber
		{
			get
			{
				return m_SecondPointNumber;
			}
			set
			{
				if (value != m_SecondPointNumber)
				{
					m_SecondPointNumber = value;
					NotifyPropertyChanged("SecondPointNumber");
				}
			}
		}

		[XmlElement("x")]
		public float X
		{
			get
			{
				return m_X;
			}
			set
			{
				// Floats are compared with !=, so assigning NaN always counts as a change because
				// NaN never equals itself.
				if (value != m_X)
				{
					m_X = value;
					NotifyPropertyChanged("X");
				}
			}
		}

		[XmlElement("y")]
		public float Y
		{
			get
			{
				return m_Y;
			}
			set
			{
				if (value != m_Y)
				{
					m_Y = value;
					NotifyPropertyChanged("Y");
				}
			}
		}

		[XmlElement("type")]
		public DynamicAlterationRuleType Type
		{
			get
			{
				return m_Type;
			}
			set
			{
				if (value != m_Type)
				{
					m_Type = value;
					NotifyPropertyChanged("Type");
				}
			}
		}

		[XmlElement("specialpiecenumberindex")]
		public short SpecialPieceNumberIndex
		{
			get
			{
				return m_SpecialPieceNumberIndex;
			}
			set
			{
				if (value != m_SpecialPieceNumberIndex)
				{
					m_SpecialPieceNumberIndex = value;
					NotifyPropertyChanged("SpecialPieceNumberIndex");
				}
			}
		}

		[XmlElement("direction")]
		public DynamicAlterationRuleDirection Direction
		{
			get
			{
				return m_Direction;
			}
			set
			{
				if (value != m_Direction)
				{
					m_Direction = value;
					NotifyPropertyChanged("Direction");
				}
			}
		}
	}
	public class DynamicAlterationRuleCollection : BindingList<DynamicAlterationRule>
	{
	}
	public class DynamicAlteration : PropertyChangedNotifier
	{
		private string m_Name;

		private DynamicAlterationRuleCollection m_Rules;

		[XmlElement("name")]
		public string Name
		{
			get
			{
				return m_Name;
			}
			set
			{
				if (PropertyChangedNotifier.AreStringsDifferent(value, m_Name))
				{
					m_Name = value;
					NotifyPropertyChanged("Name");
				}
			}
		}

		/// <summary>
		/// XmlSerializer fills this get-only list by calling Add on it, and writes each rule as a
		/// sibling rule element with no wrapping element. It is hidden from designers and
		/// IntelliSense so that code uses Rules instead.
		/// </summary>
		[XmlElement("rule", Type = typeof(DynamicAlterationRule))]
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public System.Collections.IList RulesA
		{
			get
			{
				// This getter and Rules both create the list lazily and hook ListChanged only at
				// creation. Whichever is touched first, the handler is attached exactly once to
				// the one shared instance.
				if (m_Rules == null)
				{
					m_Rules = new DynamicAlterationRuleCollection();
					m_Rules.ListChanged += RulesListChanged;
				}

				return m_Rules;
			}
		}

		/// <summary>
		/// Excluded from XML so the rules are not written a second time alongside RulesA.
		/// </summary>
		[XmlIgnore]
		public DynamicAlterationRuleCollection Rules
		{
			get
			{
				if (m_Rules == null)
				{
					m_Rules = new DynamicAlterationRuleCollection();
					m_Rules.ListChanged += RulesListChanged;
				}

				return m_Rules;
			}
		}

		/// <summary>
		/// Any ListChanged event from the rule list, such as an add, a removal or a reset, is
		/// reported as one Rules change with no detail about which rule was affected.
		/// </summary>
		private void RulesListChanged(object sender, ListChangedEventArgs e)
		{
			NotifyPropertyChanged("Rules");
		}
	}
	public class DynamicAlterationCollection : BindingList<DynamicAlteration>
	{
	}
}
