/*
 * Measurement units, with display text in Description attributes.
 */
using System.ComponentModel;

namespace Talnonex.AccuMark.Data
{
    public enum EnvironmentUnit
    {
        /// <summary>
        /// Undefined is -1, so an unset field defaults to Centimeter, not Undefined.
        /// </summary>
        [Description("unknown")]
        Undefined = -1,

        [Description("Metric [cm]")]
        Centimeter = 0,

        [Description("Imperial")]
        Inch = 1,

        [Description("Metric [mm]")]
        Millimeter = 2
    }
}
