using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Talnonex.AccuMark.DataModels.LayLimits;
using Talnonex.AccuMark.DataModels.NotchParameters;

namespace Talnonex.AccuMark.DataModels.Markers
{
    /// <summary>
    /// In-memory form of a marker, serialized to XML. The constructor creates every list and child
    /// object, so a new marker has empty lists rather than null ones.
    /// </summary>
    public class Marker : TalnonexData
    {
        /// <summary>
        /// Used by XmlSerializer. The notation only reaches the notch table.
        /// </summary>
        public Marker()
            : this(Notation.Unspecified)
        { }

        public Marker(Notation notation)
        {
            // Whatever is set here stays in place for any attribute or element the XML does not
            // carry. Status, Weight, Cost, Image, NumSizesAddSize, NumCartoonsAddSize and
            // NumberPlacedBundles are not set, so they keep their type defaults: zero, or null for
            // Image.
            Type = MarkerType.Marker;
            XMLID = 0;
            XMLID2 = 0;
            StripeOffset = new List<double>();
            StripeRepeat = new List<double>();
            PlaidOffset = new List<double>();
            PlaidRepeat = new List<double>();
            // The measured totals and counts start at zero. Nothing in this class recomputes them
            // from the pieces, so they hold whatever a caller last set.
            Width = 0.0;
            CurrentLength = 0.0;
            FiveStarMatching = false;
            TotalArea = 0.0;
            LaidArea = 0.0;
            TargetLength = 0.0;
            TargetEff = 0.0;
            Utilization = 0.0;
            TotalPerim = 0.0;
            LaidPerim = 0.0;
            NumLaid = 0;
            TotalNotches = 0;
            LaidNotches = 0;
            NumCorners = 0;
            LaidCorners = 0;
            PreviewUpdated = false;
            PieceVector = new List<MarkerPiece>();
            CartoonVector = new List<MarkerCartoonHeader>();
            SpnVector = new List<MarkerSpnEntry>();
            ModelNamesVector = new List<string>();
            BundleVector = new List<MarkerBundle>();
            AnnotationLibrary = new Annotations.Annotation();
            LayLimitEntryVector = new List<LayLimitEntry>();
            BlockBufferByCategoryVector = new List<MarkerBlockBuffer>();
            BlockBufferByPieceVector = new List<MarkerBlockBuffer>();
            DynamicAlterationEntryVector = new List<Alterations.AlterationRule>();
            ConstructVector = new List<MarkerConstruct>();
            NumNotches = 0;
            OverrideVector = new List<MarkerOverride>();
            MatchOverrideVector = new List<MarkerMatchOverride>();
            PointMapVector = new List<MarkerPointMapElement>();
            // A zero index together with an empty SpnVector refers to no entry. Nothing here keeps
            // the index within 0 to NumSpns - 1.
            MarkerSpnIndex = 0;
            PieceSplitVector = new List<MarkerPieceSplit>();
            FabricSpreadType = MarkerFabricSpreadType.SINGLE_PLY;
            SeamAllowance = 0.0;
            TotalNumberOfPoints = 0;
            MatchingRuleVector = new List<MarkerMatchingRule>();
            SegmentEntryVector = new List<MarkerSegmentEntry>();
            AddedCartoonHeaderVector = new List<MarkerCartoonHeader>();
            AddNumBundles = 0;
            CutdownInfoVector = new List<MarkerCutdownInfo>();
            GroupVector = new List<MarkerGroupHeader>();
            NumGroupPieces = 0;
            SpliceMarkVector = new List<MarkerSplice>();
            // All splice limits start at zero, and nothing enforces SpliceMin being at most
            // SpliceMaximum.
            SpliceMin = 0.0;
            SpliceMaximum = 0.0;
            SpliceMargin = 0.0;
            SpliceSeparation = 0.0;
            SpliceAnnotation = false;
            SpliceDisplay = MarkerSpliceDisplay.SPLICES_NONE;
            Flags = MarkerFlags.NoFlags;

            // Zero on both axes, paired with OrderShrinkStretch in ShrinkStretchFlag below.
            ShrinkStretch = new MarkerXYPoint();
            ShrinkStretch.X = 0.0;
            ShrinkStretch.Y = 0.0;
            VersionPlot = 2;
            VersionCut = 2;
            VersionEdit = 2;
            ShrinkStretchFlag = MarkerShrinkStretch.OrderShrinkStretch;
            Bundling = LayLimitBundling.AllBundleSameDirection;
            Names = new MarkerNames();
            // The notch table is the only member built from the notation argument.
            NotchTable = new NotchParameter(notation);
            FabricBackground = new MarkerFabricBackground();
            OrderModelVector = new List<Orders.OrderModel>();
            GroupCartoonHeaderVector = new List<MarkerCartoonHeader>();
            CartoonDataVector = new List<MarkerCartoonData>();
            PointIndexVector = new List<int>();
            DynamicAlterationAmountVector = new List<MarkerDynamicAlterationAmount>();
            MarkerBiteInfoVector = new List<MarkerBiteInfo>();
            CutSequenceVector = new List<MarkerCutSequence>();
            // Lay rule members are created empty, never null, like every list above.
            LayRuleInfoHeader = new MarkerLayRuleInfoHeader() { };
            LayRuleSplitVector = new List<MarkerLayRuleSplit>() { };
            LayRuleSpnIdVector = new List<string>() { };
            LayRuleSlideInfoVector = new List<MarkerLayRuleSlideInfo>() { };
            LayRuleSearchParam = new LayruleSearchParameters.LayruleSearchParameter() { };
        }

        /// <summary>
        /// The type of marker
        /// </summary>
        [XmlAttribute]
        public MarkerType Type { get; set; }

        /// <summary>
        /// The marker XMLID
        /// </summary>
        [XmlAttribute]
        public int XMLID { get; set; }

        /// <summary>
        /// The marker XMLID2
        /// </summary>
        [XmlAttribute]
        public int XMLID2 { get; set; }

        /// <summary>
        /// The marker status
        /// </summary>
        [XmlAttribute]
        public MarkerStatus Status { get; set; }

        /// <summary>
        /// the stripe offset
        /// </summary>
        [XmlAttribute]
        public List<double> StripeOffset { get; set; }

        /// <summary>
        /// the stripe repeat
        /// </summary>
        [XmlAttribute]
        public List<double> StripeRepeat { get; set; }

        /// <summary>
        /// The plaid offset
        /// </summary>
        [XmlAttribute]
        public List<double> PlaidOffset { get; set; }

        /// <summary>
        /// the plaid repeat
        /// </summary>
        [XmlAttribute]
        public List<double> PlaidRepeat { get; set; }

        /// <summary>
        /// The width of the marker
        /// </summary>
        [XmlAttribute]
        public double Width { get; set; }

        /// <summary>
        /// The current length of the marker
        /// </summary>
        [XmlAttribute]
        public double CurrentLength { get; set; }

        /// <summary>
        /// Is 5 star matching enabled?
        /// </summary>
        [XmlAttribute]
        public bool FiveStarMatching { get; set; }

        /// <summary>
        /// The total area of the pieces that are laid on the marker
        /// </summary>
        [XmlAttribute]
        public double TotalArea { get; set; }

        /// <summary>
        /// The total area the marker is laid
        /// /// </summary>
        [XmlAttribute]
        public double LaidArea { get; set; }

        /// <summary>
        /// The target length of the marker
        /// </summary>
        [XmlAttribute]
        public double TargetLength { get; set; }

        /// <summary>
        /// The target efficiency of the marker
        /// </summary>
        [XmlAttribute]
        public double TargetEff { get; set; }

        /// <summary>
        /// The utilization of the marker
        /// </summary>
        [XmlAttribute]
        public double Utilization { get; set; }

        /// <summary>
        /// The total perimeter of the pieces that are laid on the marker
        /// /// </summary>
        [XmlAttribute]
        public double TotalPerim { get; set; }

        /// <summary>
        /// The perimeter of the pieces that are laid on the marker
        /// /// </summary>
        [XmlAttribute]
        public double LaidPerim { get; set; }

        /// <summary>
        /// The number of laid pieces on the marker
        /// </summary>
        [XmlAttribute]
        public int NumLaid { get; set; }

        /// <summary>
        /// The total notches of the pieces that are laid on the marker
        /// </summary>
        [XmlAttribute]
        public int TotalNotches { get; set; }

        /// <summary>
        /// The laid notches of the pieces on the marker
        /// </summary>
        [XmlAttribute]
        public int LaidNotches { get; set; }

        /// <summary>
        /// The number of corners of the pieces on the marker
        /// </summary>
        [XmlAttribute]
        public int NumCorners { get; set; }

        /// <summary>
        /// The laid corners of the pieces on the marker
        /// </summary>
        [XmlAttribute]
        public int LaidCorners { get; set; }

        /// <summary>
        /// The pieces laid onto the marker
        /// </summary>
        [XmlElement]
        public List<MarkerPiece> PieceVector { get; set; }

        /// <summary>
        /// The number of pieces laid onto the marker
        /// </summary>
        [XmlIgnore]
        public int NumPieces
        {
            // This and the other counts below are read from their lists on every call and are
            // never written to XML. Each throws NullReferenceException if its list has been
            // replaced with null.
            get { return PieceVector.Count; }
        }

        /// <summary>
        /// The cartoons laid onto the marker
        /// </summary>
        [XmlElement]
        public List<MarkerCartoonHeader> CartoonVector { get; set; }

        /// <summary>
        /// The number of cartoons laid onto the marker
        /// </summary>
        [XmlIgnore]
        public int NumCartoons
        {
            // Counts CartoonVector only. AddedCartoonHeaderVector has its own count, and
            // GroupCartoonHeaderVector has none.
            get { return CartoonVector.Count; }
        }

        /// <summary>
        /// The list of spns laid onto the marker
        /// </summary>
        [XmlElement]
        public List<MarkerSpnEntry> SpnVector { get; set; }

        /// <summary>
        /// The number of spn entries laid onto the marker
        /// /// </summary>
        [XmlIgnore]
        public int NumSpns
        {
            get { return SpnVector.Count; }
        }

        /// <summary>
        /// The list of models used to create the marker
        /// </summary>
        [XmlElement]
        public List<string> ModelNamesVector { get; set; }

        /// <summary>
        /// The number of models used to create the marker
        /// </summary>
        [XmlIgnore]
        public int ModelCount
        {
            get { return ModelNamesVector.Count; }
        }

        /// <summary>
        /// The bundles on the marker
        /// </summary>
        [XmlElement]
        public List<MarkerBundle> BundleVector { get; set; }

        /// <summary>
        /// The number of bundles on the marker
        /// </summary>
        [XmlIgnore]
        public int NumBundles
        {
            // Derived from BundleVector. AddNumBundles and NumberPlacedBundles are separate stored
            // attributes, and nothing keeps them in step with this count.
            get { return BundleVector.Count; }
        }

        /// <summary>
        /// The list of annotations on the marker
        /// </summary>
        [XmlElement]
        public Annotations.Annotation AnnotationLibrary { get; set; }

        /// <summary>
        /// The list of lay limit entries on the marker
        /// </summary>
        [XmlElement]
        public List<LayLimitEntry> LayLimitEntryVector { get; set; }

        /// <summary>
        /// The number of LaylimitEntryVector Entries
        /// </summary>
        [XmlIgnore]
        public int NumLayLimits
        {
            get { return LayLimitEntryVector.Count; }
        }

        /// <summary>
        /// The block buffer by categories on the marker
        /// </summary>
        [XmlElement]
        public List<MarkerBlockBuffer> BlockBufferByCategoryVector { get; set; }

        /// <summary>
        /// The number of block buffer segments on the marker by category
        /// </summary>
        [XmlIgnore]
        public int NumBlockBuffsByCat
        {
            get { return BlockBufferByCategoryVector.Count; }
        }

        /// <summary>
        /// The block buffers by piece on the marker
        /// </summary>
        [XmlElement]
        public List<MarkerBlockBuffer> BlockBufferByPieceVector { get; set; }

        /// <summary>
        /// The number of block buffer segments on the marker by piece
        /// </summary>
        [XmlIgnore]
        public int NumBlockBuffsByPce
        {
            get { return BlockBufferByPieceVector.Count; }
        }

        /// <summary>
        /// With an unnamed XmlElement, each rule is written as a repeated element named after the
        /// property, with no wrapping element. The other list elements in this class behave the
        /// same way.
        /// </summary>
        [XmlElement]
        public List<Alterations.AlterationRule> DynamicAlterationEntryVector { get; set; }

        /// <summary>
        /// The number of dynamic alterations on the marker
        /// </summary>
        [XmlIgnore]
        public int NumDynamicAlts
        {
            // Counts DynamicAlterationEntryVector, not DynamicAlterationAmountVector, and nothing
            // keeps the two lists the same length.
            get { return DynamicAlterationEntryVector.Count; }
        }

        /// <summary>
        /// The flaws on the marker
        /// </summary>
        [XmlElement]
        public List<MarkerConstruct> ConstructVector { get; set; }

        /// <summary>
        /// The number of flaws present on the marker
        /// </summary>
        [XmlIgnore]
        public int NumFlaws
        {
            // Counts ConstructVector entries. NumNotches is a stored attribute and is not derived
            // from any list.
            get { return ConstructVector.Count; }
        }

        /// <summary>
        /// The number of notches on the marker
        /// </summary>
        [XmlAttribute]
        public int NumNotches { get; set; }

        /// <summary>
        /// The lay rule overrides on the marker
        /// </summary>
        [XmlElement]
        public List<MarkerOverride> OverrideVector { get; set; }

        /// <summary>
        /// The number of overrides on the marker
        /// </summary>
        [XmlIgnore]
        public int NumOverrides
        {
            get { return OverrideVector.Count; }
        }

        /// <summary>
        /// The matching overrides on the marker
        /// </summary>
        [XmlElement]
        public List<MarkerMatchOverride> MatchOverrideVector { get; set; }

        /// <summary>
        /// The number of matching overrides on the marker
        /// </summary>
        [XmlIgnore]
        public int NumMatchOverrides
        {
            get { return MatchOverrideVector.Count; }
        }

        /// <summary>
        /// The point map vector
        /// </summary>
        [XmlElement]
        public List<MarkerPointMapElement> PointMapVector { get; set; }

        /// <summary>
        /// The number of elements in the point map on the marker
        /// </summary>
        [XmlIgnore]
        public int NumPointMapElements
        {
            get { return PointMapVector.Count; }
        }

        /// <summary>
        /// The index to the spn vector
        /// </summary>
        [XmlAttribute]
        public int MarkerSpnIndex { get; set; }

        /// <summary>
        /// The piece splits on the marker
        /// </summary>
        [XmlElement]
        public List<MarkerPieceSplit> PieceSplitVector { get; set; }

        /// <summary>
        /// The number of piece splits on the marker
        /// </summary>
        [XmlIgnore]
        public int NumSplits
        {
            get { return PieceSplitVector.Count; }
        }

        /// <summary>
        /// The fabric spread type of the marker
        /// </summary>
        [XmlAttribute]
        public MarkerFabricSpreadType FabricSpreadType { get; set; }

        /// <summary>
        /// The seam allowance of the marker
        /// </summary>
        [XmlAttribute]
        public double SeamAllowance { get; set; }

        /// <summary>
        /// The total number of points on the marker
        /// </summary>
        [XmlAttribute]
        public int TotalNumberOfPoints { get; set; }

        /// <summary>
        /// The matching rules on the marker
        /// </summary>
        [XmlElement]
        public List<MarkerMatchingRule> MatchingRuleVector { get; set; }

        /// <summary>
        /// The number of matching rules on the marker
        /// </summary>
        [XmlIgnore]
        public int NumMatchingRules
        {
            get { return MatchingRuleVector.Count; }
        }

        /// <summary>
        /// The segment entries on the marker
        /// </summary>
        [XmlElement]
        public List<MarkerSegmentEntry> SegmentEntryVector { get; set; }

        /// <summary>
        /// The number of segments on the marker
        /// </summary>
        [XmlIgnore]
        public int NumSegments
        {
            get { return SegmentEntryVector.Count; }
        }

        /// <summary>
        /// The added cartoon headers on the marker
        /// </summary>
        [XmlElement]
        public List<MarkerCartoonHeader> AddedCartoonHeaderVector { get; set; }

        /// <summary>
        /// The number of added cartoons on the marker
        /// </summary>
        [XmlIgnore]
        public int AddNumCartoons
        {
            // Derived from AddedCartoonHeaderVector, whereas AddNumBundles is a stored value.
            get { return AddedCartoonHeaderVector.Count; }
        }

        /// <summary>
        /// Added bundles on the marker
        /// </summary>
        [XmlAttribute]
        public int AddNumBundles { get; set; }

        /// <summary>
        /// The cutdown information on the marker
        /// </summary>
        [XmlElement]
        public List<MarkerCutdownInfo> CutdownInfoVector { get; set; }

        /// <summary>
        /// The groups on the marker
        /// </summary>
        [XmlElement]
        public List<MarkerGroupHeader> GroupVector { get; set; }


        /// <summary>
        /// The number of groups on the marker
        /// </summary>
        [XmlIgnore]
        public int NumGroups
        {
            // Counts GroupVector headers. NumGroupPieces is stored separately and is not summed
            // from the groups.
            get { return GroupVector.Count; }

        }

        /// <summary>
        /// The number of pieces in the added pieces
        /// </summary>
        [XmlAttribute]
        public int NumGroupPieces { get; set; }

        /// <summary>
        /// the splice information on the marker
        /// </summary>
        [XmlElement]
        public List<MarkerSplice> SpliceMarkVector { get; set; }

        /// <summary>
        /// The splice minimum
        /// </summary>
        [XmlAttribute]
        public double SpliceMin { get; set; }

        /// <summary>
        /// The splice maximum
        /// </summary>
        [XmlAttribute]
        public double SpliceMaximum { get; set; }

        /// <summary>
        /// The splice margin
        /// </summary>
        [XmlAttribute]
        public double SpliceMargin { get; set; }

        /// <summary>
        /// The splice separation
        /// </summary>
        [XmlAttribute]
        public double SpliceSeparation { get; set; }

        /// <summary>
        /// Should the marker report dimension annotations?
        /// </summary>
        [XmlAttribute]
        public bool SpliceAnnotation { get; set; }

        /// <summary>
        /// The splices to display
        /// </summary>
        [XmlAttribute]
        public MarkerSpliceDisplay SpliceDisplay { get; set; }

        /// <summary>
        /// Additional marker flags
        /// </summary>
        [XmlAttribute]
        public MarkerFlags Flags { get; set; }

        /// <summary>
        /// The marker shrink / stretch values
        /// </summary>
        [XmlElement]
        public MarkerXYPoint ShrinkStretch { get; set; }

        /// <summary>
        /// The nest version of the marker
        /// </summary>
        [XmlAttribute]
        public int VersionPlot { get; set; }

        /// <summary>
        /// The cut version of the marker
        /// </summary>
        [XmlAttribute]
        public int VersionCut { get; set; }

        /// <summary>
        /// The edit version of the marker
        /// </summary>
        [XmlAttribute]
        public int VersionEdit { get; set; }

        /// <summary>
        /// the shrink stretch flag
        /// </summary>
        [XmlAttribute]
        public MarkerShrinkStretch ShrinkStretchFlag { get; set; }

        /// <summary>
        /// The bundling for the marker
        /// </summary>
        [XmlAttribute]
        public LayLimitBundling Bundling { get; set; }

        /// <summary>
        /// The number of sizes to add
        /// </summary>
        [XmlAttribute]
        public int NumSizesAddSize { get; set; }

        /// <summary>
        /// The number of cartoons to add
        /// </summary>
        [XmlAttribute]
        public int NumCartoonsAddSize { get; set; }

        /// <summary>
        /// The number of placed bundles on the marker
        /// </summary>
        [XmlAttribute]
        public int NumberPlacedBundles { get; set; }

        /// <summary>
        /// The marker names
        /// </summary>
        [XmlElement]
        public MarkerNames Names { get; set; }

        /// <summary>
        /// The notch structure of the marker
        /// </summary>
        [XmlElement]
        public NotchParameter NotchTable { get; set; }

        /// <summary>
        /// The marker fabric background information
        /// </summary>
        [XmlElement]
        public MarkerFabricBackground FabricBackground { get; set; }

        /// <summary>
        /// The order models on the marker
        /// </summary>
        [XmlElement]
        public List<Orders.OrderModel> OrderModelVector { get; set; }

        /// <summary>
        /// The groups cartoons on the marker
        /// </summary>
        [XmlElement]
        public List<MarkerCartoonHeader> GroupCartoonHeaderVector { get; set; }

        /// <summary>
        /// The cartoon data on the marker
        /// </summary>
        [XmlElement]
        public List<MarkerCartoonData> CartoonDataVector { get; set; }

        /// <summary>
        /// The points indices on the marker, only used by the Interactive Nesting Program
        /// </summary>
        [XmlElement]
        public List<int> PointIndexVector { get; set; }

        /// <summary>
        /// The dynamic alterations on the marker
        /// </summary>
        [XmlElement]
        public List<MarkerDynamicAlterationAmount> DynamicAlterationAmountVector { get; set; }

        /// <summary>
        /// The marker bites on the marker
        /// </summary>
        [XmlElement]
        public List<MarkerBiteInfo> MarkerBiteInfoVector { get; set; }

        /// <summary>
        /// The cut sequences on the marker
        /// </summary>
        [XmlElement]
        public List<MarkerCutSequence> CutSequenceVector { get; set; }

        /// <summary>
        /// The thumbnail image
        /// </summary>
        [XmlIgnore]
        public MemoryStream Image { get; set; }

        /// <summary>
        /// The thumbnail image's bytes, as the XML carries them
        /// </summary>
        [XmlElement("Image")]
        public byte[] ImageBytes
        {
            // ToArray copies the whole buffer regardless of Position, so each read allocates a new
            // array and leaves the stream where it was. A null Image leaves the element out.
            get { return Image == null ? null : Image.ToArray(); }
            // The stream wraps the given array without copying it, so later changes to that array
            // show through Image, and the stream cannot grow. Assigning null clears Image.
            set { Image = value == null ? null : new MemoryStream(value); }
        }

        /// <summary>
        /// Has the marker's thumbnail been updated since last saving?
        /// </summary>
        [XmlAttribute]
        public bool PreviewUpdated { get; set; }

        /// <summary>
        /// The weight of the marker
        /// </summary>
        [XmlAttribute]
        public double Weight { get; set; }

        /// <summary>
        /// The cost of the marker
        /// </summary>
        [XmlAttribute]
        public double Cost { get; set; }

        /// <summary>
        /// The Lay Rule Info header
        /// </summary>
        [XmlElement]
        public MarkerLayRuleInfoHeader LayRuleInfoHeader { get; set; }

        /// <summary>
        /// The Lay Rule spn ids
        /// </summary>
        [XmlElement]
        public List<string> LayRuleSpnIdVector { get; set; }

        /// <summary>
        /// The Lay Rule Slide infos
        /// </summary>
        [XmlElement]
        public List<MarkerLayRuleSlideInfo> LayRuleSlideInfoVector { get; set; }

        /// <summary>
        /// The Lay Rule Splits
        /// </summary>
        [XmlElement]
        public List<MarkerLayRuleSplit> LayRuleSplitVector { get; set; }

        /// <summary>
        /// The Layrule search params
        /// </summary>
        [XmlElement]
        public LayruleSearchParameters.LayruleSearchParameter LayRuleSearchParam { get; set; }
    }
}
