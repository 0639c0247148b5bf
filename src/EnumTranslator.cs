/*
 * Turns enum types from across the AccuMark data namespaces into dictionaries mapping each member
 * to a display string read from the EnumLocalizations resources. Every public getter is a one-line
 * call to GetGenericNameValuePairs with its enum type. That method builds the dictionary once per
 * type and stores it in a static cache, so later calls for the same type return the same instance.
 * Resource keys are the enum's simple type name followed by the member name, and members without a
 * resource get a placeholder text instead.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Talnonex.AccuMark.Data;
using Talnonex.AccuMark.Data.Alterations;
using Talnonex.AccuMark.Data.Annotations;
using Talnonex.AccuMark.Data.BlockBuffers;
using Talnonex.AccuMark.Data.CutterEnvironments;
using Talnonex.AccuMark.Data.Gradings;
using Talnonex.AccuMark.Data.LayLimits;
using Talnonex.AccuMark.Data.LayRuleSearches;
using Talnonex.AccuMark.Data.MarkerPlotEnvironments;
using Talnonex.AccuMark.Data.Markers;
using Talnonex.AccuMark.Data.Matchings;
using Talnonex.AccuMark.Data.Models;
using Talnonex.AccuMark.Data.NotchEnvironments;
using Talnonex.AccuMark.Data.Orders;
using Talnonex.AccuMark.Data.Pieces;
using Talnonex.AccuMark.Data.PiecePlotEnvironments;
using Talnonex.AccuMark.Data.Plots;
using Talnonex.AccuMark.Data.UserEnvironments;

namespace Talnonex.AccuMark
{
	/// <summary>
	/// This class provides translations for enums that are translated to a more user friendly string.
	/// You need to add your enum names to the EnumLocalizations.resx with appropriately translated strings.
	/// 
	/// </summary>
	public static class EnumTranslator
	{
		/// <summary>
		/// Maps each enum Type to its boxed Dictionary&lt;T, String&gt;; entries are added on first
		/// request and never removed, and GetGenericNameValuePairs casts them back using the same
		/// T.
		/// </summary>
		static IDictionary<Type, Object> translatedEnums =  new Dictionary<Type, Object>();

		/// <summary>
		/// Like every getter below, hands out the cached dictionary itself, so a caller that adds
		/// or removes entries changes what all later callers for the same enum type receive.
		/// </summary>
		public static Dictionary<AccuMarkDataType,String> GetAccuMarkDataTypes()
		{
			return GetGenericNameValuePairs<AccuMarkDataType>();
		}

		public static Dictionary<Notation,String> GetNotations()
		{
			return GetGenericNameValuePairs<Notation>();
		}

		public static Dictionary<OnOff,String> GetOnOff()
		{
			return GetGenericNameValuePairs<OnOff>();
		}

		public static Dictionary<LayRuleType,String> GetLayRuleTypes()
		{
			return GetGenericNameValuePairs<LayRuleType>();
		}

		public static Dictionary<MarkerMethodType,String> GetMarkerMethodTypes()
		{
			return GetGenericNameValuePairs<MarkerMethodType>();
		}

		public static Dictionary<PlotQueueType,String> GetPlotQueueTypes()
		{
			return GetGenericNameValuePairs<PlotQueueType>();
		}

		#region Alterations
		public static Dictionary<AlterationPieceUsage,String> GetAlterationPieceUsage()
		{
			return GetGenericNameValuePairs<AlterationPieceUsage>();
		}

		public static Dictionary<AlterationType,String> GetAlterationTypes()
		{
			return GetGenericNameValuePairs<AlterationType>();
		}
		#endregion

		#region Annotations
		public static Dictionary<AnnotationOrderFormat,String> GetAnnotationOrderFormats()
		{
			return GetGenericNameValuePairs<AnnotationOrderFormat>();
		}
		#endregion

		#region BlockBuffers
		public static Dictionary<BlockBufferRuleType,String> GetBlockBufferRuleTypes()
		{
			return GetGenericNameValuePairs<BlockBufferRuleType>();
		}

		public static Dictionary<BlockBufferUnits,String> GetBlockBufferUnits()
		{
			return GetGenericNameValuePairs<BlockBufferUnits>();
		}
		#endregion

		#region CutterEnvironments
		public static Dictionary<CutterEnvironmentBundleType,String> GetCutterEnvironmentBundleTypes()
		{
			return GetGenericNameValuePairs<CutterEnvironmentBundleType>();
		}

		public static Dictionary<CutterEnvironmentCutterType,String> GetCutterEnvironmentCutterTypes()
		{
			return GetGenericNameValuePairs<CutterEnvironmentCutterType>();
		}

		public static Dictionary<CutterEnvironmentInternal,String> GetCutterEnvironmentInternals()
		{
			return GetGenericNameValuePairs<CutterEnvironmentInternal>();
		}

		public static Dictionary<CutterEnvironmentTool,String> GetCutterEnvironmentTools()
		{
			return GetGenericNameValuePairs<CutterEnvironmentTool>();
		}
		#endregion

		#region Gradings
		public static Dictionary<GradingBreakFlag,String> GetGradingBreakFlags()
		{
			return GetGenericNameValuePairs<GradingBreakFlag>();
		}

		public static Dictionary<GradingRulePointGrading,String> GetGradingRulePointGradings()
		{
			return GetGenericNameValuePairs<GradingRulePointGrading>();
		}

		public static Dictionary<GradingRulePointSegmentBlockBuffer,String> GetGradingRulePointSegmentBlockBuffers()
		{
			return GetGenericNameValuePairs<GradingRulePointSegmentBlockBuffer>();
		}

		public static Dictionary<GradingRulePointSmoothing,String> GetGradingRulePointSmoothings()
		{
			return GetGenericNameValuePairs<GradingRulePointSmoothing>();
		}
		#endregion

		#region LayLimits

		/// <summary>
		/// Keys for these entries start with LayLimitFlipCode, while GetMarkerFlipCodes reads keys
		/// starting with FlipCode; the two enum types are cached separately.
		/// </summary>
		public static Dictionary<LayLimitFlipCode,String> GetLayLimitFlipCodes()
		{
			return GetGenericNameValuePairs<LayLimitFlipCode>();
		}

		public static Dictionary<LayLimitBundling, string> GetLayLimitBundlings()
        {
			return GetGenericNameValuePairs<LayLimitBundling>();
        }

		public static Dictionary<LayLimitFabricSpread, string> GetLayLimitFabricSpreads()
		{
			return GetGenericNameValuePairs<LayLimitFabricSpread>();
		}

		public static Dictionary<LayLimitUnits, string> GetLayLimitUnits()
		{
			return GetGenericNameValuePairs<LayLimitUnits>();
		}
		#endregion

		#region LayRuleSearches
		public static Dictionary<LayRuleSearchAcceptableUtilization,String> GetLayRuleSearchAcceptableUtilizations()
		{
			return GetGenericNameValuePairs<LayRuleSearchAcceptableUtilization>();
		}

		public static Dictionary<LayRuleSearchAreaSign,String> GetLayRuleSearchAreaSigns()
		{
			return GetGenericNameValuePairs<LayRuleSearchAreaSign>();
		}
		#endregion

		#region Marker Plot Environment
		public static Dictionary<MarkerPlotEnvironmentBundleCodes,String> GetMarkerPlotEnvironmentBundleCodes()
		{
			return GetGenericNameValuePairs<MarkerPlotEnvironmentBundleCodes>();
		}

		public static Dictionary<MarkerPlotEnvironmentMarkerBorder,String> GetMarkerPlotEnvironmentMarkerBorder()
		{
			return GetGenericNameValuePairs<MarkerPlotEnvironmentMarkerBorder>();
		}

		public static Dictionary<MarkerPlotEnvironmentMarkerLocation, string> GetMarkerPlotEnvironmentMarkerLocation()
		{
			return GetGenericNameValuePairs<MarkerPlotEnvironmentMarkerLocation>();
		}

		public static Dictionary<MarkerPlotEnvironmentMatching, string> GetMarkerPlotEnvironmentMatching()
		{
			return GetGenericNameValuePairs<MarkerPlotEnvironmentMatching>();
		}

		public static Dictionary<MarkerPlotEnvironmentPieceLocation,String> GetMarkerPlotEnvironmentPieceLocation()
		{
			return GetGenericNameValuePairs<MarkerPlotEnvironmentPieceLocation>();
		}

		public static Dictionary<MarkerPlotEnvironmentPieces,String> GetMarkerPlotEnvironmentPieces()
		{
			return GetGenericNameValuePairs<MarkerPlotEnvironmentPieces>();
		}

		public static Dictionary<MarkerPlotEnvironmentSpliceLocation,String> GetMarkerPlotEnvironmentSpliceLocations()
		{
			return GetGenericNameValuePairs<MarkerPlotEnvironmentSpliceLocation>();
		}

		public static Dictionary<MarkerPlotEnvironmentTool,String> GetMarkerPlotEnvironmentTools()
		{
			return GetGenericNameValuePairs<MarkerPlotEnvironmentTool>();
		}
		#endregion

		#region Markers
		/// <summary>
		/// Resource keys begin with the type name CartoonFlagExtendedTypes; the Marker part of this
		/// method's name is not used in the lookup.
		/// </summary>
		public static Dictionary<CartoonFlagExtendedTypes,String> GetMarkerCartoonFlagExtendedTypes()
		{
			return GetGenericNameValuePairs<CartoonFlagExtendedTypes>();
		}

		public static Dictionary<CartoonFlagTypes,String> GetMarkerCartoonFlagTypes()
		{
			return GetGenericNameValuePairs<CartoonFlagTypes>();
		}

		public static Dictionary<DynamicAlterationRuleDirection,String> GetMarkerDynamicAlterationRuleDirections()
		{
			return GetGenericNameValuePairs<DynamicAlterationRuleDirection>();
		}

		public static Dictionary<DynamicAlterationRuleType,String> GetMarkerDynamicAlterationRuleTypes()
		{
			return GetGenericNameValuePairs<DynamicAlterationRuleType>();
		}

		public static Dictionary<FlipCode,String> GetMarkerFlipCodes()
		{
			return GetGenericNameValuePairs<FlipCode>();
		}

		public static Dictionary<MarkerStatus,String> GetMarkerStatus()
		{
			return GetGenericNameValuePairs<MarkerStatus>();
		}

		public static Dictionary<OrderLoadFlagTypes, string> GetMarkerOrderLoadFlagTypes()
		{
			return GetGenericNameValuePairs<OrderLoadFlagTypes>();
		}

		/// <summary>
		/// Keys for this getter start with TypePiecingType, the enum's own name.
		/// </summary>
		public static Dictionary<TypePiecingType,String> GetMarkerTypePiercingTypes()
		{
			return GetGenericNameValuePairs<TypePiecingType>();
		}
		#endregion

		#region Matchings
		public static Dictionary<MatchingRuleMatchType,String> GetMatchingRuleMatchTypes()
		{
			return GetGenericNameValuePairs<MatchingRuleMatchType>();
		}

		public static Dictionary<MatchingRuleTargetType,String> GetMatchingRuleTargetTypes()
		{
			return GetGenericNameValuePairs<MatchingRuleTargetType>();
		}

		public static Dictionary<MatchingRuleUnitType,String> GetMatchingRuleUnitTypes()
		{
			return GetGenericNameValuePairs<MatchingRuleUnitType>();
		}

		public static Dictionary<PieceToFabricMatchingLocation,String> GetPieceToFabricMatchingLocationTypes()
		{
			return GetGenericNameValuePairs<PieceToFabricMatchingLocation>();
		}
		#endregion

		#region Models
		public static Dictionary<ModelEntryCondition,String> GetModelEntryConditions()
        {
			return GetGenericNameValuePairs<ModelEntryCondition>();
		}

		public static Dictionary<ModelEntryHalfPiece,String> GetModelEntryHalfPieces()
        {
			return GetGenericNameValuePairs<ModelEntryHalfPiece>();
		}

		public static Dictionary<ModelEntryOperation,String> GetModelEntryOperations()
        {
			return GetGenericNameValuePairs<ModelEntryOperation>();
		}

		public static Dictionary<ModelPieceType,String> GetModelPieceTypes()
        {
			return GetGenericNameValuePairs<ModelPieceType>();
		}

		public static Dictionary<ModelShrinkStretchMeasure,String> GetModelShrinkStretchMeasures()
        {
			return GetGenericNameValuePairs<ModelShrinkStretchMeasure>();
		}
		#endregion

		#region NotchEnvironments
		/// <summary>
		/// Keys are NotchShape followed by the member name, e.g. a member Foo is looked up as
		/// NotchShapeFoo.
		/// </summary>
		public static Dictionary<NotchShape,String> GetNotchEnvironmentNotchShapes()
		{
			return GetGenericNameValuePairs<NotchShape>();
		}
		#endregion

		#region Orders
		public static Dictionary<EntryDirection,String> GetOrderEntryDirections()
		{
			return GetGenericNameValuePairs<EntryDirection>();
		}

		public static Dictionary<ShrinkStretchUsageType, string> GetOrderShrinkStretchUsageTypes()
		{
			return GetGenericNameValuePairs<ShrinkStretchUsageType>();
		}

		public static Dictionary<MasterType,String> GetOrderMasterTypes()
		{
			return GetGenericNameValuePairs<MasterType>();
		}
		#endregion

		#region PiecePlotEnvironments
		public static Dictionary<PiecePlotEnvironmentPieceAnnotation,String> GetPiecePlotEnvironmentPieceAnnotations()
		{
			return GetGenericNameValuePairs<PiecePlotEnvironmentPieceAnnotation>();
		}

		public static Dictionary<PiecePlotEnvironmentPlotSizes,String> GetPiecePlotEnvironmentPlotSizes()
		{
			return GetGenericNameValuePairs<PiecePlotEnvironmentPlotSizes>();
		}

		public static Dictionary<PiecePlotEnvironmentTitleBlockLocation,String> GetPiecePlotEnvironmentTitleBlockLocations()
		{
			return GetGenericNameValuePairs<PiecePlotEnvironmentTitleBlockLocation>();
		}

		public static Dictionary<PiecePlotEnvironmentTool,String> GetPiecePlotEnvironmentTools()
		{
			return GetGenericNameValuePairs<PiecePlotEnvironmentTool>();
		}
		#endregion 

		#region Pieces
		public static Dictionary<PieceType,String> GetPieceTypes()
		{
			return GetGenericNameValuePairs<PieceType>();
		}
		#endregion

		#region Plots
		/// <summary>
		/// Only named members become entries; any value that is not a single named member, such as
		/// a bitwise combination, has no key in the result.
		/// </summary>
		public static Dictionary<PlotAnnotationFlagTypes,String> GetPlotAnnotationFlagTypes()
		{
			return GetGenericNameValuePairs<PlotAnnotationFlagTypes>();
		}

		public static Dictionary<PlotPointFlagTypes,String> GetPlotPointFlagTypes()
		{
			return GetGenericNameValuePairs<PlotPointFlagTypes>();
		}

		public static Dictionary<PlotSegmentFlagTypes,String> GetPlotSegmentFlagTypes()
		{
			return GetGenericNameValuePairs<PlotSegmentFlagTypes>();
		}
		#endregion

		#region UserEnvironments
		
		public static Dictionary<UserEnvironmentAlteration,String> GetUserEnvironmentAlterations()
		{
			return GetGenericNameValuePairs<UserEnvironmentAlteration>();
		}

		public static Dictionary<UserEnvironmentBundle,String> GetUserEnvironmentBundles()
		{
			return GetGenericNameValuePairs<UserEnvironmentBundle>();
		}

		public static Dictionary<UserEnvironmentGradeMethod,String> GetUserEnvironmentGradeMethods()
		{
			return GetGenericNameValuePairs<UserEnvironmentGradeMethod>();
		}

		public static Dictionary<UserEnvironmentLayRule,String> GetUserEnvironmentLayRules()
		{
			return GetGenericNameValuePairs<UserEnvironmentLayRule>();
		}

		public static Dictionary<UserEnvironmentOverwrite,String> GetUserEnvironmentOverwrites()
		{
			// This getter and a direct call to GetGenericNameValuePairs for the same enum share
			// one cache entry, since the cache is keyed by type and not by method.
			return GetGenericNameValuePairs<UserEnvironmentOverwrite>();
		}
		#endregion

		/// <summary>
		/// T must be an enum type: Enum.GetNames throws ArgumentException otherwise, and with no
		/// generic constraint this only shows at run time. Returns the cached dictionary for T if
		/// one exists; otherwise builds, caches and returns a new one.
		/// </summary>
		public static Dictionary<T,String> GetGenericNameValuePairs<T>()
		{
			if (translatedEnums.ContainsKey(typeof(T)))
			{  
				// The cast succeeds because the entry under typeof(T) was stored as a
				// Dictionary<T, String> built for that same T.
				return ( Dictionary<T,String>)translatedEnums[typeof(T)];
			}

			var enums = new Dictionary<T, String>();
			// Names come back sorted by their underlying values, so entries are added in that
			// order.
			string[] names = Enum.GetNames(typeof(T));

			foreach (var name in names)
			{
				// Builds the key from the full type name plus the member name, then keeps only
				// what follows the last dot. Example: type Ns.Sub.Kind and member Foo give
				// Ns.Sub.KindFoo, cut to KindFoo. For a nested type ToString joins with '+', so
				// the outer type name stays in the key, as in Outer+InnerFoo.
				var enumName = typeof(T).ToString() + name;
				enumName = enumName.Substring(enumName.LastIndexOf('.') + 1);



				// Enum.Parse maps the name back to its value; ResourceManager.GetString looks the
				// key up for the current UI culture and returns null when no resource holds it.
				var e = new KeyValuePair<T, String>((T) Enum.Parse(typeof(T), name),
	                                                 (String)(EnumLocalizations.ResourceManager.GetString(enumName)));

				// An empty string counts as missing as well, so both cases show the placeholder,
				// e.g. KindFoo needs to be added to EnumLocalizations.resx.
				if ( String.IsNullOrEmpty(e.Value))
				{
					e = new KeyValuePair<T, String>((T) Enum.Parse(typeof(T), name), typeof(T).Name + name + " needs to be added to EnumLocalizations.resx");
				}
				// Add throws ArgumentException if two member names share one underlying value,
				// because Enum.Parse returns the same key for both; nothing is cached then, so the
				// next call builds again and throws again.
				enums.Add(e.Key, e.Value);		                                                	                                                
			}
			// Caching happens after all resource lookups, so strings resolved with the UI culture
			// of the first call are returned unchanged to later calls, even after the culture
			// changes.
			translatedEnums.Add(typeof(T), enums);
			return enums;
		}
	}
}
