/*
 * Defines the parts of a cut parameter set: ordered elements that carry an Id, plain value
 * holders, and tool mappings that keep a perimeter tool plus a list of internal tool maps.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace Talnonex.AccuMark.DataModels.CutParameters
{
    public class CutParameterDrillSizeMap : ITalnonexDataOrderedElement
    {
        #region Constructors
        public CutParameterDrillSizeMap()
        {
            // Id starts at -1 instead of 0, so an element whose Id was never assigned can be told
            // apart from one with Id 0.
            Id = -1;
        }

        #endregion
        #region Properties
        public int Id { get; set;}
        public int InternalId { get; set; }
        public double Diameter { get; set; }

        #endregion
    }

    public class CutParameterInternalToolMap : ITalnonexDataOrderedElement
    {
        #region Constructors
        public CutParameterInternalToolMap()
        {
            Id = -1;
        }

        #endregion
        #region Properties
        public int Id { get; set; }
        public string Label { get; set; }
        public ParameterTool Tool { get; set; }
        #endregion
    }

    /// <summary>
    /// Has no constructor, so Enable starts false and the sizes start at 0.
    /// </summary>
    public class CutParameterLabeler
    {
        #region Constructors
        #endregion
        #region Properties
        public bool Enable { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public double Margin { get; set; }
        #endregion
    }

    public class CutParameterPiecePriority : ITalnonexDataOrderedElement
    {
        #region Constructors
        public CutParameterPiecePriority()
        {
            Id = -1;
            // Starts with an empty category list rather than null.
            Categories = new List<String>();
        }

        #endregion
        #region Properties
        public int Id { get; set; }
        public List<String> Categories { get; set; }
        #endregion
    }

    public class CutParameterToolMappings
    {
        #region Constructors
        public CutParameterToolMappings()
        {
            // Internals starts empty; Perimeter keeps its type's default until set.
            Internals = new List<CutParameterInternalToolMap>();
        }
        #endregion
        #region Properties
        public ParameterTool Perimeter { get; set; }
        public List<CutParameterInternalToolMap> Internals { get; set; }
        #endregion
    }

    /// <summary>
    /// Has no constructor; Percentage starts at 0 and Type at its type's default.
    /// </summary>
    public class CutParameterVelocity
    {
        #region Constructors
        #endregion
        #region Properties
        public CutParameterSlowdown Type { get; set; }
        public double Percentage { get; set; }
        #endregion
    }
}
