/*
 * Describes annotation data for XML. An Annotation holds two comment strings and a lazily created
 * bindable list of entries, and each entry has a category and a mixed list of orders. The Orders
 * mapping ties four element names to four types, so plain, fixed, variable and symbol orders can
 * share one list and be told apart by element name when read back. As in the other data classes,
 * setters notify only on a real change, and list changes are reported as a property change of the
 * list's owner.
 */
using System.ComponentModel;
using System.Xml.Serialization;


using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace Talnonex.AccuMark.Data.Annotations
{
  public class Annotation : AccuMarkData
  {
    private string m_Comment1 = string.Empty;
    private string m_Comment2 = string.Empty;
    private AnnotationEntryCollection m_Entries;

    [XmlElement("Entry")]
    public AnnotationEntryCollection Entries
    {
      get
      {
        if (m_Entries == null)
        {
          m_Entries = new AnnotationEntryCollection();
          // Hooked once at creation, so additions or removals in Entries surface on the annotation
          // as an "Entries" change.
          m_Entries.ListChanged += new ListChangedEventHandler(EntriesChanged);
        }

        return m_Entries;
      }
    }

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

    private void EntriesChanged(object sender, ListChangedEventArgs e)
    {
      NotifyPropertyChanged("Entries");
    }
  }

  public class AnnotationEntry : PropertyChangedNotifier
  {
    /// <summary>
    /// Unlike the comments, this has no initializer, so Category is null until set, and
    /// XmlSerializer then writes no Category attribute.
    /// </summary>
    private string m_Category;
    private AnnotationOrderCollection m_Orders;

    [XmlAttribute]
    public string Category
    {
      get
      {
        return m_Category;
      }
      set
      {
        if (PropertyChangedNotifier.AreStringsDifferent(value, m_Category))
        {
          m_Category = value;
          NotifyPropertyChanged("Category");
        }
      }
    }

    /// <summary>
    /// Each XmlElement pairs an element name with a type. On write, the serializer picks the name
    /// from each item's runtime type, and on read it builds that type. A new AnnotationOrder
    /// subclass must be listed here as well, or serializing a list that holds one fails.
    /// </summary>
    [XmlElement("Order", typeof(AnnotationOrder))]
    [XmlElement("OrderFixed", typeof(AnnotationOrderFixed))]
    [XmlElement("OrderVariable", typeof(AnnotationOrderVariable))]
    [XmlElement("OrderSymbol", typeof(AnnotationOrderSymbol))]
    public AnnotationOrderCollection Orders
    {
      get
      {
        if (m_Orders == null)
        {
          m_Orders = new AnnotationOrderCollection();
          m_Orders.ListChanged += new ListChangedEventHandler(OrdersChanged);
        }

        return m_Orders;
      }
    }

    /// <summary>
    /// Reports any change in the order list as an "Orders" change on the entry.
    /// </summary>
    private void OrdersChanged(object sender, ListChangedEventArgs e)
    {
      NotifyPropertyChanged("Orders");
    }
  }

  public class AnnotationEntryCollection : BindingList<AnnotationEntry>
  {
  }

  /// <summary>
  /// Fixed-position order whose Start and End are bytes, so each is limited to 0–255.
  /// </summary>
  public class AnnotationOrderFixed : AnnotationOrder
  {
    private byte m_Start;
    private byte m_End;

    [XmlAttribute]
    public byte Start
    {
      get
      {
        return m_Start;
      }
      set
      {
        if (value != m_Start)
        {
          m_Start = value;
          NotifyPropertyChanged("Start");
        }
      }
    }

    [XmlAttribute]
    public byte End
    {
      get
      {
        return m_End;
      }
      set
      {
        if (value != m_End)
        {
          m_End = value;
          NotifyPropertyChanged("End");
        }
      }
    }
  }

  /// <summary>
  /// Base order type that is written as a plain "Order" element. The subclasses add their own
  /// fields on top of Format.
  /// </summary>
  public class AnnotationOrder : PropertyChangedNotifier
  {
    private AnnotationOrderFormat m_Format;

    [XmlAttribute]
    public AnnotationOrderFormat Format
    {
      get
      {
        return m_Format;
      }
      set
      {
        if (value != m_Format)
        {
          m_Format = value;
          NotifyPropertyChanged("Format");
        }
      }
    }
  }

  public class AnnotationOrderCollection : BindingList<AnnotationOrder>
  {
  }

  /// <summary>
  /// Symbol order that carries a symbol number and a height, each held in a byte.
  /// </summary>
  public class AnnotationOrderSymbol : AnnotationOrder
  {
    private byte m_Number;
    private byte m_Height;

    [XmlAttribute]
    public byte Number
    {
      get
      {
        return m_Number;
      }
      set
      {
        if (value != m_Number)
        {
          m_Number = value;
          NotifyPropertyChanged("Number");
        }
      }
    }

    [XmlAttribute]
    public byte Height
    {
      get
      {
        return m_Height;
      }
      set
      {
        if (value != m_Height)
        {
          m_Height = value;
          NotifyPropertyChanged("Height");
        }
      }
    }
  }

  public class AnnotationOrderVariable : AnnotationOrder
  {
    private string m_Text = string.Empty;

    /// <summary>
    /// Text is written as a child element, not as an attribute like the other order fields.
    /// </summary>
    [XmlElement]
    public string Text
    {
      get
      {
        return m_Text;
      }
      set
      {
        if (PropertyChangedNotifier.AreStringsDifferent(value, m_Text))
        {
          m_Text = value;
          NotifyPropertyChanged("Text");
        }
      }
    }
  }
}
