using System.ComponentModel;

namespace Talnonex.AccuMark.Data.PiecePlotEnvironments
{
  /// <summary>
  /// A BindingList, so adds and removes raise ListChanged. The owning environment forwards these as
  /// LabelToolMaps.
  /// </summary>
  public class PiecePlotEnvironmentLabelToolMapCollection : BindingList<PiecePlotEnvironmentLabelToolMap>
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="PiecePlotEnvironmentLabelToolMapCollection"/> class.
    /// </summary>
    public PiecePlotEnvironmentLabelToolMapCollection ()
    {
      // Parameterless constructor for auto-generated code.
    }
  }
}
