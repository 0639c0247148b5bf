using System.ComponentModel;
using System.Xml.Serialization;
using Talnonex.AccuMark.Data;

namespace Talnonex.AccuMark.Data.Pieces
{
  /// <summary>
  /// The InternalDataType
  /// </summary>
  public class PieceInternal : PropertyChangedNotifier
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="PieceInternal"/> class.
    /// </summary>
    public PieceInternal ()
    {
      // Parameterless constructor for auto-generated code.
    }


    /// <summary>
    /// There is no setter. The list is created lazily so its ListChanged handler is attached
    /// exactly once, and XmlSerializer adds PiecePoint elements into this instance.
    /// </summary>
    private PiecePointCollection m_Points;

    /// <summary>
    /// Gets the points.
    /// </summary>
    /// <value>
    /// The points.
    /// </value>
    [XmlElement ("PiecePoint")]
    public PiecePointCollection Points
    {
      get
      {
        if (null == m_Points)
        {
          m_Points = new PiecePointCollection();
          m_Points.ListChanged += new ListChangedEventHandler (PointsListChanged);
        }
        return m_Points;
      }
    }

    private PieceInternalLineName m_LineName;

    /// <summary>
    /// Gets or sets the line name.
    /// </summary>
    /// <value>
    /// The line name.
    /// </value>
    [XmlElement]
    public PieceInternalLineName LineName
    {
      get
      {
        // Unlike Points, this is not created on read, so it stays null until assigned or
        // deserialized.
        return m_LineName;
      }
      set
      {
        // A swap moves the handler to the new object. Assigning null detaches the handler and
        // leaves the property null.
        if (value != m_LineName)
        {
          // The handler is detached before the replacement, so the old object stops raising
          // LineName changes here.
          if (null != m_LineName)
          {
            m_LineName.PropertyChanged -= LineNamePropertyChanged;
          }
          m_LineName = value;
          if (null != m_LineName)
          {
            m_LineName.PropertyChanged += LineNamePropertyChanged;
          }
          NotifyPropertyChanged ("LineName");
        }
      }
    }

    private PieceInternal1 m_Internal1;

    /// <summary>
    /// Gets or sets the internal1.
    /// </summary>
    /// <value>
    /// The internal1.
    /// </value>
    [XmlElement]
    public PieceInternal1 Internal1
    {
      // Like LineName, this may be null.
      get
      {
        return m_Internal1;
      }
      set
      {
        if (value != m_Internal1)
        {
          if (null != m_Internal1)
          {
            // The handler is unhooked first, so a replaced Internal1 no longer reports into this
            // piece.
            m_Internal1.PropertyChanged -= Internal1PropertyChanged;
          }
          m_Internal1 = value;
          if (null != m_Internal1)
          {
            m_Internal1.PropertyChanged += Internal1PropertyChanged;
          }
          NotifyPropertyChanged ("Internal1");
        }
      }
    }


    #region Event Handler Implementation

    /// <summary>
    /// Handles the ListChanged event of the Points control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.ComponentModel.ListChangedEventArgs"/> instance containing the event data.</param>
    void PointsListChanged (object sender, ListChangedEventArgs e)
    {
      // Any change to the point list, including adds and removes, surfaces as a Points change.
      NotifyPropertyChanged ("Points");
    }

    /// <summary>
    /// Handles the PropertyChanged event of the LineName control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.ComponentModel.PropertyChangedEventArgs"/> instance containing the event data.</param>
    void LineNamePropertyChanged (object sender, PropertyChangedEventArgs e)
    {
      // The inner property name is dropped, and the change surfaces as LineName.
      NotifyPropertyChanged ("LineName");
    }

    /// <summary>
    /// Handles the PropertyChanged event of the Internal1 control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.ComponentModel.PropertyChangedEventArgs"/> instance containing the event data.</param>
    void Internal1PropertyChanged (object sender, PropertyChangedEventArgs e)
    {
      // The inner property name is dropped, and the change surfaces as Internal1.
      NotifyPropertyChanged ("Internal1");
    }

    #endregion
  }

  /// <summary>
  /// A collection of PieceInternal items.
  /// </summary>
  public class PieceInternalCollection : BindingList<PieceInternal>
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="PieceInternalCollection"/> class.
    /// </summary>
    public PieceInternalCollection ()
    {
      // Parameterless constructor for auto-generated code.
    }
  }
}
