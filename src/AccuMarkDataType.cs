/*
 * Lists the kinds of data kept in a storage area, each with a fixed integer value; Invalid is 0
 * and so is the default of an unset field.
 */
using System;

namespace Talnonex.AccuMark
{
    /// <summary>
    /// The data types stored in a storage area.
    /// </summary>
    public enum AccuMarkDataType
    {
        Invalid = 0,
        Alteration = 1,
        Annotation = 2,
        BlockBuffer = 3,
        Cut = 4,
        RawPiece = 5,
        LayLimit = 6,
        LayRule = 7,
        Macro = 8,
        Marker = 9,
        MarkerExtension = 10,
        Matching = 11,
        Model = 12,
        Order = 13,
        CutterEnvironment = 14,
        LayRuleSearch = 15,
        MarkerPlotEnvironment = 16,
        NotchEnvironment = 17,
        PiecePlotEnvironment = 18,
        UserEnvironment = 19,
        Piece = 20,
        PieceList = 21,
        Plot = 22,
        Grading = 23,
        SizeCode = 24,
        Text = 25,
        /// <summary>
        /// ProductTable is declared out of numeric order, but the explicit values still cover 0
        /// through 31 with no gaps or repeats.
        /// </summary>
        ProductTable = 29,

        [Obsolete("This type no longer in use")]
        PlotEnvironment = 26,
        OrderNumber = 27,
        StorageArea = 28,
        FabricTable = 30,
        BatchImage = 31
    }
}
