namespace Talnonex.AccuMark.DataModels.Markers
{
    /// <summary>
    /// A bite is a start distance plus a length, and both are zero until set.
    /// </summary>
    public class MarkerBiteInfo
    {
        /// <summary>
        /// Both values start at zero, so a new bite covers no distance.
        /// </summary>
        public MarkerBiteInfo()
        {
            start = 0.0;
            length = 0.0;
        }

        /// <summary>
        /// The start distance of the bite.
        /// </summary>
        public double start { get; set; }

        /// <summary>
        /// The length of the bite.
        /// </summary>
        public double length { get; set; }
    }
}
