namespace Talnonex.AccuMark.DataModels.Markers
{
    public class MarkerMatchOverride
    {
        /// <summary>
        /// Every id and code starts at 0, and offset_units starts at MATRUL_DISTANCE.
        /// </summary>
        public MarkerMatchOverride()
        {
            piece1_id = 0;
            child1_id = 0;
            piece2_id = 0;
            child2_id = 0;
            line_type = 0;
            line_number = 0;
            match_type = 0;
            left_to_left = 0;
            match_code = 0;
            offset = 0;
            offset_units = MarkerMatchRuleUnitsType.MATRUL_DISTANCE;
            fabricx = 0;
            fabricy = 0;
            piecex = 0;
            piecey = 0;
        }

        public int piece1_id { get; set; }     // piece id containing match point
        public int child1_id { get; set; }
        public int piece2_id { get; set; }
        public int child2_id { get; set; }

        public int line_type { get; set; }
        public int line_number { get; set; }   // piece match line OR internal label OR notch number

        public int match_type { get; set; }    // matched_piece, matched_internal, matched_notch
        public int left_to_left { get; set; } // 2-way match code ltol or rtor
        public int match_code { get; set; }   // MATCH_Y_3 match_type 2-way match type

        /// <summary>
        /// offset is a double whose unit is carried separately in offset_units.
        /// </summary>
        public double offset { get; set; }
        public MarkerMatchRuleUnitsType offset_units { get; set; }

        /// <summary>
        /// The four fabric and piece match codes are plain ints, so any value is stored without a
        /// range check.
        /// </summary>
        public int fabricx { get; set; }      // fabric match type for x
        public int fabricy { get; set; }      // fabric match type for y
        public int piecex { get; set; }       // piece match type for x
        public int piecey { get; set; }       // piece match type for y
    }
}
