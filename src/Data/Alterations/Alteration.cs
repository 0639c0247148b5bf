/*
 * Models alteration data as an XML-serializable tree. An Alteration holds a bindable list of
 * rules, each rule holds a name, a piece usage and a bindable list of items, and each item carries
 * a move type, two point numbers and X/Y percentages. Every setter raises a change notification
 * only when the new value differs from the stored one. Each collection is created on first read
 * and hooked so that any list change is reported upward as a property change of its owner. The
 * collection properties have no setter, so XmlSerializer reads the getter and adds to the list,
 * and that read is what creates and hooks it.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;


using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace Talnonex.AccuMark.Data.Alterations
{
  public class Alteration : AccuMarkData
  {
    /// <summary>
    /// Stays null until the Rules getter first runs, so read the property and not this field, or
    /// the ListChanged hook will be missing.
    /// </summary>
    private AlterationRuleCollection m_Rules;

    [XmlElement("Rule")]
    public AlterationRuleCollection Rules
    {
      get
      {
        // Creation happens once per instance, so the handler is attached once and each list change
        // is reported a single time.
        if (m_Rules == null)
        {
          m_Rules = new AlterationRuleCollection();
          m_Rules.ListChanged += new ListChangedEventHandler(RulesChanged);
        }

        return m_Rules;
      }
    }

    /// <summary>
    /// Forwards an add, remove, reset or item change in the rule list as one "Rules" change,
    /// without saying which rule changed.
    /// </summary>
    private void RulesChanged(object sender, ListChangedEventArgs e)
    {
      NotifyPropertyChanged("Rules");
    }
  }

  public class AlterationItem : PropertyChangedNotifier
  {
    private AlterationType m_Type = AlterationType.XYMove;
    private short m_FirstPoint = 0;
    private short m_SecondPoint = 0;
    private double m_XPercentAlt = 0.0f;
    private double m_YPercentAlt = 0.0f;

    [XmlAttribute]
    public AlterationType Type
    {
      get
      {
        return m_Type;
      }
      set
      {
        // Equal values are ignored, so assigning the same type again, as data binding may do,
        // raises no notification.
        if (value != m_Type)
        {
          m_Type = value;
          NotifyPropertyChanged("Type");
        }
      }
    }

    [XmlAttribute]
    public short FirstPoint
    {
      get
      {
        return m_FirstPoint;
      }
      set
      {
        if (value != m_FirstPoint)
        {
          m_FirstPoint = value;
          NotifyPropertyChanged("FirstPoint");
        }
      }
    }

    [XmlAttribute]
    public short SecondPoint
    {
      get
      {
        return m_SecondPoint;
      }
      set
      {
        if (value != m_SecondPoint)
        {
          m_SecondPoint = value;
          NotifyPropertyChanged("SecondPoint");
        }
      }
    }

    [XmlAttribute]
    public double XPercentAlt
    {
      get
      {
        return m_XPercentAlt;
      }
      set
      {
        if (value != m_XPercentAlt)
        {
          m_XPercentAlt = value;
          NotifyPropertyChanged("XPercentAlt");
        }
      }
    }

    [XmlAttribute]
    public double YPercentAlt
    {
      get
      {
        return m_YPercentAlt;
      }
      set
      {
        if (value != m_YPercentAlt)
        {
          m_YPercentAlt = value;
          NotifyPropertyChanged("YPercentAlt");
        }
      }
    }
  }

  public class AlterationItemCollection : BindingList<AlterationItem>
  {
  }

  public class AlterationRule : PropertyChangedNotifier
  {
    private string m_Name = string.Empty;
    /// <summary>
    /// Has no initializer, so PieceUsage starts at the enum's zero value.
    /// </summary>
    private AlterationPieceUsage m_PieceUsage;
    private AlterationItemCollection m_Items;

    [XmlAttribute]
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

    [XmlAttribute]
    public AlterationPieceUsage PieceUsage
    {
      get
      {
        return m_PieceUsage;
      }
      set
      {
        if (value != m_PieceUsage)
        {
          m_PieceUsage = value;
          NotifyPropertyChanged("PieceUsage");
        }
      }
    }

    [XmlElement("Item")]
    public AlterationItemCollection Items
    {
      get
      {
        // Same lazy create-and-hook pattern as Alteration.Rules, so changes in this list reach the
        // rule as "Items".
        if (m_Items == null)
        {
          m_Items = new AlterationItemCollection();
          m_Items.ListChanged += new ListChangedEventHandler(ItemsChanged);
        }

        return m_Items;
      }
    }

    private void ItemsChanged(object sender, ListChangedEventArgs e)
    {
      NotifyPropertyChanged("Items");
    }
  }

  public class AlterationRuleCollection : BindingList<AlterationRule>
  {
  }
}
