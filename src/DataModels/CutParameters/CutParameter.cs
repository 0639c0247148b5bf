/*
 * Groups cut settings into sub-objects and two ordered lists, all created by the constructor so a
 * new instance can be filled in without null checks.
 */
using System.Collections.Generic;

namespace Talnonex.AccuMark.DataModels.CutParameters
{
    public class CutParameter : TalnonexData
    {
        /// <summary>
        /// Chains to the other constructor, so both build the same set of sub-objects.
        /// </summary>
        public CutParameter()
            : this(Notation.Unspecified)
        {
        }

        public CutParameter(Notation notation)
        {
            BiteOptions = new CutParameterBiteOptions();
            Bundling = new CutParameterBundling();
            CutOptions = new CutParameterCutOptions();
            CutterTable = new CutParameterCutterTable();
            DrillSizeMaps = new List<CutParameterDrillSizeMap>();
            Labeler = new CutParameterLabeler();
            PiecePriorities = new List<CutParameterPiecePriority>();
            ToolMappings = new CutParameterToolMappings();
        }

        /// <summary>
        /// Neither constructor sets this, so it stays null until assigned.
        /// </summary>
        public string NotchParameterName { get; set; }

        public CutParameterCutterTable CutterTable { get; set; }

        public CutParameterLabeler Labeler { get; set; }

        public CutParameterBundling Bundling { get; set; }

        public CutParameterCutOptions CutOptions { get; set; }

        public CutParameterBiteOptions BiteOptions { get; set; }

        public CutParameterToolMappings ToolMappings { get; set; }

        /// <summary>
        /// Holds elements that carry an Id, each starting at -1.
        /// </summary>
        public List<CutParameterPiecePriority> PiecePriorities { get; set; }

        public List<CutParameterDrillSizeMap> DrillSizeMaps { get; set; }
    }
}
