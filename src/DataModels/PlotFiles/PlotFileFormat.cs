/*
 * Plot file formats; only one member, zero, is defined.
 */
namespace Talnonex.AccuMark.DataModels.PlotFiles
{
    public enum PlotFileFormat
    {
        ClassicAccuMark = 0,
    }
}
