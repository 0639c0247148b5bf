using System.Xml.Serialization;
using Talnonex.AccuMark.Data;

namespace Talnonex.AccuMark.Data.Pieces
{
  /// <summary>
  /// Declares no members of its own beyond the parameterless constructor.
  /// </summary>
  public class PieceInternalLineName : PropertyChangedNotifier
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="PieceInternalLineName"/> class.
    /// </summary>
    public PieceInternalLineName ()
    {
      // Parameterless constructor for auto-generated code.
    }
  }
}
