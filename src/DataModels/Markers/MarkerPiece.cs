/*
 * Describes one piece in a marker: name and description, SPN index and model number, counts of
 * points, internals, notches and corners, area and perimeter length, base size and its ID kind,
 * shape and piece type.
 */
using Talnonex.AccuMark.DataModels.GradeTables;

namespace Talnonex.AccuMark.DataModels.Markers
{
    public class MarkerPiece
    {
        public MarkerPiece()
        {
            // Counts and measures start at zero, size IDs as numeric and the type as Regular;
            // Name, Description, BaseSize and Shape stay null until set.
            SpnIndex = 0;
            ModelNumber = 0;
            TotalNumberPoints = 0;
            NumberPerimeterPoints = 0;
            NumberInternals = 0;
            NumberNotches = 0;
            NumberCorners = 0;
            Area = 0;
            PerimeterLength = 0;
            SizeIdType = GradeTableSizeIdType.Numeric;
            PieceType = MarkerPieceType.Regular;
        }

        public string Name { get; set; }

        public string Description { get; set; }

        public int SpnIndex { get; set; }

        public int ModelNumber { get; set; }

        public int TotalNumberPoints { get; set; }

        public int NumberPerimeterPoints { get; set; }

        public int NumberInternals { get; set; }

        public int NumberNotches { get; set; }

        public int NumberCorners { get; set; }

        public double Area { get; set; }

        public double PerimeterLength { get; set; }

        public string BaseSize { get; set; }

        public GradeTableSizeIdType SizeIdType { get; set; }

        public MarkerShape Shape { get; set; }

        public MarkerPieceType PieceType { get; set; }
    }
}
