using System.Xml.Serialization;
using Talnonex.AccuMark.Data;

namespace Talnonex.AccuMark.Data.PiecePlotEnvironments
{
  /// <summary>
  /// One entry mapping a Label value to a Tool. It is serialized as a LabelToolMap element inside
  /// PiecePlotEnvironment.
  /// </summary>
  [XmlRoot ("LabelToolMap")]
  public class PiecePlotEnvironmentLabelToolMap : PropertyChangedNotifier
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="PiecePlotEnvironmentLabelToolMap"/> class.
    /// </summary>
    public PiecePlotEnvironmentLabelToolMap ()
    {
      // Parameterless constructor for auto-generated code.
    }


    private short m_Label;
    /// <summary>
    /// Gets or sets the label.
    /// </summary>
    /// <value>
    /// The label.
    /// </value>
    [XmlAttribute]
    public short Label
    {
      get
      {
        return m_Label;
      }
      set
      {
        // Notifies only on a real change, so reloading identical values stays silent.
        if (value != m_Label)
        {
          m_Label = value;
          NotifyPropertyChanged ("Label");
        }
      }
    }

    /// <summary>
    /// Defaults to Pen, the same default as PiecePlotEnvironment.PerimeterTool.
    /// </summary>
    private PiecePlotEnvironmentTool m_Tool = PiecePlotEnvironmentTool.Pen;
    /// <summary>
    /// Gets or sets the tool.
    /// </summary>
    /// <value>
    /// The tool.
    /// </value>
    [XmlAttribute]
    public PiecePlotEnvironmentTool Tool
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
          NotifyPropertyChanged ("Tool");
        }
      }
    }
  }
}
