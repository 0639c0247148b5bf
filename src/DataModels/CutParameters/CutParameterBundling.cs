/*
 * Holds a bundling type plus a first-bundle string that starts empty, not null.
 */
namespace Talnonex.AccuMark.DataModels.CutParameters
{
    public class CutParameterBundling
    {
        public CutParameterBundling()
        {
            FirstBundle = string.Empty;
        }

        public CutParameterBundleType Type { get; set; }

        public string FirstBundle { get; set; }
    }
}
