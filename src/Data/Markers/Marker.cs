/*
 * Defines an XML-serializable data object, derived from AccuMarkData, whose public properties map
 * onto child elements of a "marker" element. Every setter except Origin's first compares the
 * incoming value with the stored one and returns early when nothing changed. Otherwise it stores
 * the value and calls NotifyPropertyChanged with the property's own name, so listeners hear only
 * about real changes. String setters trim non-null input, and all of them except Version pass it
 * through NameChecker with DbVersion before storing it. Child lists are created on first read and
 * wired to handlers that re-raise their ListChanged events under the list property's name. The
 * origin is serialized as two integers backed by a lazily created Point<int>.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Xml.Serialization;
using Talnonex.AccuMark.Data.Annotations;
using Talnonex.AccuMark.Data.Orders;
using Talnonex.AccuMark.Generics;

namespace Talnonex.AccuMark.Data.Markers
{
    /// <summary>
    /// Serialized as a "marker" element. NotifyPropertyChanged and DbVersion are used here without
    /// being declared in this class, so they come from the AccuMarkData base. Most properties carry
    /// an XmlElement name, so a renamed property keeps its XML shape while its notification string
    /// changes with it. Renaming an element, though, breaks reading of existing documents.
    /// </summary>
    [XmlRoot(ElementName = "marker")]
    public class Marker : AccuMarkData
    {
        /// <summary>
        /// Each of these four arrays holds three slots. Slot 0 backs the unsuffixed property, such
        /// as StripeOffset, and slots 1 and 2 back the "1" and "2" variants. Readonly fixes only
        /// the array reference, so the setters may still write into the slots.
        /// </summary>
        readonly double[] m_StripeOffset;
        readonly double[] m_StripeRepeat;
        readonly double[] m_PlaidOffset;
        readonly double[] m_PlaidRepeat;
        
        /// <summary>
        /// Measurement fields start at 0.0. Nothing in this class derives one from another, so each
        /// is only as current as its last assignment.
        /// </summary>
        double m_Width;
        double m_Length;
        double m_TotalArea;
        double m_PlacedArea;
        double m_TotalPerimeter;
        double m_PlacedPerimeter;
        double m_CurrentLength;
        
        /// <summary>
        /// Starts as false until set or read from the "fivestarmatching" element.
        /// </summary>
        bool m_FiveStarMatching;
        
        double m_TargetEfficiency;
        double m_Utilization;

        /// <summary>
        /// Count fields start at 0. They are plain stored numbers, not computed from the
        /// collections below.
        /// </summary>
        int m_TotalNotches;
        int m_PlacedNotches;
        int m_NumberCorners;
        int m_PlacedCorners;
        int m_PlacedPieces;
        
        int m_NumberCartoonData;
        int m_MaximumPoints;

        int m_NumberAnnotations;
        int m_NumberFlaws;
        int m_NumberOverrides;
        int m_NumberMatchOverrides;
        int m_NumberBlockBuffersByPiece;

        /// <summary>
        /// An index held without any range check against SpecialPieceNumbers.
        /// </summary>
        int m_MarkerSpecialPieceNumberIndex;
        
        int m_NumberSplits;
        
        int m_Spread;
        int m_SeamAllowance;
        
        int m_NumberDynamicAlterationRules;
        int m_NumberDynamicAlterationEntries;
        
        int m_TotalNumberOfPoints;
        
        int m_AddNumberCartoons;
        int m_AddNumberBundles;

        int m_NumberGroups;
        int m_NumberGroupPieces;
        int m_NumberSpliceMarks;
        
        /// <summary>
        /// Integer flag words stored as given. No bit within them is interpreted anywhere in this
        /// class.
        /// </summary>
        int m_MarkerFlags;

        int m_CutVersion;
        int m_PlotVersion;
        int m_EditVersion;

        int m_ExpandedNotchTable;
        
        int m_OrderFlags;

        int m_SpliceMinimum;
        int m_SpliceMaximum;
        int m_SpliceMargin;
        int m_SpliceSeparation;
        int m_SpliceAnnotation;
        int m_SpliceDisplay;
        
        /// <summary>
        /// String fields start as null. Once set to non-null they hold the trimmed text, and for
        /// all but m_Version the result of the NameChecker call.
        /// </summary>
        string m_Version;
        string m_Description;
        string m_OrderId;
        string m_OrderNumber;
        string m_LayLimit;

        string m_Annotation;
        string m_BlockBuffer;
        string m_Matching;
        string m_Notch;
        string m_BlockFuse;
        string m_LayRuleItem;

        /// <summary>
        /// Explicitly initialized, so a new marker, or one read from XML without a "layruletype"
        /// element, reports Force rather than the enum's default value.
        /// </summary>
        LayRuleType m_LayRuleType = LayRuleType.Force;
        /// <summary>
        /// Left at the enum's default value until assigned.
        /// </summary>
        MarkerStatus m_Status;
        
        /// <summary>
        /// Stays null until Origin is first read, or until Origin is assigned. MarkerOriginX and
        /// MarkerOriginY both read through Origin, so either one creates it.
        /// </summary>
        Point<int> m_Origin;

        /// <summary>
        /// Every collection field below stays null until its property getter runs. That getter is
        /// the only place the field is created and the only place its change handler is attached.
        /// </summary>
        OrderModelCollection m_OrderModels;

        MarkerLayLimitCollection m_LayLimits;
        NotchCollection m_Notches;
        AnnotationEntryCollection m_AnnotationEntries;
        MarkerBlockBufferCollection m_BlockBuffers;

        SegmentCollection m_Segments;
        MarkerMatchingRuleCollection m_MatchingRules;
        SpecialPieceNumberCollection m_SpecialPieceNumbers;

        /// <summary>
        /// A StringCollection raises no ListChanged event, and no handler is attached to it. Edits
        /// to ModelNames therefore produce no property-change notification.
        /// </summary>
        StringCollection m_ModelNames;

        BundleCollection m_Bundles;
        MarkerPieceCollection m_MarkerPieces;
        CutDownCollection m_CutDowns;
        DynamicAlterationCollection m_DynamicAlterations;
        CartoonCollection m_Cartoons;
        PointMapElementCollection m_PointMapElements;
        MarkerLayLimitExtensionCollection m_LayLimitExtensions;

        /// <summary>
        /// The readonly arrays can only be assigned in a constructor or initializer, so they are
        /// allocated here with all slots at 0.0. XmlSerializer creates instances through this
        /// public parameterless constructor. The arrays therefore exist before any "stripeoffset"
        /// or "plaidrepeat" setter runs during reading.
        /// </summary>
        public Marker()
        {
            m_StripeOffset = new double[3];
            m_StripeRepeat = new double[3];
            m_PlaidOffset = new double[3];
            m_PlaidRepeat = new double[3];
        }

        /// <summary>
        /// Uses the same early-return pattern as the other value properties. Assigning the current
        /// status raises no notification.
        /// </summary>
        [XmlElement(ElementName = "status")]
        public MarkerStatus Status
        {
            get { return m_Status; }
            set
            {
                if (value == m_Status)
                    return;

                m_Status = value;

                NotifyPropertyChanged("Status");
            }
        }

        /// <summary>
        /// Reads and writes slot 0 of m_StripeOffset. For example, if the slot holds 0.0 and 1.5 is
        /// assigned, the slot becomes 1.5 and "StripeOffset" is notified. Assigning 1.5 again
        /// returns at the equality check without notifying.
        /// </summary>
        [XmlElement(ElementName = "stripeoffset")]
        public double StripeOffset
        {
            get { return m_StripeOffset[0]; }
            set
            {
                // The comparison is exact double equality. 0.0 and -0.0 count as equal and are
                // skipped, while NaN never equals itself, so each NaN assignment stores and
                // notifies again.
                if (value == m_StripeOffset[0])
                    return;

                m_StripeOffset[0] = value;

                NotifyPropertyChanged("StripeOffset");
            }
        }

        /// <summary>
        /// Slot 1 of the stripe offsets. Its notification name "StripeOffset1" differs from the
        /// slot 0 property's name, so listeners can tell the three slots apart.
        /// </summary>
        [XmlElement(ElementName = "stripeoffset1")]
        public double StripeOffset1
        {
            get { return m_StripeOffset[1]; }
            set
            {
                if (value == m_StripeOffset[1])
                    return;

                m_StripeOffset[1] = value;

                NotifyPropertyChanged("StripeOffset1");
            }
        }

        /// <summary>
        /// Slot 2 of the stripe offsets, the last valid index of the three-element array.
        /// </summary>
        [XmlElement(ElementName = "stripeoffset2")]
        public double StripeOffset2
        {
            get { return m_StripeOffset[2]; }
            set
            {
                if (value == m_StripeOffset[2])
                    return;

                m_StripeOffset[2] = value;

                NotifyPropertyChanged("StripeOffset2");
            }
        }

        /// <summary>
        /// Slot 0 of m_StripeRepeat. It is stored independently of the offsets, and no relation
        /// between offset and repeat is enforced.
        /// </summary>
        [XmlElement(ElementName = "striperepeat")]
        public double StripeRepeat
        {
            get { return m_StripeRepeat[0]; }
            set
            {
                if (value == m_StripeRepeat[0])
                    return;

                m_StripeRepeat[0] = value;

                NotifyPropertyChanged("StripeRepeat");
            }
        }

        /// <summary>
        /// Slot 1 of the stripe repeats, notified as "StripeRepeat1".
        /// </summary>
        [XmlElement(ElementName = "striperepeat1")]
        public double StripeRepeat1
        {
            get { return m_StripeRepeat[1]; }
            set
            {
                if (value == m_StripeRepeat[1])
                    return;

                m_StripeRepeat[1] = value;

                NotifyPropertyChanged("StripeRepeat1");
            }
        }

        /// <summary>
        /// Slot 2 of the stripe repeats, notified as "StripeRepeat2".
        /// </summary>
        [XmlElement(ElementName = "striperepeat2")]
        public double StripeRepeat2
        {
            get { return m_StripeRepeat[2]; }
            set
            {
                if (value == m_StripeRepeat[2])
                    return;

                m_StripeRepeat[2] = value;

                NotifyPropertyChanged("StripeRepeat2");
            }
        }

        /// <summary>
        /// Slot 0 of m_PlaidOffset. The plaid arrays follow exactly the same index layout as the
        /// stripe arrays above.
        /// </summary>
        [XmlElement(ElementName = "plaidoffset")]
        public double PlaidOffset
        {
            get { return m_PlaidOffset[0]; }
            set
            {
                if (value == m_PlaidOffset[0])
                    return;

                m_PlaidOffset[0] = value;

                NotifyPropertyChanged("PlaidOffset");
            }
        }

        /// <summary>
        /// Slot 1 of the plaid offsets, notified as "PlaidOffset1".
        /// </summary>
        [XmlElement(ElementName = "plaidoffset1")]
        public double PlaidOffset1
        {
            get { return m_PlaidOffset[1]; }
            set
            {
                if (value == m_PlaidOffset[1])
                    return;

                m_PlaidOffset[1] = value;

                NotifyPropertyChanged("PlaidOffset1");
            }
        }

        /// <summary>
        /// Slot 2 of the plaid offsets, notified as "PlaidOffset2".
        /// </summary>
        [XmlElement(ElementName = "plaidoffset2")]
        public double PlaidOffset2
        {
            get { return m_PlaidOffset[2]; }
            set
            {
                if (value == m_PlaidOffset[2])
                    return;

                m_PlaidOffset[2] = value;

                NotifyPropertyChanged("PlaidOffset2");
            }
        }

        /// <summary>
        /// Slot 0 of m_PlaidRepeat, notified as "PlaidRepeat".
        /// </summary>
        [XmlElement(ElementName = "plaidrepeat")]
        public double PlaidRepeat
        {
            get { return m_PlaidRepeat[0]; }
            set
            {
                if (value == m_PlaidRepeat[0])
                    return;

                m_PlaidRepeat[0] = value;

                NotifyPropertyChanged("PlaidRepeat");
            }
        }

        /// <summary>
        /// Slot 1 of the plaid repeats, notified as "PlaidRepeat1".
        /// </summary>
        [XmlElement(ElementName = "plaidrepeat1")]
        public double PlaidRepeat1
        {
            get { return m_PlaidRepeat[1]; }
            set
            {
                if (value == m_PlaidRepeat[1])
                    return;

                m_PlaidRepeat[1] = value;

                NotifyPropertyChanged("PlaidRepeat1");
            }
        }

        /// <summary>
        /// Slot 2 of the plaid repeats, the last element of the array.
        /// </summary>
        [XmlElement(ElementName = "plaidrepeat2")]
        public double PlaidRepeat2
        {
            get { return m_PlaidRepeat[2]; }
            set
            {
                if (value == m_PlaidRepeat[2])
                    return;

                m_PlaidRepeat[2] = value;

                NotifyPropertyChanged("PlaidRepeat2");
            }
        }
        
        /// <summary>
        /// Stored as given, with no sign or range check. A negative or zero width is accepted and
        /// notified like any other change.
        /// </summary>
        [XmlElement(ElementName = "width")]
        public double Width
        {
            get { return m_Width; }
            set
            {
                if (value == m_Width)
                    return;

                m_Width = value;

                NotifyPropertyChanged("Width");
            }
        }

        /// <summary>
        /// Independent of CurrentLength. Changing one never updates or notifies the other.
        /// </summary>
        [XmlElement(ElementName = "length")]
        public double Length
        {
            get { return m_Length; }
            set
            {
                if (value == m_Length)
                    return;

                m_Length = value;

                NotifyPropertyChanged("Length");
            }
        }

        /// <summary>
        /// Has its own field and its own "currentlength" element. It is not computed from Length or
        /// from the placed pieces.
        /// </summary>
        [XmlElement(ElementName = "currentlength")]
        public double CurrentLength
        {
            get { return m_CurrentLength; }
            set
            {
                if (value == m_CurrentLength)
                    return;

                m_CurrentLength = value;

                NotifyPropertyChanged("CurrentLength");
            }
        }

        /// <summary>
        /// Like the numeric properties, assigning the current value raises nothing.
        /// </summary>
        [XmlElement(ElementName = "fivestarmatching")]
        public bool FiveStarMatching
        {
            get { return m_FiveStarMatching; }
            set
            {
                if (value == m_FiveStarMatching)
                    return;

                m_FiveStarMatching = value;

                NotifyPropertyChanged("FiveStarMatching");
            }
        }

        /// <summary>
        /// TotalArea and PlacedArea are separate stored values. For instance, setting PlacedArea to
        /// 80 with TotalArea at 100 leaves Utilization unchanged, because nothing here computes a
        /// ratio between them.
        /// </summary>
        [XmlElement(ElementName = "totalarea")]
        public double TotalArea
        {
            get { return m_TotalArea; }
            set
            {
                if (value == m_TotalArea)
                    return;

                m_TotalArea = value;

                NotifyPropertyChanged("TotalArea");
            }
        }

        /// <summary>
        /// Accepts any double, including values larger than TotalArea, since no cross-check exists.
        /// </summary>
        [XmlElement(ElementName = "placedarea")]
        public double PlacedArea
        {
            get { return m_PlacedArea; }
            set
            {
                if (value == m_PlacedArea)
                    return;

                m_PlacedArea = value;

                NotifyPropertyChanged("PlacedArea");
            }
        }

        /// <summary>
        /// A stored target only. No code in this class compares it with Utilization.
        /// </summary>
        [XmlElement(ElementName = "targetefficiency")]
        public double TargetEfficiency
        {
            get { return m_TargetEfficiency; }
            set
            {
                if (value == m_TargetEfficiency)
                    return;

                m_TargetEfficiency = value;

                NotifyPropertyChanged("TargetEfficiency");
            }
        }

        /// <summary>
        /// Written only through this setter or from the "utilization" element. It is never
        /// recalculated from the area fields.
        /// </summary>
        [XmlElement(ElementName = "utilization")]
        public double Utilization
        {
            get { return m_Utilization; }
            set
            {
                if (value == m_Utilization)
                    return;

                m_Utilization = value;

                NotifyPropertyChanged("Utilization");
            }
        }

        /// <summary>
        /// The perimeter pair mirrors the area pair: two independent stored values with no derived
        /// relation.
        /// </summary>
        [XmlElement(ElementName = "totalperimeter")]
        public double TotalPerimeter
        {
            get { return m_TotalPerimeter; }
            set
            {
                if (value == m_TotalPerimeter)
                    return;

                m_TotalPerimeter = value;

                NotifyPropertyChanged("TotalPerimeter");
            }
        }

        /// <summary>
        /// Accepts any double with no check against TotalPerimeter.
        /// </summary>
        [XmlElement(ElementName = "placedperimeter")]
        public double PlacedPerimeter
        {
            get { return m_PlacedPerimeter; }
            set
            {
                if (value == m_PlacedPerimeter)
                    return;

                m_PlacedPerimeter = value;

                NotifyPropertyChanged("PlacedPerimeter");
            }
        }

        /// <summary>
        /// A stored count that is not tied to Pieces.Count. Adding a MarkerPiece leaves this number
        /// as it was.
        /// </summary>
        [XmlElement(ElementName = "placedpieces")]
        public int PlacedPieces
        {
            get { return m_PlacedPieces; }
            set
            {
                if (value == m_PlacedPieces)
                    return;

                m_PlacedPieces = value;

                NotifyPropertyChanged("PlacedPieces");
            }
        }

        /// <summary>
        /// TotalNotches and PlacedNotches are independent integers. Neither is derived from
        /// Notches.Count.
        /// </summary>
        [XmlElement(ElementName = "totalnotches")]
        public int TotalNotches
        {
            get { return m_TotalNotches; }
            set
            {
                if (value == m_TotalNotches)
                    return;

                m_TotalNotches = value;

                NotifyPropertyChanged("TotalNotches");
            }
        }

        /// <summary>
        /// No check keeps this at or below TotalNotches.
        /// </summary>
        [XmlElement(ElementName = "placednotches")]
        public int PlacedNotches
        {
            get { return m_PlacedNotches; }
            set
            {
                if (value == m_PlacedNotches)
                    return;

                m_PlacedNotches = value;

                NotifyPropertyChanged("PlacedNotches");
            }
        }

        /// <summary>
        /// The property name NumberOfCorners differs from the element name "numbercorners", and
        /// notification uses the property name.
        /// </summary>
        [XmlElement(ElementName = "numbercorners")]
        public int NumberOfCorners
        {
            get { return m_NumberCorners; }
            set
            {
                if (value == m_NumberCorners)
                    return;

                m_NumberCorners = value;

                NotifyPropertyChanged("NumberOfCorners");
            }
        }

        /// <summary>
        /// Stored on its own, with no relation enforced to NumberOfCorners.
        /// </summary>
        [XmlElement(ElementName = "placedcorners")]
        public int PlacedCorners
        {
            get { return m_PlacedCorners; }
            set
            {
                if (value == m_PlacedCorners)
                    return;

                m_PlacedCorners = value;

                NotifyPropertyChanged("PlacedCorners");
            }
        }

        /// <summary>
        /// Any int is accepted, including zero or negative values.
        /// </summary>
        [XmlElement(ElementName = "maximumpoints")]
        public int MaximumPoints
        {
            get { return m_MaximumPoints; }
            set
            {
                if (value == m_MaximumPoints)
                    return;

                m_MaximumPoints = value;

                NotifyPropertyChanged("MaximumPoints");
            }
        }

        /// <summary>
        /// Not synchronized with AnnotationEntries. The count and the list can disagree unless the
        /// caller keeps them aligned.
        /// </summary>
        [XmlElement(ElementName = "numberannotations")]
        public int NumberOfAnnotations
        {
            get { return m_NumberAnnotations; }
            set
            {
                if (value == m_NumberAnnotations)
                    return;

                m_NumberAnnotations = value;

                NotifyPropertyChanged("NumberOfAnnotations");
            }
        }

        /// <summary>
        /// Any int is accepted. It is not validated against the number of entries in
        /// SpecialPieceNumbers.
        /// </summary>
        [XmlElement(ElementName = "markerspecialpiecenumberindex")]
        public int MarkerSpecialPieceNumberIndex
        {
            get { return m_MarkerSpecialPieceNumberIndex; }
            set
            {
                if (value == m_MarkerSpecialPieceNumberIndex)
                    return;

                m_MarkerSpecialPieceNumberIndex = value;

                NotifyPropertyChanged("MarkerSpecialPieceNumberIndex");
            }
        }

        /// <summary>
        /// A plain integer setting with the usual early return on an unchanged value.
        /// </summary>
        [XmlElement(ElementName = "spread")]
        public int Spread
        {
            get { return m_Spread; }
            set
            {
                if (value == m_Spread)
                    return;

                m_Spread = value;

                NotifyPropertyChanged("Spread");
            }
        }

        /// <summary>
        /// Held as an int, unlike the double-valued measurements above.
        /// </summary>
        [XmlElement(ElementName = "seamallowance")]
        public int SeamAllowance
        {
            get { return m_SeamAllowance; }
            set
            {
                if (value == m_SeamAllowance)
                    return;

                m_SeamAllowance = value;

                NotifyPropertyChanged("SeamAllowance");
            }
        }

        /// <summary>
        /// AddNumberCartoons and AddNumberBundles are stored values, not counts of Cartoons or
        /// Bundles.
        /// </summary>
        [XmlElement(ElementName = "addnumbercartoons")]
        public int AddNumberCartoons
        {
            get { return m_AddNumberCartoons; }
            set
            {
                if (value == m_AddNumberCartoons)
                    return;

                m_AddNumberCartoons = value;

                NotifyPropertyChanged("AddNumberCartoons");
            }
        }

        /// <summary>
        /// Separate from Bundles.Count. Adding a bundle does not change it.
        /// </summary>
        [XmlElement(ElementName = "addnumberbundles")]
        public int AddNumberBundles
        {
            get { return m_AddNumberBundles; }
            set
            {
                if (value == m_AddNumberBundles)
                    return;

                m_AddNumberBundles = value;

                NotifyPropertyChanged("AddNumberBundles");
            }
        }

        /// <summary>
        /// The splice settings are six independent integers. SpliceMinimum is not checked against
        /// SpliceMaximum, so, for example, 10 and 5 are both accepted.
        /// </summary>
        [XmlElement(ElementName = "spliceminimum")]
        public int SpliceMinimum
        {
            get { return m_SpliceMinimum; }
            set
            {
                if (value == m_SpliceMinimum)
                    return;

                m_SpliceMinimum = value;

                NotifyPropertyChanged("SpliceMinimum");
            }
        }

        /// <summary>
        /// Any int is accepted, even one smaller than SpliceMinimum.
        /// </summary>
        [XmlElement(ElementName = "splicemaximum")]
        public int SpliceMaximum
        {
            get { return m_SpliceMaximum; }
            set
            {
                if (value == m_SpliceMaximum)
                    return;

                m_SpliceMaximum = value;

                NotifyPropertyChanged("SpliceMaximum");
            }
        }

        /// <summary>
        /// Stored as given, with no range check.
        /// </summary>
        [XmlElement(ElementName = "splicemargin")]
        public int SpliceMargin
        {
            get { return m_SpliceMargin; }
            set
            {
                if (value == m_SpliceMargin)
                    return;

                m_SpliceMargin = value;

                NotifyPropertyChanged("SpliceMargin");
            }
        }

        /// <summary>
        /// Stored as given, with no range check.
        /// </summary>
        [XmlElement(ElementName = "spliceseparation")]
        public int SpliceSeparation
        {
            get { return m_SpliceSeparation; }
            set
            {
                if (value == m_SpliceSeparation)
                    return;

                m_SpliceSeparation = value;

                NotifyPropertyChanged("SpliceSeparation");
            }
        }

        /// <summary>
        /// An integer value. It does not refer to the Annotation string or the AnnotationEntries
        /// list.
        /// </summary>
        [XmlElement(ElementName = "spliceannotation")]
        public int SpliceAnnotation
        {
            get { return m_SpliceAnnotation; }
            set
            {
                if (value == m_SpliceAnnotation)
                    return;

                m_SpliceAnnotation = value;

                NotifyPropertyChanged("SpliceAnnotation");
            }
        }

        /// <summary>
        /// The last of the splice group, with the same early-return pattern.
        /// </summary>
        [XmlElement(ElementName = "splicedisplay")]
        public int SpliceDisplay
        {
            get { return m_SpliceDisplay; }
            set
            {
                if (value == m_SpliceDisplay)
                    return;

                m_SpliceDisplay = value;

                NotifyPropertyChanged("SpliceDisplay");
            }
        }

        /// <summary>
        /// The whole word is compared and stored. Changing any single bit notifies "MarkerFlags"
        /// once.
        /// </summary>
        [XmlElement(ElementName = "markerflags")]
        public int MarkerFlags
        {
            get { return m_MarkerFlags; }
            set
            {
                if (value == m_MarkerFlags)
                    return;

                m_MarkerFlags = value;

                NotifyPropertyChanged("MarkerFlags");
            }
        }

        /// <summary>
        /// Reads and writes Origin.X, so the first access creates the Point&lt;int&gt; through the
        /// Origin getter. For example, assigning 5 while X is 5 returns early. Assigning 7 stores 7
        /// in the shared point and notifies "MarkerOriginX", not "Origin".
        /// </summary>
        [XmlElement(ElementName = "markeroriginx")]
        public int MarkerOriginX
        {
            get { return Origin.X; }
            set
            {
                // Compares against the current point. If Origin was replaced, the comparison uses
                // the new point's X.
                if(value == Origin.X)
                   return;

                Origin.X = value;

                NotifyPropertyChanged("MarkerOriginX");
            }

        }

        /// <summary>
        /// The Y counterpart of MarkerOriginX. Together they carry the origin through XML, because
        /// Origin itself is excluded from serialization.
        /// </summary>
        [XmlElement(ElementName = "markeroriginy")]
        public int MarkerOriginY
        {
            get { return Origin.Y; }
            set
            {
                if(value == Origin.Y)
                    return;

                // The coordinate is written into the point object, so code holding a reference to
                // the same Point<int> sees the change. The notification goes out as
                // "MarkerOriginY" only.
                Origin.Y = value;

                NotifyPropertyChanged("MarkerOriginY");
            }
        }

        /// <summary>
        /// CutVersion, PlotVersion and EditVersion are integers independent of each other and of
        /// the Version string.
        /// </summary>
        [XmlElement(ElementName = "cutversion")]
        public int CutVersion
        {
            get { return m_CutVersion; }
            set
            {
                if (value == m_CutVersion)
                    return;

                m_CutVersion = value;

                NotifyPropertyChanged("CutVersion");
            }
        }

        /// <summary>
        /// Stored as given, with no ordering check against the other version numbers.
        /// </summary>
        [XmlElement(ElementName = "plotversion")]
        public int PlotVersion
        {
            get { return m_PlotVersion; }
            set
            {
                if (value == m_PlotVersion)
                    return;

                m_PlotVersion = value;

                NotifyPropertyChanged("PlotVersion");
            }
        }

        /// <summary>
        /// Stored as given, with the usual early return on an unchanged value.
        /// </summary>
        [XmlElement(ElementName = "editversion")]
        public int EditVersion
        {
            get { return m_EditVersion; }
            set
            {
                if (value == m_EditVersion)
                    return;

                m_EditVersion = value;

                NotifyPropertyChanged("EditVersion");
            }
        }

        /// <summary>
        /// An int setting. It is not derived from the Notches collection or the Notch name.
        /// </summary>
        [XmlElement(ElementName = "expandednotchtable")]
        public int ExpandedNotchTable
        {
            get { return m_ExpandedNotchTable; }
            set
            {
                if (value == m_ExpandedNotchTable)
                    return;

                m_ExpandedNotchTable = value;

                NotifyPropertyChanged("ExpandedNotchTable");
            }
        }

        /// <summary>
        /// An integer flag word separate from MarkerFlags, and not interpreted here.
        /// </summary>
        [XmlElement(ElementName = "orderflags")]
        public int OrderFlags
        {
            get { return m_OrderFlags; }
            set
            {
                if (value == m_OrderFlags)
                    return;

                m_OrderFlags = value;

                NotifyPropertyChanged("OrderFlags");
            }
        }

        /// <summary>
        /// A stored count with no flaw collection in this class to check it against.
        /// </summary>
        [XmlElement(ElementName = "numberflaws")]
        public int NumberOfFlaws
        {
            get { return m_NumberFlaws; }
            set
            {
                if (value == m_NumberFlaws)
                    return;

                m_NumberFlaws = value;

                NotifyPropertyChanged("NumberOfFlaws");
            }
        }

        /// <summary>
        /// Not computed from PointMapElements or from the pieces.
        /// </summary>
        [XmlElement(ElementName = "totalnumberofpoints")]
        public int TotalNumberOfPoints
        {
            get { return m_TotalNumberOfPoints; }
            set
            {
                if (value == m_TotalNumberOfPoints)
                    return;

                m_TotalNumberOfPoints = value;

                NotifyPropertyChanged("TotalNumberOfPoints");
            }
        }

        /// <summary>
        /// NumberGroupPieces and NumberGroups are independent stored counts.
        /// </summary>
        [XmlElement(ElementName = "numbergrouppieces")]
        public int NumberGroupPieces
        {
            get { return m_NumberGroupPieces; }
            set
            {
                if (value == m_NumberGroupPieces)
                    return;

                m_NumberGroupPieces = value;

                NotifyPropertyChanged("NumberGroupPieces");
            }
        }

        /// <summary>
        /// Has no relation to the splice settings above beyond the shared element naming.
        /// </summary>
        [XmlElement(ElementName = "numbersplicemarks")]
        public int NumberSpliceMarks
        {
            get { return m_NumberSpliceMarks; }
            set
            {
                if (value == m_NumberSpliceMarks)
                    return;

                m_NumberSpliceMarks = value;

                NotifyPropertyChanged("NumberSpliceMarks");
            }
        }

        /// <summary>
        /// Not tied to Cartoons.Count.
        /// </summary>
        [XmlElement(ElementName = "numbercartoondata")]
        public int NumberOfCartoonData
        {
            get { return m_NumberCartoonData; }
            set
            {
                if (value == m_NumberCartoonData)
                    return;

                m_NumberCartoonData = value;

                NotifyPropertyChanged("NumberOfCartoonData");
            }
        }

        /// <summary>
        /// NumberOverrides and NumberMatchOverrides are separate counts, and neither is derived
        /// from MatchingRules.
        /// </summary>
        [XmlElement(ElementName = "numberoverrides")]
        public int NumberOverrides
        {
            get { return m_NumberOverrides; }
            set
            {
                if (value == m_NumberOverrides)
                    return;

                m_NumberOverrides = value;

                NotifyPropertyChanged("NumberOverrides");
            }
        }
        
        /// <summary>
        /// Stored as given.
        /// </summary>
        [XmlElement(ElementName = "numbermatchoverrides")]
        public int NumberMatchOverrides
        {
            get { return m_NumberMatchOverrides; }
            set
            {
                if (value == m_NumberMatchOverrides)
                    return;

                m_NumberMatchOverrides = value;

                NotifyPropertyChanged("NumberMatchOverrides");
            }
        }


        /// <summary>
        /// Not tied to BlockBuffers.Count.
        /// </summary>
        [XmlElement(ElementName = "numberblockbuffersbypiece")]
        public int NumberBlockBuffersByPiece
        {
            get { return m_NumberBlockBuffersByPiece; }
            set
            {
                if (value == m_NumberBlockBuffersByPiece)
                    return;

                m_NumberBlockBuffersByPiece = value;

                NotifyPropertyChanged("NumberBlockBuffersByPiece");
            }
        }

        /// <summary>
        /// A plain stored count.
        /// </summary>
        [XmlElement(ElementName = "numbersplits")]
        public int NumberSplits
        {
            get { return m_NumberSplits; }
            set
            {
                if (value == m_NumberSplits)
                    return;

                m_NumberSplits = value;

                NotifyPropertyChanged("NumberSplits");
            }
        }

        /// <summary>
        /// Rules and entries are counted separately from the DynamicAlterations list, and neither
        /// count is recalculated.
        /// </summary>
        [XmlElement(ElementName = "numberdynamicalterationrules")]
        public int NumberDynamicAlterationRules
        {
            get { return m_NumberDynamicAlterationRules; }
            set
            {
                if (value == m_NumberDynamicAlterationRules)
                    return;

                m_NumberDynamicAlterationRules = value;

                NotifyPropertyChanged("NumberDynamicAlterationRules");
            }
        }

        /// <summary>
        /// Stored as given.
        /// </summary>
        [XmlElement(ElementName = "numberdynamicalterationentries")]
        public int NumberDynamicAlterationEntries
        {
            get { return m_NumberDynamicAlterationEntries; }
            set
            {
                if (value == m_NumberDynamicAlterationEntries)
                    return;

                m_NumberDynamicAlterationEntries = value;

                NotifyPropertyChanged("NumberDynamicAlterationEntries");
            }
        }

        /// <summary>
        /// A stored group count, the last of the plain integer properties.
        /// </summary>
        [XmlElement(ElementName = "numbergroups")]
        public int NumberGroups
        {
            get { return m_NumberGroups; }
            set
            {
                if (value == m_NumberGroups)
                    return;

                m_NumberGroups = value;

                NotifyPropertyChanged("NumberGroups");
            }
        }

        /// <summary>
        /// The one string property that is only trimmed. It skips NameChecker, so no
        /// DbVersion-dependent rule applies to it.
        /// </summary>
        [XmlElement(ElementName = "version")]
        public string Version
        {
            get { return m_Version; }
            set
            {
                // Null is handled before any Trim call. Assigning null clears the value and
                // notifies once, and a second null assignment returns silently.
                if (value == null)
                {
                    if (m_Version == null)
                        return;

                    m_Version = null;

                    NotifyPropertyChanged("Version");
                }
                else
                {
                    // The raw, untrimmed value is compared with the stored trimmed value. For
                    // example, with "A" stored, assigning " A " may be reported as different,
                    // leading to a store of "A" and a notification even though the text ends up
                    // the same.
                    if (PropertyChangedNotifier.AreStringsDifferent(value, m_Version))
                    {
                        // Trim is safe to call here because this branch only runs for non-null
                        // input.
                        m_Version = value.Trim();

                        NotifyPropertyChanged("Version");
                    }
                }
            }
        }

        /// <summary>
        /// Follows the shared string pattern: a null branch, then a raw comparison, then trimming
        /// and NameChecker.
        /// </summary>
        [XmlElement(ElementName = "description")]
        public string Description
        {
            get { return m_Description; }
            set
            {
                if (value == null)
                {
                    if (m_Description == null)
                        return;

                    m_Description = null;
                    
                    NotifyPropertyChanged("Description");
                }
                else
                {
                    if (PropertyChangedNotifier.AreStringsDifferent(value, m_Description))
                    {
                        // The check runs with whatever DbVersion holds at the moment of
                        // assignment. XmlSerializer also sets this property while reading, so the
                        // check runs during deserialization too. A later change of DbVersion does
                        // not re-check the stored text.
                        m_Description = NameChecker.CheckOptionalDataItemName(DbVersion, value.Trim(), AccuMarkDataType.OrderNumber);

                        NotifyPropertyChanged("Description");
                    }
                }
            }
        }

        /// <summary>
        /// Stored after trimming and passing through NameChecker with the Order data type.
        /// </summary>
        [XmlElement(ElementName = "orderid")]
        public string OrderId
        {
            get { return m_OrderId; }
            set
            {
                if (value == null)
                {
                    if (m_OrderId == null)
                        return;

                    m_OrderId = null;
                    
                    NotifyPropertyChanged("OrderId");
                }
                else
                {
                    if (PropertyChangedNotifier.AreStringsDifferent(value, m_OrderId))
                    {
                        // The stored value is whatever CheckOptionalDataItemName returns for the
                        // trimmed text, not necessarily the text that was assigned.
                        m_OrderId = NameChecker.CheckOptionalDataItemName(DbVersion, value.Trim(), AccuMarkDataType.Order);
                        
                        NotifyPropertyChanged("OrderId");
                    }
                }
            }
        }

        /// <summary>
        /// Same path as OrderId, but checked with the OrderNumber data type.
        /// </summary>
        [XmlElement(ElementName = "ordernumber")]
        public string OrderNumber
        {
            get { return m_OrderNumber; }
            set
            {
                if (value == null)
                {
                    if (m_OrderNumber == null)
                        return;

                    m_OrderNumber = null;
                    
                    NotifyPropertyChanged("OrderNumber");
                }
                else
                {
                    if (PropertyChangedNotifier.AreStringsDifferent(value, m_OrderNumber))
                    {
                        m_OrderNumber = NameChecker.CheckOptionalDataItemName(DbVersion, value.Trim(), AccuMarkDataType.OrderNumber);
                        
                        NotifyPropertyChanged("OrderNumber");
                    }
                }
            }
        }
        
        /// <summary>
        /// This string is written as "laylimitname". It is a separate element from the "laylimit"
        /// items of the LayLimits list, so both can appear in one document.
        /// </summary>
        [XmlElement(ElementName = "laylimitname")]
        public string LayLimit
        {
            get { return m_LayLimit; }
            set
            {
                if (value == null)
                {
                    if (m_LayLimit == null)
                        return;

                    m_LayLimit = null;
                    
                    NotifyPropertyChanged("LayLimit");
                }
                else
                {
                    if (PropertyChangedNotifier.AreStringsDifferent(value, m_LayLimit))
                    {
                        m_LayLimit = NameChecker.CheckOptionalDataItemName(DbVersion, value.Trim(), AccuMarkDataType.LayLimit);
                        
                        NotifyPropertyChanged("LayLimit");
                    }
                }
            }
        }
        
        /// <summary>
        /// A single name written as "annotationname". It is unrelated in storage to the
        /// "AnnotationEntry" list items.
        /// </summary>
        [XmlElement(ElementName = "annotationname")]
        public string Annotation
        {
            get { return m_Annotation; }
            set
            {
                if (value == null)
                {
                    if (m_Annotation == null)
                        return;

                    m_Annotation = null;
                    
                    NotifyPropertyChanged("Annotation");
                }
                else
                {
                    if (PropertyChangedNotifier.AreStringsDifferent(value, m_Annotation))
                    {
                        m_Annotation = NameChecker.CheckOptionalDataItemName(DbVersion, value.Trim(), AccuMarkDataType.Annotation);
                        
                        NotifyPropertyChanged("Annotation");
                    }
                }
            }
        }
        
        /// <summary>
        /// The "blockbuffername" string and the "BlockBuffer" list items are distinct XML elements,
        /// because element names are case-sensitive.
        /// </summary>
        [XmlElement(ElementName = "blockbuffername")]
        public string BlockBuffer
        {
            get { return m_BlockBuffer; }
            set
            {
                if (value == null)
                {
                    if (m_BlockBuffer == null)
                        return;

                    m_BlockBuffer = null;
                    
                    NotifyPropertyChanged("BlockBuffer");
                }
                else
                {
                    if (PropertyChangedNotifier.AreStringsDifferent(value, m_BlockBuffer))
                    {
                        m_BlockBuffer = NameChecker.CheckOptionalDataItemName(DbVersion, value.Trim(), AccuMarkDataType.BlockBuffer);
                        
                        NotifyPropertyChanged("BlockBuffer");
                    }
                }
            }
        }
        
        /// <summary>
        /// A name value, checked with the Matching data type. It is separate from the MatchingRules
        /// list.
        /// </summary>
        [XmlElement(ElementName = "matchingname")]
        public string Matching
        {
            get { return m_Matching; }
            set
            {
                if (value == null)
                {
                    if (m_Matching == null)
                        return;

                    m_Matching = null;
                    
                    NotifyPropertyChanged("Matching");
                }
                else
                {
                    if (PropertyChangedNotifier.AreStringsDifferent(value, m_Matching))
                    {
                        m_Matching = NameChecker.CheckOptionalDataItemName(DbVersion, value.Trim(), AccuMarkDataType.Matching);
                        
                        NotifyPropertyChanged("Matching");
                    }
                }
            }
        }

        /// <summary>
        /// Checked with the NotchEnvironment data type. This name is independent of the Notches
        /// collection.
        /// </summary>
        [XmlElement(ElementName = "notchname")]
        public string Notch
        {
            get { return m_Notch; }
            set
            {
                if (value == null)
                {
                    if (m_Notch == null)
                        return;

                    m_Notch = null;
                    
                    NotifyPropertyChanged("Notch");
                }
                else
                {
                    if (PropertyChangedNotifier.AreStringsDifferent(value, m_Notch))
                    {
                        m_Notch = NameChecker.CheckOptionalDataItemName(DbVersion, value.Trim(), AccuMarkDataType.NotchEnvironment);
                        
                        NotifyPropertyChanged("Notch");
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same null, compare, trim and check sequence as the other name properties.
        /// </summary>
        [XmlElement(ElementName = "blockfusename")]
        public string BlockFuse
        {
            get { return m_BlockFuse; }
            set
            {
                if (value == null)
                {
                    if (m_BlockFuse == null)
                        return;

                    m_BlockFuse = null;
                    
                    NotifyPropertyChanged("BlockFuse");
                }
                else
                {
                    if (PropertyChangedNotifier.AreStringsDifferent(value, m_BlockFuse))
                    {
                        m_BlockFuse = NameChecker.CheckOptionalDataItemName(DbVersion, value.Trim(), AccuMarkDataType.BlockBuffer);
                        
                        NotifyPropertyChanged("BlockFuse");
                    }
                }
            }
        }

        /// <summary>
        /// Starts at Force because of the field initializer. Assigning Force to a new marker
        /// therefore raises no notification.
        /// </summary>
        [XmlElement(ElementName = "layruletype")]
        public LayRuleType LayRuleType
        {
            get { return m_LayRuleType; }
            set
            {
                if (value == m_LayRuleType)
                    return;

                m_LayRuleType = value;

                NotifyPropertyChanged("LayRuleType");
            }
        }

        /// <summary>
        /// Checked with the LayRule data type, independent of the LayRuleType setting.
        /// </summary>
        [XmlElement(ElementName = "layruleitemname")]
        public string LayRuleItem
        {
            get { return m_LayRuleItem; }
            set
            {
                if (value == null)
                {
                    if (m_LayRuleItem == null)
                        return;

                    m_LayRuleItem = null;
                    
                    NotifyPropertyChanged("LayRuleItem");
                }
                else
                {
                    if (PropertyChangedNotifier.AreStringsDifferent(value, m_LayRuleItem))
                    {
                        m_LayRuleItem = NameChecker.CheckOptionalDataItemName(DbVersion, value.Trim(), AccuMarkDataType.LayRule);
                        
                        NotifyPropertyChanged("LayRuleItem");
                    }
                }
            }
        }

        #region Collections

        /// <summary>
        /// The getter is the only way to reach the list, since there is no setter. XmlSerializer
        /// fills such a list by calling this getter and adding items. Because XmlElement is used
        /// instead of XmlArray, items appear directly as repeated "notch" elements with no wrapper
        /// element.
        /// </summary>
        [XmlElement(ElementName = "notch", Type = typeof(Notch))]
        public NotchCollection Notches
        {
            get
            {
                if (m_Notches == null)
                {
                    m_Notches = new NotchCollection();
                    
                    // The handler is attached inside the null branch, and the field is never
                    // replaced afterwards, so the list gets exactly one subscription. Moving this
                    // line outside the branch would add a duplicate handler on every read.
                    m_Notches.ListChanged += NotchesListChanged;
                }

                return m_Notches;
            }
        }

        /// <summary>
        /// Created and subscribed on first read. Each ListChanged event becomes one "LayLimits"
        /// notification.
        /// </summary>
        [XmlElement(ElementName = "laylimit", Type = typeof(MarkerLayLimit))]
        public MarkerLayLimitCollection LayLimits
        {
            get
            {
                if (m_LayLimits == null)
                {
                    m_LayLimits = new MarkerLayLimitCollection();
                    
                    m_LayLimits.ListChanged += LayLimitsListChanged;
                }

                return m_LayLimits;
            }
        }

        /// <summary>
        /// Items are serialized as "AnnotationEntry" elements with that exact capitalization.
        /// </summary>
        [XmlElement(ElementName = "AnnotationEntry", Type = typeof(AnnotationEntry))]
        public AnnotationEntryCollection AnnotationEntries
        {
            get
            {
                if (m_AnnotationEntries == null)
                {
                    m_AnnotationEntries = new AnnotationEntryCollection();
                    
                    m_AnnotationEntries.ListChanged += AnnotationEntriesListChanged;
                }

                return m_AnnotationEntries;
            }
        }

        /// <summary>
        /// Items are serialized as "BlockBuffer" elements. The list's events are re-raised as
        /// "BlockBuffers".
        /// </summary>
        [XmlElement(ElementName = "BlockBuffer", Type = typeof(MarkerBlockBuffer))]
        public MarkerBlockBufferCollection BlockBuffers
        {
            get
            {
                if (m_BlockBuffers == null)
                {
                    m_BlockBuffers = new MarkerBlockBufferCollection();
                    
                    m_BlockBuffers.ListChanged += BlockBuffersListChanged;
                }

                return m_BlockBuffers;
            }
        }

        /// <summary>
        /// Created on first access. Every list change notifies "Segments".
        /// </summary>
        [XmlElement(ElementName = "segment", Type = typeof(Segment))]
        public SegmentCollection Segments
        {
            get
            {
                if (m_Segments == null)
                {
                    m_Segments = new SegmentCollection();
                    
                    m_Segments.ListChanged += SegmentsListChanged;
                }

                return m_Segments;
            }
        }

        /// <summary>
        /// Lazily created and subscribed, like the other lists.
        /// </summary>
        [XmlElement(ElementName = "matchingrule", Type = typeof(MarkerMatchingRule))]
        public MarkerMatchingRuleCollection MatchingRules
        {
            get
            {
                if (m_MatchingRules == null)
                {
                    m_MatchingRules = new MarkerMatchingRuleCollection();

                    m_MatchingRules.ListChanged += MatchingRulesListChanged;
                }

                return m_MatchingRules;
            }
        }

        /// <summary>
        /// Its entries are not checked against MarkerSpecialPieceNumberIndex.
        /// </summary>
        [XmlElement(ElementName = "specialpiecenumber", Type = typeof(SpecialPieceNumber))]
        public SpecialPieceNumberCollection SpecialPieceNumbers
        {
            get
            {
                if (m_SpecialPieceNumbers == null)
                {
                    m_SpecialPieceNumbers = new SpecialPieceNumberCollection();
                    
                    m_SpecialPieceNumbers.ListChanged += SpecialPieceNumbersListChanged;
                }

                return m_SpecialPieceNumbers;
            }
        }

        /// <summary>
        /// Lazily created like the others, but no handler is attached. Each string is written as a
        /// "modelnamevalue" element.
        /// </summary>
        [XmlElement(ElementName = "modelnamevalue", Type = typeof(string))]
        public StringCollection ModelNames
        {
            get
            {
                if (m_ModelNames == null)
                {
                    m_ModelNames = new StringCollection();
                }

                return m_ModelNames;
            }
        }

        /// <summary>
        /// Adding or removing bundles notifies "Bundles" but leaves AddNumberBundles unchanged.
        /// </summary>
        [XmlElement(ElementName = "bundle", Type = typeof(Bundle))]
        public BundleCollection Bundles
        {
            get
            {
                if (m_Bundles == null)
                {
                    m_Bundles = new BundleCollection();
                    
                    m_Bundles.ListChanged += BundlesListChanged;
                }

                return m_Bundles;
            }
        }

        /// <summary>
        /// The field is named m_MarkerPieces, but both the property and its notification use the
        /// name "Pieces". Items are written as "markerpiece" elements.
        /// </summary>
        [XmlElement(ElementName = "markerpiece", Type = typeof(MarkerPiece))]
        public MarkerPieceCollection Pieces
        {
            get
            {
                if (m_MarkerPieces == null)
                {
                    m_MarkerPieces = new MarkerPieceCollection();
                    
                    m_MarkerPieces.ListChanged += MarkerPiecesListChanged;
                }

                return m_MarkerPieces;
            }
        }

        /// <summary>
        /// Its element type comes from the Orders namespace. Changes notify "OrderModels".
        /// </summary>
        [XmlElement(ElementName = "ordermodel", Type = typeof(OrderModel))]
        public OrderModelCollection OrderModels
        {
            get
            {
                if (m_OrderModels == null)
                {
                    m_OrderModels = new OrderModelCollection();
                    
                    m_OrderModels.ListChanged += OrderModelsListChanged;
                }

                return m_OrderModels;
            }
        }

        /// <summary>
        /// Lazily created. Every list change notifies "CutDowns".
        /// </summary>
        [XmlElement(ElementName = "cutdown", Type = typeof(CutDown))]
        public CutDownCollection CutDowns
        {
            get
            {
                if (m_CutDowns == null)
                {
                    m_CutDowns = new CutDownCollection();
                    
                    m_CutDowns.ListChanged += CutDownsListChanged;
                }

                return m_CutDowns;
            }
        }

        /// <summary>
        /// Not linked to the two dynamic alteration counts above.
        /// </summary>
        [XmlElement(ElementName = "dynamicalteration", Type = typeof(DynamicAlteration))]
        public DynamicAlterationCollection DynamicAlterations
        {
            get
            {
                if (m_DynamicAlterations == null)
                {
                    m_DynamicAlterations = new DynamicAlterationCollection();
                    
                    m_DynamicAlterations.ListChanged += DynamicAlterationsListChanged;
                }

                return m_DynamicAlterations;
            }
        }

        /// <summary>
        /// Changes notify "Cartoons" but do not alter NumberOfCartoonData or AddNumberCartoons.
        /// </summary>
        [XmlElement(ElementName = "cartoon", Type = typeof(Cartoon))]
        public CartoonCollection Cartoons
        {
            get
            {
                if (m_Cartoons == null)
                {
                    m_Cartoons = new CartoonCollection();
                    
                    m_Cartoons.ListChanged += CartoonsListChanged;
                }

                return m_Cartoons;
            }
        }

        /// <summary>
        /// Not linked to TotalNumberOfPoints.
        /// </summary>
        [XmlElement(ElementName = "pointmapelement", Type = typeof(PointMapElement))]
        public PointMapElementCollection PointMapElements
        {
            get
            {
                if (m_PointMapElements == null)
                {
                    m_PointMapElements = new PointMapElementCollection();

                    m_PointMapElements.ListChanged += PointMapElementsListChanged;
                }

                return m_PointMapElements;
            }
        }

        /// <summary>
        /// The last lazily created list. It is distinct from LayLimits and is written as
        /// "laylimitextension" items.
        /// </summary>
        [XmlElement(ElementName = "laylimitextension", Type = typeof(MarkerLayLimitExtension))]
        public MarkerLayLimitExtensionCollection LayLimitExtensions
        {
            get
            {
                if (m_LayLimitExtensions == null)
                {
                    m_LayLimitExtensions = new MarkerLayLimitExtensionCollection();

                    m_LayLimitExtensions.ListChanged += LayLimitExtensionsListChanged;
                }

                return m_LayLimitExtensions;
            }
        }

        #endregion Collections

        /// <summary>
        /// Excluded from XML. The coordinates reach the document only through MarkerOriginX and
        /// MarkerOriginY, which read this getter and so create the point on demand.
        /// </summary>
        [XmlIgnore]
        public Point<int> Origin
        {
            get
            {
                if (m_Origin == null)
                {
                    m_Origin = new Point<int>();
                }

                return m_Origin;
            }
            // Unlike every other setter, this one has no equality check. Assigning the same
            // instance still notifies "Origin". Assigning null is accepted, and the next read then
            // creates a fresh point.
            set
            {
                m_Origin = value;

                NotifyPropertyChanged("Origin");
            }
        }

        /// <summary>
        /// Each handler ignores the sender and the event details. Any kind of list change, whether
        /// an add, a removal or an item edit, becomes one notification under the owning property's
        /// name.
        /// </summary>
        void NotchesListChanged(object sender, ListChangedEventArgs e)
        {
            NotifyPropertyChanged("Notches");
        }

        /// <summary>
        /// Re-raises LayLimits list changes as a "LayLimits" notification.
        /// </summary>
        void LayLimitsListChanged(object sender, ListChangedEventArgs e)
        {
            NotifyPropertyChanged("LayLimits");
        }

        /// <summary>
        /// Re-raises AnnotationEntries list changes as an "AnnotationEntries" notification.
        /// </summary>
        void AnnotationEntriesListChanged(object sender, ListChangedEventArgs e)
        {
            NotifyPropertyChanged("AnnotationEntries");
        }

        /// <summary>
        /// Re-raises BlockBuffers list changes as a "BlockBuffers" notification.
        /// </summary>
        void BlockBuffersListChanged(object sender, ListChangedEventArgs e)
        {
            NotifyPropertyChanged("BlockBuffers");
        }

        /// <summary>
        /// Re-raises Segments list changes as a "Segments" notification.
        /// </summary>
        void SegmentsListChanged(object sender, ListChangedEventArgs e)
        {
            NotifyPropertyChanged("Segments");
        }

        /// <summary>
        /// Re-raises MatchingRules list changes as a "MatchingRules" notification.
        /// </summary>
        void MatchingRulesListChanged(object sender, ListChangedEventArgs e)
        {
            NotifyPropertyChanged("MatchingRules");
        }

        /// <summary>
        /// Re-raises SpecialPieceNumbers list changes as a "SpecialPieceNumbers" notification.
        /// </summary>
        void SpecialPieceNumbersListChanged(object sender, ListChangedEventArgs e)
        {
            NotifyPropertyChanged("SpecialPieceNumbers");
        }

        /// <summary>
        /// Re-raises Bundles list changes as a "Bundles" notification.
        /// </summary>
        void BundlesListChanged(object sender, ListChangedEventArgs e)
        {
            NotifyPropertyChanged("Bundles");
        }

        /// <summary>
        /// Notifies "Pieces", matching the public property name rather than the m_MarkerPieces
        /// field.
        /// </summary>
        void MarkerPiecesListChanged(object sender, ListChangedEventArgs e)
        {
            NotifyPropertyChanged("Pieces");
        }

        /// <summary>
        /// Re-raises OrderModels list changes as an "OrderModels" notification.
        /// </summary>
        void OrderModelsListChanged(object sender, ListChangedEventArgs e)
        {
            NotifyPropertyChanged("OrderModels");
        }

        /// <summary>
        /// Re-raises CutDowns list changes as a "CutDowns" notification.
        /// </summary>
        void CutDownsListChanged(object sender, ListChangedEventArgs e)
        {
            NotifyPropertyChanged("CutDowns");
        }

        /// <summary>
        /// Re-raises DynamicAlterations list changes as a "DynamicAlterations" notification.
        /// </summary>
        void DynamicAlterationsListChanged(object sender, ListChangedEventArgs e)
        {
            NotifyPropertyChanged("DynamicAlterations");
        }

        /// <summary>
        /// Re-raises Cartoons list changes as a "Cartoons" notification.
        /// </summary>
        void CartoonsListChanged(object sender, ListChangedEventArgs e)
        {
            NotifyPropertyChanged("Cartoons");
        }
        
        /// <summary>
        /// Re-raises PointMapElements list changes as a "PointMapElements" notification.
        /// </summary>
        void PointMapElementsListChanged(object sender, ListChangedEventArgs e)
        {
            NotifyPropertyChanged("PointMapElements");
        }

        /// <summary>
        /// Re-raises LayLimitExtensions list changes as a "LayLimitExtensions" notification, the
        /// last of the list handlers.
        /// </summary>
        void LayLimitExtensionsListChanged(object sender, ListChangedEventArgs e)
        {
            NotifyPropertyChanged("LayLimitExtensions");
        }
    }
}
