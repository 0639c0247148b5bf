using System.ComponentModel;
using System.Xml.Serialization;

namespace Talnonex.AccuMark.Data.Plots
{
  public class PlotStrokes : PropertyChangedNotifier
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="PlotStrokes"/> class.
    /// </summary>
    public PlotStrokes ()
    {
      // Parameterless constructor for auto-generated code.
    }


    private PlotPointListCollection m_PointLists;

    /// <summary>
    /// Gets the point lists.
    /// </summary>
    /// <value>
    /// The point lists.
    /// </value>
    [XmlElement ("PointList")]
    public PlotPointListCollection PointLists
    {
      get
      {
        // The collection is created on first access, so PointLists is never null. The handler is
        // attached only here, once, so any later change in the lists is reported as a change of
        // PointLists.
        if (null == m_PointLists)
        {
          m_PointLists = new PlotPointListCollection();
          m_PointLists.ListChanged += new ListChangedEventHandler (PointListsListChanged);
        }
        return m_PointLists;
      }
    }

    /// <summary>
    /// Points the lists list changed.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="System.ComponentModel.ListChangedEventArgs"/> instance containing the event data.</param>
    void PointListsListChanged (object sender, ListChangedEventArgs e)
    {
      // Adds, removes and item changes in the lists all surface under the single property name
      // PointLists.
      NotifyPropertyChanged ("PointLists");
    }
  }
}
