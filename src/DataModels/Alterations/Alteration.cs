/*
 * Holds alteration tables in memory as plain data: an Alteration owns a list of AlterationRule
 * objects, and each rule owns a list of AlterationRuleItem entries. The constructors only build
 * empty containers and set Id to -1, so all content comes from callers setting properties and
 * adding to the lists.
 */
using System;
using System.Collections.Generic;
using Talnonex.AccuMark.Data.Alterations;

namespace Talnonex.AccuMark.DataModels.Alterations
{
    public class Alteration : TalnonexData
    {
        #region Constructors
        /// <summary>
        /// Chains to the Notation overload with Notation.Unspecified, so both ways of building an
        /// Alteration end with the same empty Rules list.
        /// </summary>
        public Alteration() : this(Notation.Unspecified) { }

        public Alteration(Notation notation)
        {
            Rules = new List<AlterationRule>();
        }

        #endregion
        #region Properties

        public List<AlterationRule> Rules { get; set; }        
        #endregion
    }

    public class AlterationRule : ITalnonexDataOrderedElement
    {
        #region Constructors
        public AlterationRule()
        {
            // Id starts at -1 rather than the default 0, which lets code tell a rule whose Id was
            // never assigned from one numbered 0.
            Id = -1;
            Items = new List<AlterationRuleItem>();
        }

        #endregion
        #region Properties
        public int Id { get; set; }
        public string Name { get; set; }
        public AlterationPieceUsage PieceUsage { get; set; }
        public List<AlterationRuleItem> Items { get; set; }
        public string Comment { get; set; }
        #endregion
    }

    public class AlterationRuleItem : ITalnonexDataOrderedElement
    {
        #region Constructors

        public AlterationRuleItem()
        {
            Id = -1;
        }

        #endregion
        #region Properties
        public int Id { get; set; }
        public AlterationType Type { get; set; }

        /// <summary>
        /// First interpolation point.
        /// </summary>
        public int FirstPoint { get; set; }

        /// <summary>
        /// Second interpolation point.
        /// </summary>
        public int SecondPoint { get; set; }

        public int FirstCartoonIndex { get; set; }
        public int SecondCartoonIndex { get; set; }
        public int SpnIndex { get; set; }
        public double XPercent { get; set; }
        public double YPercent { get; set; }
        public string Comment { get; set; }
        #endregion
    }
}
