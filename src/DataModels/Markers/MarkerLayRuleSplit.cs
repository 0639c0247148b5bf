/*
 * Holds the two children of a lay rule split, each with its own flags, rotation, center point and
 * overrides. Both children start with zero flags and rotation, a separate (0, 0) center and
 * UnusedOverride.
 */
namespace Talnonex.AccuMark.DataModels.Markers
{
    public class MarkerLayRuleSplit
    {
        public MarkerLayRuleSplit()
        {
            Child0_Flags = 0;
            Child0_Rotation = 0;
            // Each child gets its own point, so moving one center leaves the other unchanged.
            Child0_Center = new MarkerXYPoint();
            Child0_Overrides = LayruleOverride.UnusedOverride;
            Child1_Flags = 0;
            Child1_Rotation = 0;
            Child1_Center = new MarkerXYPoint();
            Child1_Overrides = LayruleOverride.UnusedOverride;
        }

        public int Child0_Flags { get; set; }

        public double Child0_Rotation { get; set; }

        public MarkerXYPoint Child0_Center { get; set; }

        public LayruleOverride Child0_Overrides { get; set; }

        public int Child1_Flags { get; set; }

        public double Child1_Rotation { get; set; }

        public MarkerXYPoint Child1_Center { get; set; }

        public LayruleOverride Child1_Overrides { get; set; }
    }
}
