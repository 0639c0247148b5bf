/*
 * Defines the batch-processing settings tree and its defaults. A BatchParameter builds one
 * BatchParameterOptions, one AutoMark options object and one AccuNest options object;
 * BatchParameterOptions in turn builds the marker overrides, plot options and cut options, and the
 * AccuNest options build their overrides, so a freshly constructed BatchParameter has no null
 * branches except ExtensionData. Every options class derives from ExtensibleObject and so carries
 * its own ExtensionDataStore slot, which starts null. Defaults come only from constructors, so
 * anything not set there starts at false, 0 or null.
 */
using System;
using System.Collections.Generic;
using Talnonex.AccuMark.Constants;
using Talnonex.AccuMark.DataModels.BatchParameters;

namespace Talnonex.AccuMark.DataModels.BatchParameters
{
    public class BatchParameter : TalnonexData, IExtensibleObject
    {
        #region Constructors
        public BatchParameter() : this(Notation.Unspecified) { }
        
        /// <summary>
        /// Version starts at 1 here, while BatchParameterAccuNestOptions.Version has no initializer
        /// and starts at 0, so the two version numbers are separate values.
        /// </summary>
        public BatchParameter(Notation notation)
        {
            Version = 1;
            BatchOptions = new BatchParameterOptions();
            AutoMarkOptions = new BatchParameterAutoMarkOptions();
            AccuNestOptions = new BatchParameterAccuNestOptions();
        }
        #endregion

        #region Properties
        public int Version { get; set; }
        public BatchParameterOptions BatchOptions { get; set; }
        public BatchParameterAutoMarkOptions AutoMarkOptions { get; set; }
        public BatchParameterAccuNestOptions AccuNestOptions { get; set; }
        /// <summary>
        /// Unlike the options children, this store is not created by the constructor and stays null
        /// until a caller assigns a new ExtensionDataStore.
        /// </summary>
        public ExtensionDataStore ExtensionData { get; set; }
        #endregion
    }

    public class BatchParameterAccuNestOptions : ExtensibleObject
    {
        #region Constructors

        /// <summary>
        /// Only Overrides is created here; every other AccuNest setting starts at false, 0 or the
        /// enum's zero value, including Version.
        /// </summary>
        public BatchParameterAccuNestOptions()
        {
            Overrides = new BatchParameterAccuNestOverrides();
        }
        #endregion
        #region Properties
        public int Version { get; set; }
        public bool Nest { get; set; }
        public bool Pack { get; set; }
        public double PackTime { get; set; }
        public int ExecuteAfter { get; set; }
        public BatchParameterAccuNestMode NestMode { get; set; }
        public double NestTime { get; set; }
        public BatchParameterAccuNestTimeUnits NestTimeUnits { get; set; }
        public double TargetUtilization { get; set; }
        public BatchParameterAccuNestPartialType PartialType { get; set; }
        public BatchParameterAccuNestRestartType RestartType { get; set; }
        public bool ReplaceOnlyIfBetter { get; set; }
        public bool Engine1 { get; set; }
        public bool UseOrderUtilization { get; set; }
        public bool AdaptiveNestTime { get; set; }
        public bool IgnorePiecesInMenu { get; set; }
        public bool SymmetricMatching { get; set; }
        public BatchParameterAccuNestOverrides Overrides { get; set; }
        #endregion
    }

    /// <summary>
    /// Used to store AccuNest options which have various overrides by ordersheet options.
    /// Used for both marker options and batch page options.
    /// </summary>
    public class BatchParameterAccuNestOverrides : ExtensibleObject
    {
        #region Constructors
        #endregion
        #region Properties
        /// <summary>
        /// Settings come in pairs, an Override flag beside the value of the same name (Rotation,
        /// Flip, CwTilt, CcwTilt); with no constructor body, all flags start false and all values
        /// 0.
        /// </summary>
        public bool OverrideRotation { get; set; }
        public int Rotation { get; set; }
        public bool OverrideFlip { get; set; }
        public bool Flip { get; set; }
        public bool OverrideCwTilt { get; set; }
        public double CwTilt { get; set; }
        public bool OverrideCcwTilt { get; set; }
        public double CcwTilt { get; set; }
        #endregion
    }

    public class BatchParameterAutoMarkOptions : ExtensibleObject
    {
        #region Constructors

        /// <summary>
        /// Make and initilize the options
        /// </summary>
        public BatchParameterAutoMarkOptions()
        {
            // Each default is assigned explicitly, so a new object holds Area, Apply and Restart
            // however those enums number their members; Effort starts at 10 and ReplaceIfBetter is
            // set to false, which matches the bool default.
            PlacementStrategy = BatchParameterAutoMarkPlacementStrategy.Area;
            PieceOptions = BatchParameterAutoMarkPieceOptions.Apply;
            PartialType = BatchParameterAutoMarkPartialType.Restart;
            Effort = 10;
            ReplaceIfBetter = false;
        }
        #endregion
        #region Properties
        public BatchParameterAutoMarkPlacementStrategy PlacementStrategy { get; set; }
        public BatchParameterAutoMarkPieceOptions PieceOptions { get; set; }
        public BatchParameterAutoMarkPartialType PartialType { get; set; }
        public int Effort { get; set; }
        public bool ReplaceIfBetter { get; set; }
        #endregion
    }

    /// <summary>
    /// The options for cutting marker(s).
    /// </summary>
    public class BatchParameterCutOptions : ExtensibleObject
    {
        #region Constructors
        /// <summary>
        /// Make the options and inintilize;
        /// </summary>
        public BatchParameterCutOptions()
        {
            // A new cut options object has cutting on, the cut table named P-CUTTER and an empty,
            // not null, export path; DeleteCutAfterExport is left false.
            Cut = true;
            CutTable = "P-CUTTER";
            ExportPath = string.Empty;
        }
        #endregion
        #region Properties
        public bool Cut { get; set; }
        public string CutTable { get; set; }
        public string ExportPath { get; set; }
        public bool DeleteCutAfterExport { get; set; }
        #endregion
    }

    public class BatchParameterMarkerOverrides : ExtensibleObject
    {
        #region Constructors

        public BatchParameterMarkerOverrides()
        {
        }
        #endregion
        #region Properties
        /// <summary>
        /// No constructor values are set, so Override starts false and FabricCost and FabricWeight
        /// start at 0.
        /// </summary>
        public bool Override { get; set;}
        public double FabricCost { get; set; }
        public double FabricWeight { get; set; }
        #endregion
    }

    public class BatchParameterOptions : ExtensibleObject
    {
        #region Constructors
        public BatchParameterOptions()
        {
            // Each child is a new object per instance, so two BatchParameterOptions never share
            // marker, plot or cut settings.
            MarkerOverrides = new BatchParameterMarkerOverrides();
            PlotOptions = new BatchParameterPlotOptions();
            CutOptions = new BatchParameterCutOptions();

            // initialze these to some default
            Printer = string.Empty;
            // Priority defaults to 4; VerifyMarkerBeforeOrderProcess, the approval flags,
            // GenerateReports and Print have no initializer and start false.
            Priority = 4;

            // set to none so existing orders won't be changed
            MarkingMethod = BatchParameterMarkingMethod.None;
        }
        #endregion
        #region Properties
        public BatchParameterMarkingMethod MarkingMethod { get; set; }
        public int Priority { get; set; }
        public bool VerifyMarkerBeforeOrderProcess { get; set; }
        public bool ManuallyApprove { get; set; }
        public bool FinishMarkersWithAccuNest { get; set; }
        public bool ManuallyApproveFinished { get; set; }
        public bool GenerateReports { get; set; }
        public bool Print { get; set; }
        public string Printer { get; set; }

        public BatchParameterMarkerOverrides MarkerOverrides { get; set; }
        public BatchParameterCutOptions CutOptions { get; set; }
        public BatchParameterPlotOptions PlotOptions { get; set; }
        #endregion
    }

    /// <summary>
    /// The options for plotting marker(s).
    /// </summary>
    public class BatchParameterPlotOptions : ExtensibleObject
    {
        #region Constructors
        /// <summary>
        /// Make the options and Initilizes them
        /// </summary>
        public BatchParameterPlotOptions()
        {
            // Plotting starts on, with one copy, a character size of 0.25 and the generic plot
            // type, and FileDirectory is empty rather than null. Each of the three extension
            // strings carries its own leading dot.
            Plot = true;
            MarkerPlotTable = "P-MARKER-PLOT";
            AnnotationTable = "A";
            CharacterSize = 0.25;
            Quantity = 1;
            QueueName = "FILE";
            Media = "Default";
            FileDirectory = string.Empty;
            PlotType = BatchParameterPlotType.Generic;
            GenericExtension = ".GEN";
            HpglExtension = ".PLT";
            DxfExtension = ".DXF";
        }
        #endregion
        #region Properties

        public bool Plot { get; set; }
        public bool SavePlotFile { get; set; }
        public bool DontSubmitToPlotter { get; set; }
        public bool DeleteMarkerAfterPlot { get; set; }
        public string MarkerPlotTable { get; set; }
        public string AnnotationTable { get; set; }
        public double CharacterSize { get; set; }
        public int Quantity { get; set; }
        public bool GroupPlots { get; set; }
        public double GroupSeparation { get; set; }
        public bool Stacking { get; set; }
        public double StackSeparation { get; set; }
        public string QueueName { get; set; }
        public string Media { get; set; }
        public string FileDirectory { get; set; }
        public BatchParameterPlotType PlotType { get; set; }
        public string GenericExtension { get; set; }
        public string HpglExtension { get; set; }
        public string DxfExtension{get;set;}

        #endregion
    }

    /// <summary>
    /// Any class that wants to be able to store arbitrary objects 
    /// for given string keys should use this type. The reason the value is a list
    /// is so that we can save and restore multiple data values for a given key.
    /// </summary>
    public class ExtensionDataStore
        : Dictionary<string, List<object>>
    {
        #region Constructors
        #endregion


    }

    /// <summary>
    /// Implementation for IExtensibleObject interface.
    /// </summary>
    public class ExtensibleObject : IExtensibleObject
    {
        /// <summary>
        /// No initializer, so the store is null until assigned; because ExtensionDataStore is a
        /// Dictionary&lt;string, List&lt;object&gt;&gt;, a caller must also create the List for a
        /// key before adding values, since reading a missing key through the indexer throws
        /// KeyNotFoundException. Keys use the default string comparer, so they are case-sensitive.
        /// </summary>
        public ExtensionDataStore ExtensionData { get; set; }
    }

}
