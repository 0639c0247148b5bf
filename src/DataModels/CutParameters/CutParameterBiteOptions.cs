/*
 * Holds two numeric bite settings for cut parameters, both defaulting to zero.
 */
namespace Talnonex.AccuMark.DataModels.CutParameters
{
    public class CutParameterBiteOptions
    {
        public double Clip { get; set; }

        public double ParkHead { get; set; }
    }
}
