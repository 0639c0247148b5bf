/*
 * Half-piece choices, implicitly numbered from 0; Unknown is the default.
 */
namespace Talnonex.AccuMark.Data.Models
{
    public enum ModelEntryHalfPiece
    {
        Unknown,
        None,
        Same,
        Any,
    }
}
