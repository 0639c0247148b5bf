using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Talnonex.AccuMark.Data.PieceLists
{
  /// <summary>
  /// An XML-serialized list of pieces. Each setter raises a change notification only when the new
  /// value differs from the stored one.
  /// </summary>
  [XmlRoot]
  public class PieceList : AccuMarkData
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="PieceList"/> class.
    /// </summary>
    public PieceList ()
    {
      // Parameterless constructor for auto-generated code.
    }


    private String m_Comment1;
    /// <summary>
    /// Gets or sets the first comment.
    /// </summary>
    /// <value>
    /// The first comment.
    /// </value>
    [XmlAttribute]
    public String Comment1
    {
      get
      {
        return m_Comment1;
      }
      set
      {
        // Assigning the same text again raises no PropertyChanged.
        if (AreStringsDifferent(value, m_Comment1))
        {
          m_Comment1 = value;
          NotifyPropertyChanged("Comment1");
        }
      }
    }

    private String m_Comment2;
    /// <summary>
    /// Gets or sets the second comment.
    /// </summary>
    /// <value>
    /// The second comment.
    /// </value>
    [XmlAttribute]
    public String Comment2
    {
      get
      {
        return m_Comment2;
      }
      set
      {
        if (AreStringsDifferent(value, m_Comment2))
        {
          m_Comment2 = value;
          NotifyPropertyChanged("Comment2");
        }
      }
    }

    private BindingList<string> m_PieceNames;

    /// <summary>
    /// Gets the piece names.
    /// </summary>
    /// <value>
    /// The piece names.
    /// </value>
    [XmlElement ("PieceName")]
    public Collection<string> PieceNames
    {
      get
      {
        // There is no setter, so this list is created once on first read and its handler is
        // attached only here. XmlSerializer adds items through this getter into the same instance.
        if (null == m_PieceNames)
        {
          m_PieceNames = new BindingList<string>();
          m_PieceNames.ListChanged += new ListChangedEventHandler (PieceNamesListChanged);
        }
        return m_PieceNames;
      }
    }

    /// <summary>
    /// Any list change, such as an add, remove or reset, is reported as a change to PieceNames.
    /// </summary>
    void PieceNamesListChanged (object sender, ListChangedEventArgs e)
    {
      NotifyPropertyChanged ("PieceNames");
    }
  }
}
