/*
 * Comparison conditions, implicitly numbered from 0; Unknown is the default.
 */
namespace Talnonex.AccuMark.Data.Models
{
    public enum ModelEntryCondition
    {
        Unknown,
        LessThan,
        EqualTo,
        GreaterThan,
    }
}
