/*
 * Holds block buffer settings for XML. A BlockBuffer carries two comments and a lazily created
 * list of numbered rules. Each rule has a rule type and a static and a dynamic method, and each
 * method holds up to five amounts (left, top, right, bottom, segment) that pair a value with
 * units. Setters notify only when the value differs, and changes to the rule list reach the buffer
 * as a "Rules" change. Nothing here subscribes to changes inside a method or an amount, so editing
 * their fields raises nothing on the rule or the buffer.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;


using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace Talnonex.AccuMark.Data.BlockBuffers
{
  public class BlockBuffer : AccuMarkData
  {
    private string m_Comment1 = string.Empty;
    private string m_Comment2 = string.Empty;
    private BlockBufferRuleCollection m_Rules;

    [XmlAttribute]
    public string Comment1
    {
      get
      {
        return m_Comment1;
      }
      set
      {
        if (PropertyChangedNotifier.AreStringsDifferent(value, m_Comment1))
        {
          m_Comment1 = value;
          NotifyPropertyChanged("Comment1");
        }
      }
    }

    [XmlAttribute]
    public string Comment2
    {
      get
      {
        return m_Comment2;
      }
      set
      {
        if (PropertyChangedNotifier.AreStringsDifferent(value, m_Comment2))
        {
          m_Comment2 = value;
          NotifyPropertyChanged("Comment2");
        }
      }
    }

    /// <summary>
    /// The typeof argument fixes each "Rule" element to BlockBufferRule, the only type the
    /// collection accepts.
    /// </summary>
    [XmlElement("Rule", typeof(BlockBufferRule))]
    public BlockBufferRuleCollection Rules
    {
      get
      {
        if (m_Rules == null)
        {
          m_Rules = new BlockBufferRuleCollection();
          // Attached once, when the list is first created, so each list change is reported once as
          // "Rules".
          m_Rules.ListChanged += new ListChangedEventHandler(RulesChanged);
        }

        return m_Rules;
      }
    }

    private void RulesChanged(object sender, ListChangedEventArgs e)
    {
      NotifyPropertyChanged("Rules");
    }
  }

  public class BlockBufferRule : BlockBufferRuleBase
  {
    /// <summary>
    /// Rule numbers default to 1, not 0, so a new rule is numbered 1 until it is set.
    /// </summary>
    private short m_RuleNumber = 1;

    [XmlAttribute]
    public short RuleNumber
    {
      get
      {
        return m_RuleNumber;
      }
      set
      {
        if (value != m_RuleNumber)
        {
          m_RuleNumber = value;
          NotifyPropertyChanged("RuleNumber");
        }
      }
    }
  }

  public class BlockBufferRuleCollection : BindingList<BlockBufferRule>
  {
  }

  public class BlockBufferRuleBase : PropertyChangedNotifier
  {
    /// <summary>
    /// A new rule defaults to the Buffer type. Static and Dynamic start null, and XmlSerializer
    /// writes no element for a null one.
    /// </summary>
    private BlockBufferRuleType m_RuleType = BlockBufferRuleType.Buffer;
    private BlockBufferMethod m_Static;
    private BlockBufferMethod m_Dynamic;

    [XmlAttribute]
    public BlockBufferRuleType RuleType
    {
      get
      {
        return m_RuleType;
      }
      set
      {
        if (value != m_RuleType)
        {
          m_RuleType = value;
          NotifyPropertyChanged("RuleType");
        }
      }
    }

    [XmlElement]
    public BlockBufferMethod Static
    {
      get
      {
        return m_Static;
      }
      set
      {
        // Replacing the whole method notifies, but a change inside the existing method object does
        // not.
        if (value != m_Static)
        {
          m_Static = value;
          NotifyPropertyChanged("Static");
        }
      }
    }

    [XmlElement]
    public BlockBufferMethod Dynamic
    {
      get
      {
        return m_Dynamic;
      }
      set
      {
        if (value != m_Dynamic)
        {
          m_Dynamic = value;
          NotifyPropertyChanged("Dynamic");
        }
      }
    }
  }
}

#region Buffer Amount Implementations

namespace Talnonex.AccuMark.Data.BlockBuffers
{
  /// <summary>
  /// XmlRoot with no name uses the class name only when an amount is serialized on its own. As a
  /// property of a method, the element is named by that property's mapping.
  /// </summary>
  [XmlRoot]
  public class BlockBufferAmount : PropertyChangedNotifier
  {
    private double m_Amount;
    private BlockBufferUnits m_Units;

    /// <summary>
    /// XmlSerializer needs a parameterless constructor, since it cannot call the two-argument one.
    /// </summary>
    public BlockBufferAmount()
    { }

    /// <summary>
    /// Writes the fields directly, so building an amount raises no notifications.
    /// </summary>
    public BlockBufferAmount(double amount, BlockBufferUnits units)
    {
      this.m_Amount = amount;
      this.m_Units = units;
    }

    [XmlAttribute]
    public double Amount
    {
      get
      {
        return m_Amount;
      }
      set
      {
        if (value != m_Amount)
        {
          m_Amount = value;
          NotifyPropertyChanged("Amount");
        }
      }
    }

    [XmlAttribute]
    public BlockBufferUnits Units
    {
      get
      {
        return m_Units;
      }
      set
      {
        if (value != m_Units)
        {
          m_Units = value;
          NotifyPropertyChanged("Units");
        }
      }
    }
  }
}
#endregion

#region Buffer Method Implementations

namespace Talnonex.AccuMark.Data.BlockBuffers
{
  /// <summary>
  /// Each side and the segment start null, so a method may carry any subset of the five amounts. A
  /// null amount is left out of the XML.
  /// </summary>
  [XmlRoot]
  public class BlockBufferMethod : PropertyChangedNotifier
  {
    private BlockBufferAmount m_Left;
    private BlockBufferAmount m_Top;
    private BlockBufferAmount m_Right;
    private BlockBufferAmount m_Bottom;
    private BlockBufferAmount m_Segment;

    [XmlElement]
    public BlockBufferAmount Left
    {
      get
      {
        return m_Left;
      }
      set
      {
        if (value != m_Left)
        {
          m_Left = value;
          NotifyPropertyChanged("Left");
        }
      }
    }

    [XmlElement]
    public BlockBufferAmount Top
    {
      get
      {
        return m_Top;
      }
      set
      {
        if (value != m_Top)
        {
          m_Top = value;
          NotifyPropertyChanged("Top");
        }
      }
    }

    [XmlElement]
    public BlockBufferAmount Right
    {
      get
      {
        return m_Right;
      }
      set
      {
        if (value != m_Right)
        {
          m_Right = value;
          NotifyPropertyChanged("Right");
        }
      }
    }

    [XmlElement]
    public BlockBufferAmount Bottom
    {
      get
      {
        return m_Bottom;
      }
      set
      {
        if (value != m_Bottom)
        {
          m_Bottom = value;
          NotifyPropertyChanged("Bottom");
        }
      }
    }

    [XmlElement]
    public BlockBufferAmount Segment
    {
      get
      {
        return m_Segment;
      }
      set
      {
        if (value != m_Segment)
        {
          m_Segment = value;
          NotifyPropertyChanged("Segment");
        }
      }
    }
  }
}
#endregion
