/*
 * Names the keyword tokens that can make up an order label; with no explicit values, each member
 * takes its position from 0, so MarkerName is 0 and PlacedPieceCount is 30.
 */
namespace Talnonex.AccuMark.Data.Annotations
{
    /// <summary>
    /// Enumeration of the Order Label Keyword Tokens.
    /// </summary>
    public enum AnnotationOrderFormat
    {
        MarkerName,
        MarkerDescription,
        OrderNumber,
        OrderDescription,
        ModelName,
        PlaidStripe,
        NewLine,
        ModelSizeQuantity,
        Length,
        MarkerUtilization,
        MarkerWidth,
        AddedPiecesBundles,
        Date,
        Symbol,
        Constant,
        PieceSize,
        Bundle,
        PieceName,
        PieceDescription,
        PieceCategory,
        SplitPiece,
        PenNumber,
        LeftRight,
        LineType0,
        LineType1,
        LineType2,
        LabelA,
        LabelB,
        PlacedArea,
        PlacedPerimeter,
        /// <summary>
        /// Inserting a token before this point would shift the value of every later member.
        /// </summary>
        PlacedPieceCount
    }
}
