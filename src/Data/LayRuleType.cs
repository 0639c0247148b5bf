/*
 * Lay rule kinds, implicitly numbered 0 to 4, with Search as the default.
 */
namespace Talnonex.AccuMark.Data
{
    public enum LayRuleType
    {
        Search,
        Force,
        CopyMarker,
        Slide,
        Category
    }
}
