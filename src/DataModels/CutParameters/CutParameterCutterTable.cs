/*
 * Describes the cutter table's type, bite length, width, length and X/Y scale factors, each
 * defaulting to zero.
 */
namespace Talnonex.AccuMark.DataModels.CutParameters
{
    public class CutParameterCutterTable
    {
        public CutParameterCutterType Type { get; set; }

        public double BiteLength { get; set; }

        public double Width { get; set; }

        public double Length { get; set; }

        public double ScaleX { get; set; }

        public double ScaleY { get; set; }
    }
}
