using Talnonex.AccuMark.Generics;

namespace Talnonex.AccuMark.Data.Pieces
{
  /// <summary>
  /// Adds no members to BoundedPointCollection&lt;double&gt;.
  /// </summary>
  public class PieceSegmentPointCollection : BoundedPointCollection<double>
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="PieceSegmentPointCollection"/> class.
    /// </summary>
    public PieceSegmentPointCollection ()
    {
    }
  }
}
