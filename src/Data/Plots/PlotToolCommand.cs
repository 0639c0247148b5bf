using System.Xml.Serialization;

namespace Talnonex.AccuMark.Data.Plots
{
  public class PlotToolCommand : PlotCommand
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="PlotToolCommand"/> class.
    /// </summary>
    public PlotToolCommand ()
    {
      // Parameterless constructor for auto-generated code.
    }


    /// <summary>
    /// XmlIgnore'd. Only subclass constructors set it, so a plain PlotToolCommand, even after
    /// deserialization, keeps ToolType's default value.
    /// </summary>
    private ToolType m_Tool;

    /// <summary>
    /// Gets the tool.
    /// </summary>
    /// <value>
    /// The tool.
    /// </value>
    [XmlIgnore]
    public ToolType Tool
    {
      get
      {
        return m_Tool;
      }
      set
      {
        if (value != m_Tool)
        {
          m_Tool = value;
          NotifyPropertyChanged("Tool");
        }
      }
    }
  }
}
