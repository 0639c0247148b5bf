/*
 * Describes one lay limit entry: its category and group, allowed options, flip code, block buffer
 * rule, tilt and weft skew amounts, units and comment.
 */
namespace Talnonex.AccuMark.DataModels.LayLimits
{
    public class LayLimitEntry : ITalnonexDataOrderedElement
    {
        public LayLimitEntry()
        {
            // Starts at -1 rather than 0, so a fresh entry differs from one explicitly given Id 0.
            Id = -1;
            Options = new LayLimitOptions();
        }

        public LayLimitCategoryGroup CategoryGroup;

        public int Id { get; set; }

        public string Category { get; set; }

        public int Group { get; set; }
        
        public LayLimitOptions Options { get; set; }

        public LayLimitFlipCode FlipCode { get; set; }

        public int BlockBufferRule { get; set; }

        public double ClockwiseTilt { get; set; }

        public double CounterclockwiseTilt { get; set; }

        public LayLimitUnits Units { get; set; }

        public string Comment { get; set; }

        public double WeftSkew { get; set; }
    }
}
