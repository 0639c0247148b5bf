/*
 * Boolean options for one lay limit entry, covering major and one-way lay, 180, 90 and 45 degree
 * rotation, folding, optional placement, plot, cut, area inclusion, splicing, TiltInch and pair
 * orientation; every flag defaults to false.
 */
namespace Talnonex.AccuMark.DataModels.LayLimits
{
    public class LayLimitOptions
    {
        public bool Major { get; set; }

        public bool OneWay { get; set; }

        public bool Allow180Rotation { get; set; }

        public bool Allow90Rotation { get; set; }

        public bool Allow45Rotation { get; set; }

        public bool AllowFold { get; set; }

        public bool Optional { get; set; }

        public bool NoPlot { get; set; }

        public bool NoCut { get; set; }

        public bool NoIncludeArea { get; set; }

        public bool AllowInSplice { get; set; }

        public bool TiltInch { get; set; }

        public bool PairOrientation { get; set; }
    }
}
