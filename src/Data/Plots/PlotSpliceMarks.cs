using System;
using System.Xml.Serialization;

namespace Talnonex.AccuMark.Data.Plots
{
  /// <summary>
  /// Splice-mark geometry whose flags are held to the unsigned 16-bit range. The points come from
  /// the base command and are written as PlotPoint elements.
  /// </summary>
  public class PlotSpliceMarks : PlotGeometryCommand
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="PlotSpliceMarks"/> class.
    /// </summary>
    public PlotSpliceMarks ()
    {
      // Parameterless constructor for auto-generated code.
    }


    private Int32 m_Flags;

    /// <summary>
    ///   Gets or Sets the flags
    /// </summary>
    /// <value>
    ///  The flags.
    /// </value>
    [XmlAttribute]
    public Int32 Flags
    {
      get
      {
        return m_Flags;
      }
      set
      {
        // The range is 0 to 65535, and anything outside it throws ArgumentException. Setting the
        // current value again raises no PropertyChanged.
        if (value < 0 || value > ushort.MaxValue)
        {
          throw new ArgumentException (Strings.substituteuint16);
        }
        if (value != m_Flags)
        {
          m_Flags = value;
          NotifyPropertyChanged("Flags");
        }
      }
    }

    [XmlElement ("PlotPoint", typeof (PlotPoint))]
    public override PlotPointCollection Points
    {
      get
      {
        return base.Points;
      }
    }
  }
}
