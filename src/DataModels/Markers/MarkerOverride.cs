/*
 * Ties an override type to a cartoon index; both start at zero.
 */
namespace Talnonex.AccuMark.DataModels.Markers
{
    public class MarkerOverride
    {
        public MarkerOverride()
        {
            CartoonIndex = 0;
            Type = 0;
        }

        public int CartoonIndex { get; set; }

        public int Type { get; set; } // currently only MATCH_OVERRIDE
    }
}
