/*
 * Holds block buffer rules: a BlockBuffer lists BlockBufferRule entries, each with a static and a
 * dynamic set of five amounts (left, top, right, bottom, segment), each amount a number paired
 * with its units. Constructors build every nested object, so a new rule already has ten zero
 * amounts to fill in.
 */
using System.Collections.Generic;
using Talnonex.AccuMark.Data.BlockBuffers;

namespace Talnonex.AccuMark.DataModels.BlockBuffers
{
    public class BlockBuffer : TalnonexData
    {
        #region Constructors
        public BlockBuffer() : this(Notation.Unspecified) { }

        public BlockBuffer(Notation notation)
        {
            Rules = new List<BlockBufferRule>();
        }

        #endregion
        #region Properties

        public List<BlockBufferRule> Rules { get; set; }
        #endregion
    }

    public class BlockBufferAmount
    {
        #region Constructors
        public BlockBufferAmount()
        {
        }
        #endregion
        #region Properties
        public double Amount { get; set; }
        public AmountUnits Units { get; set; }
        #endregion
        #region instance methods
        #endregion
    }

    public class BlockBufferRule : ITalnonexDataSparseElement
    {
        #region Constructors
        public BlockBufferRule()
        {
            // Static and Dynamic get separate BlockBufferValues objects, so changing one side's
            // amounts leaves the other unchanged.
            Static = new BlockBufferValues();
            Dynamic = new BlockBufferValues();
        }
        #endregion
        #region Properties
        /// <summary>
        /// Rules are keyed by RuleNumber rather than an Id and, unlike the ordered elements
        /// elsewhere, it starts at 0 because no constructor sets it.
        /// </summary>
        public int RuleNumber { get; set; }
        public BlockBufferRuleType RuleType { get; set; }
        public BlockBufferValues Static { get; set; }
        public BlockBufferValues Dynamic { get; set; }
        public string Comment { get; set; }
        #endregion
    }

    public class BlockBufferValues
    {
        #region Constructors
        public BlockBufferValues()
        {
            Left = new BlockBufferAmount();
            Top = new BlockBufferAmount();
            Right = new BlockBufferAmount();
            Bottom = new BlockBufferAmount();
            Segment = new BlockBufferAmount();
        }
        #endregion
        #region Properties
        public BlockBufferAmount Left { get; set; }
        public BlockBufferAmount Top { get; set; }
        public BlockBufferAmount Right { get; set; }
        public BlockBufferAmount Bottom { get; set; }
        public BlockBufferAmount Segment { get; set; }
        #endregion
    }
}
