namespace Talnonex.AccuMark.Data.Plots
{
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    /// <summary>
    /// Class PlotReport.
    /// Implements the <see cref="Talnonex.AccuMark.PropertyChangedNotifier" />
    /// </summary>
    /// <seealso cref="Talnonex.AccuMark.PropertyChangedNotifier" />
    public class PlotReport : PropertyChangedNotifier
    {
        #region Data Members

        /// <summary>
        /// The m_ marker name
        /// </summary>
        /// <value>The m_ marker name.</value>
        private String m_MarkerName = String.Empty;
        /// <summary>
        /// The m_ order number
        /// </summary>
        /// <value>The m_ order number.</value>
        private String m_OrderNumber = String.Empty;
        /// <summary>
        /// The m_ description
        /// </summary>
        /// <value>The m_ description.</value>
        private String m_Description = String.Empty;
        /// <summary>
        /// The m_ paper width
        /// </summary>
        /// <value>The m_ paper width.</value>
        private Double m_PaperWidth;
        /// <summary>
        /// The m_ paper length
        /// </summary>
        /// <value>The m_ paper length.</value>
        private Double m_PaperLength;
        /// <summary>
        /// The m_ rotation
        /// </summary>
        /// <value>The m_ rotation.</value>
        private Int16 m_Rotation;
        /// <summary>
        /// The m_ scale x
        /// </summary>
        /// <value>The m_ scale x.</value>
        private Int16 m_ScaleX;
        /// <summary>
        /// The m_ scale y
        /// </summary>
        /// <value>The m_ scale y.</value>
        private Int16 m_ScaleY;
        /// <summary>
        /// The m_ notch table
        /// </summary>
        /// <value>The m_ notch table.</value>
        private String m_NotchTable = String.Empty;
        /// <summary>
        /// The m_ marker plot param
        /// </summary>
        /// <value>The m_ marker plot param.</value>
        private String m_MarkerPlotParam = String.Empty;
        /// <summary>
        /// The m_ override count
        /// </summary>
        /// <value>The m_ override count.</value>
        private Int16 m_OverrideCount;
        /// <summary>
        /// The m_ model count
        /// </summary>
        /// <value>The m_ model count.</value>
        private Int16 m_ModelCount;
        /// <summary>
        /// The m_ perim tool
        /// </summary>
        /// <value>The m_ perim tool.</value>
        private Int16 m_PerimTool;
        /// <summary>
        /// The m_ complete
        /// </summary>
        /// <value>The m_ complete.</value>
        private String m_Complete = String.Empty;
        /// <summary>
        /// The m_ cloth width
        /// </summary>
        /// <value>The m_ cloth width.</value>
        private Double m_ClothWidth;
        /// <summary>
        /// The m_ cloth length
        /// </summary>
        /// <value>The m_ cloth length.</value>
        private Double m_ClothLength;
        /// <summary>
        /// The m_ utilization
        /// </summary>
        /// <value>The m_ utilization.</value>
        private Double m_Utilization;
        /// <summary>
        /// The m_ area
        /// </summary>
        /// <value>The m_ area.</value>
        private Double m_Area;
        /// <summary>
        /// The m_ plaid repeat
        /// </summary>
        /// <value>The m_ plaid repeat.</value>
        private Double m_PlaidRepeat;
        /// <summary>
        /// The m_ plaid offset
        /// </summary>
        /// <value>The m_ plaid offset.</value>
        private Double m_PlaidOffset;
        /// <summary>
        /// The m_ stripe repeat
        /// </summary>
        /// <value>The m_ stripe repeat.</value>
        private Double m_StripeRepeat;
        /// <summary>
        /// The m_ stripe offset
        /// </summary>
        /// <value>The m_ stripe offset.</value>
        private Double m_StripeOffset;
        /// <summary>
        /// The m_ total perimeter
        /// </summary>
        /// <value>The m_ total perimeter.</value>
        private Double m_TotalPerimeter;
        /// <summary>
        /// The m_ tot straight perim
        /// </summary>
        /// <value>The m_ tot straight perim.</value>
        private Double m_TotStraightPerim;
        /// <summary>
        /// The m_ tot curved perim
        /// </summary>
        /// <value>The m_ tot curved perim.</value>
        private Double m_TotCurvedPerim;
        /// <summary>
        /// The m_ tot internal length
        /// </summary>
        /// <value>The m_ tot internal length.</value>
        private Double m_TotInternalLength;
        /// <summary>
        /// The m_ tot straight i length
        /// </summary>
        /// <value>The m_ tot straight i length.</value>
        private Double m_TotStraightILength;
        /// <summary>
        /// The m_ tot curved i length
        /// </summary>
        /// <value>The m_ tot curved i length.</value>
        private Double m_TotCurvedILength;
        /// <summary>
        /// The m_ lay limits
        /// </summary>
        /// <value>The m_ lay limits.</value>
        private String m_LayLimits = String.Empty;
        /// <summary>
        /// The m_ matching
        /// </summary>
        /// <value>The m_ matching.</value>
        private String m_Matching = String.Empty;
        /// <summary>
        /// The m_ annotation
        /// </summary>
        /// <value>The m_ annotation.</value>
        private String m_Annotation = String.Empty;
        /// <summary>
        /// The m_ block buffer
        /// </summary>
        /// <value>The m_ block buffer.</value>
        private String m_BlockBuffer = String.Empty;
        /// <summary>
        /// The m_ order name
        /// </summary>
        /// <value>The m_ order name.</value>
        private String m_OrderName = String.Empty;
        /// <summary>
        /// The m_ total sizes
        /// </summary>
        /// <value>The m_ total sizes.</value>
        private Int16 m_TotalSizes;
        /// <summary>
        /// The m_ pt attr count
        /// </summary>
        /// <value>The m_ pt attr count.</value>
        private Int16[] m_PtAttrCnt;
        /// <summary>
        /// The m_ notch type count
        /// </summary>
        /// <value>The m_ notch type count.</value>
        private Int16[] m_NotchTypeCnt;
        /// <summary>
        /// The m_ intl count
        /// </summary>
        /// <value>The m_ intl count.</value>
        private Int16[] m_IntlCnt;
        /// <summary>
        /// The m_ tool
        /// </summary>
        /// <value>The m_ tool.</value>
        private Int16[] m_Tool;
        /// <summary>
        /// The m_ report overrides
        /// </summary>
        /// <value>The m_ report overrides.</value>
        private PlotReportOverrideCollection m_ReportOverrides;
        /// <summary>
        /// The m_ report order models
        /// </summary>
        /// <value>The m_ report order models.</value>
        private PlotReportOrderModelCollection m_ReportOrderModels;

        #endregion
        #region Properties

        /// <summary>
        /// Gets or sets the name of the marker.
        /// </summary>
        /// <value>The name of the marker.</value>
        [XmlAttribute()]
        public String MarkerName
        {
            get
            {
                return this.m_MarkerName;
            }
            // Each scalar setter here raises a change only when the new value differs, so
            // reassigning an equal value is silent. The notified name is always the C# property
            // name.
            set
            {
                // Strings start as String.Empty rather than null, so a report that was never
                // filled still writes the attribute with an empty value.
                if (PropertyChangedNotifier.AreStringsDifferent(value, this.m_MarkerName))
                {
                    this.m_MarkerName = value;
                    this.NotifyPropertyChanged("MarkerName");
                }
            }
        }

        /// <summary>
        /// Gets or sets the order number.
        /// </summary>
        /// <value>The order number.</value>
        [XmlAttribute()]
        public String OrderNumber
        {
            get
            {
                return this.m_OrderNumber;
            }
            set
            {
                if (PropertyChangedNotifier.AreStringsDifferent(value, this.m_OrderNumber))
                {
                    this.m_OrderNumber = value;
                    this.NotifyPropertyChanged("OrderNumber");
                }
            }
        }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>The description.</value>
        [XmlAttribute()]
        public String Description
        {
            get
            {
                return this.m_Description;
            }
            set
            {
                if (PropertyChangedNotifier.AreStringsDifferent(value, this.m_Description))
                {
                    this.m_Description = value;
                    this.NotifyPropertyChanged("Description");
                }
            }
        }

        /// <summary>
        /// Gets or sets the width of the paper.
        /// </summary>
        /// <value>The width of the paper.</value>
        [XmlAttribute()]
        public Double PaperWidth
        {
            get
            {
                return this.m_PaperWidth;
            }
            set
            {
                // Double comparison: NaN never equals itself, so assigning NaN raises a change
                // every time. 0.0 and -0.0 compare equal, so switching between them is silent and
                // the old sign is kept.
                if (value != this.m_PaperWidth)
                {
                    this.m_PaperWidth = value;
                    this.NotifyPropertyChanged("PaperWidth");
                }
            }
        }

        /// <summary>
        /// Gets or sets the length of the paper.
        /// </summary>
        /// <value>The length of the paper.</value>
        [XmlAttribute()]
        public Double PaperLength
        {
            get
            {
                return this.m_PaperLength;
            }
            set
            {
                if (value != this.m_PaperLength)
                {
                    this.m_PaperLength = value;
                    this.NotifyPropertyChanged("PaperLength");
                }
            }
        }

        /// <summary>
        /// Gets or sets the rotation.
        /// </summary>
        /// <value>The rotation.</value>
        [XmlAttribute()]
        public Int16 Rotation
        {
            get
            {
                return this.m_Rotation;
            }
            set
            {
                // Int16 limits this to -32768..32767. A file value outside that range makes
                // deserialization fail, and a C# cast such as (short)40000 wraps to -25536.
                if (value != this.m_Rotation)
                {
                    this.m_Rotation = value;
                    this.NotifyPropertyChanged("Rotation");
                }
            }
        }

        /// <summary>
        /// Gets or sets the scale x.
        /// </summary>
        /// <value>The scale x.</value>
        [XmlAttribute()]
        public Int16 ScaleX
        {
            get
            {
                return this.m_ScaleX;
            }
            set
            {
                if (value != this.m_ScaleX)
                {
                    this.m_ScaleX = value;
                    this.NotifyPropertyChanged("ScaleX");
                }
            }
        }

        /// <summary>
        /// Gets or sets the scale y.
        /// </summary>
        /// <value>The scale y.</value>
        [XmlAttribute()]
        public Int16 ScaleY
        {
            get
            {
                return this.m_ScaleY;
            }
            set
            {
                if (value != this.m_ScaleY)
                {
                    this.m_ScaleY = value;
                    this.NotifyPropertyChanged("ScaleY");
                }
            }
        }

        /// <summary>
        /// Gets or sets the notch table.
        /// </summary>
        /// <value>The notch table.</value>
        [XmlAttribute()]
        public String NotchTable
        {
            get
            {
                return this.m_NotchTable;
            }
            set
            {
                if (PropertyChangedNotifier.AreStringsDifferent(value, this.m_NotchTable))
                {
                    this.m_NotchTable = value;
                    this.NotifyPropertyChanged("NotchTable");
                }
            }
        }

        /// <summary>
        /// Gets or sets the name of the marker plot environment.
        /// </summary>
        /// <value>The name of the marker plot environment.</value>
        [XmlAttribute("MarkerPlotParam")]
        public String MarkerPlotEnvironmentName
        {
            // The XML attribute is "MarkerPlotParam" but the notification uses the property name.
            // Stored files follow the attribute name and bindings follow the C# name, so renaming
            // one does not rename the other.
            get
            {
                return this.m_MarkerPlotParam;
            }
            set
            {
                if (PropertyChangedNotifier.AreStringsDifferent(value, this.m_MarkerPlotParam))
                {
                    this.m_MarkerPlotParam = value;
                    this.NotifyPropertyChanged("MarkerPlotEnvironmentName");
                }
            }
        }

        /// <summary>
        /// Gets or sets the override count.
        /// </summary>
        /// <value>The override count.</value>
        [XmlAttribute("NumOverrides")]
        public Int16 OverrideCount
        {
            get
            {
                return this.m_OverrideCount;
            }
            set
            {
                // Read from "NumOverrides". Nothing in this class keeps it equal to
                // ReportOverrides.Count, so the two can disagree after loading or editing.
                if (value != this.m_OverrideCount)
                {
                    this.m_OverrideCount = value;
                    this.NotifyPropertyChanged("OverrideCount");
                }
            }
        }

        /// <summary>
        /// Gets or sets the models count.
        /// </summary>
        /// <value>The models count.</value>
        [XmlAttribute("NumModels")]
        public Int16 ModelsCount
        {
            get
            {
                return this.m_ModelCount;
            }
            set
            {
                // Read from "NumModels" and notified as "ModelsCount". Like OverrideCount, it is
                // not kept in step with ReportOrderModels.Count.
                if (value != this.m_ModelCount)
                {
                    this.m_ModelCount = value;
                    this.NotifyPropertyChanged("ModelsCount");
                }
            }
        }

        /// <summary>
        /// Gets or sets the perimeter tool.
        /// </summary>
        /// <value>The perimeter tool.</value>
        [XmlAttribute("PerimTool")]
        public Int16 PerimeterTool
        {
            get
            {
                return this.m_PerimTool;
            }
            set
            {
                if (value != this.m_PerimTool)
                {
                    this.m_PerimTool = value;
                    this.NotifyPropertyChanged("PerimeterTool");
                }
            }
        }

        /// <summary>
        /// Gets or sets the complete.
        /// </summary>
        /// <value>The complete.</value>
        [XmlAttribute()]
        public String Complete
        {
            get
            {
                return this.m_Complete;
            }
            set
            {
                if (PropertyChangedNotifier.AreStringsDifferent(value, this.m_Complete))
                {
                    this.m_Complete = value;
                    this.NotifyPropertyChanged("Complete");
                }
            }
        }

        /// <summary>
        /// Gets or sets the width of the cloth.
        /// </summary>
        /// <value>The width of the cloth.</value>
        [XmlAttribute()]
        public Double ClothWidth
        {
            get
            {
                return this.m_ClothWidth;
            }
            set
            {
                if (value != this.m_ClothWidth)
                {
                    this.m_ClothWidth = value;
                    this.NotifyPropertyChanged("ClothWidth");
                }
            }
        }

        /// <summary>
        /// Gets or sets the length of the cloth.
        /// </summary>
        /// <value>The length of the cloth.</value>
        [XmlAttribute()]
        public Double ClothLength
        {
            get
            {
                return this.m_ClothLength;
            }
            set
            {
                if (value != this.m_ClothLength)
                {
                    this.m_ClothLength = value;
                    this.NotifyPropertyChanged("ClothLength");
                }
            }
        }

        /// <summary>
        /// Gets or sets the utilization.
        /// </summary>
        /// <value>The utilization.</value>
        [XmlAttribute()]
        public Double Utilization
        {
            get
            {
                return this.m_Utilization;
            }
            set
            {
                // No range check is applied to this or the other Double values, so negatives, zero
                // and values above any expected maximum are all accepted.
                if (value != this.m_Utilization)
                {
                    this.m_Utilization = value;
                    this.NotifyPropertyChanged("Utilization");
                }
            }
        }

        /// <summary>
        /// Gets or sets the area.
        /// </summary>
        /// <value>The area.</value>
        [XmlAttribute()]
        public Double Area
        {
            get
            {
                return this.m_Area;
            }
            set
            {
                if (value != this.m_Area)
                {
                    this.m_Area = value;
                    this.NotifyPropertyChanged("Area");
                }
            }
        }

        /// <summary>
        /// Gets or sets the plaid repeat.
        /// </summary>
        /// <value>The plaid repeat.</value>
        [XmlAttribute()]
        public Double PlaidRepeat
        {
            get
            {
                return this.m_PlaidRepeat;
            }
            set
            {
                if (value != this.m_PlaidRepeat)
                {
                    this.m_PlaidRepeat = value;
                    this.NotifyPropertyChanged("PlaidRepeat");
                }
            }
        }

        /// <summary>
        /// Gets or sets the plaid offset.
        /// </summary>
        /// <value>The plaid offset.</value>
        [XmlAttribute()]
        public Double PlaidOffset
        {
            get
            {
                return this.m_PlaidOffset;
            }
            set
            {
                if (value != this.m_PlaidOffset)
                {
                    this.m_PlaidOffset = value;
                    this.NotifyPropertyChanged("PlaidOffset");
                }
            }
        }

        /// <summary>
        /// Gets or sets the stripe repeat.
        /// </summary>
        /// <value>The stripe repeat.</value>
        [XmlAttribute()]
        public Double StripeRepeat
        {
            get
            {
                return this.m_StripeRepeat;
            }
            set
            {
                if (value != this.m_StripeRepeat)
                {
                    this.m_StripeRepeat = value;
                    this.NotifyPropertyChanged("StripeRepeat");
                }
            }
        }

        /// <summary>
        /// Gets or sets the stripe offset.
        /// </summary>
        /// <value>The stripe offset.</value>
        [XmlAttribute()]
        public Double StripeOffset
        {
            get
            {
                return this.m_StripeOffset;
            }
            set
            {
                if (value != this.m_StripeOffset)
                {
                    this.m_StripeOffset = value;
                    this.NotifyPropertyChanged("StripeOffset");
                }
            }
        }

        /// <summary>
        /// Gets or sets the total perimeter.
        /// </summary>
        /// <value>The total perimeter.</value>
        [XmlAttribute("TotalPerim")]
        public Double TotalPerimeter
        {
            get
            {
                return this.m_TotalPerimeter;
            }
            set
            {
                // Several totals use shortened attribute names (TotalPerim, TotStraightPerim, and
                // so on) that must stay unchanged to read existing files. The notified name is the
                // long property name.
                if (value != this.m_TotalPerimeter)
                {
                    this.m_TotalPerimeter = value;
                    this.NotifyPropertyChanged("TotalPerimeter");
                }
            }
        }

        /// <summary>
        /// Gets or sets the total straight perimeter.
        /// </summary>
        /// <value>The total straight perimeter.</value>
        [XmlAttribute("TotStraightPerim")]
        public Double TotalStraightPerimeter
        {
            get
            {
                return this.m_TotStraightPerim;
            }
            set
            {
                if (value != this.m_TotStraightPerim)
                {
                    this.m_TotStraightPerim = value;
                    this.NotifyPropertyChanged("TotalStraightPerimeter");
                }
            }
        }

        /// <summary>
        /// Gets or sets the total curved perimeter.
        /// </summary>
        /// <value>The total curved perimeter.</value>
        [XmlAttribute("TotCurvedPerim")]
        public Double TotalCurvedPerimeter
        {
            get
            {
                return this.m_TotCurvedPerim;
            }
            set
            {
                if (value != this.m_TotCurvedPerim)
                {
                    this.m_TotCurvedPerim = value;
                    this.NotifyPropertyChanged("TotalCurvedPerimeter");
                }
            }
        }

        /// <summary>
        /// Gets or sets the total internal length.
        /// </summary>
        /// <value>The total internal length.</value>
        [XmlAttribute("TotInternalLength")]
        public Double TotalInternalLength
        {
            get
            {
                return this.m_TotInternalLength;
            }
            set
            {
                if (value != this.m_TotInternalLength)
                {
                    this.m_TotInternalLength = value;
                    this.NotifyPropertyChanged("TotalInternalLength");
                }
            }
        }

        /// <summary>
        /// Gets or sets the total straight internal length.
        /// </summary>
        /// <value>The total straight internal length.</value>
        [XmlAttribute("TotStraightILength")]
        public Double TotalStraightInternalLength
        {
            get
            {
                return this.m_TotStraightILength;
            }
            set
            {
                if (value != this.m_TotStraightILength)
                {
                    this.m_TotStraightILength = value;
                    this.NotifyPropertyChanged("TotalStraightInternalLength");
                }
            }
        }

        /// <summary>
        /// Gets or sets the total curved internal length.
        /// </summary>
        /// <value>The total curved internal length.</value>
        [XmlAttribute("TotCurvedILength")]
        public Double TotalCurvedInternalLength
        {
            get
            {
                return this.m_TotCurvedILength;
            }
            set
            {
                if (value != this.m_TotCurvedILength)
                {
                    this.m_TotCurvedILength = value;
                    this.NotifyPropertyChanged("TotalCurvedInternalLength");
                }
            }
        }

        /// <summary>
        /// Gets or sets the name of the lay limits.
        /// </summary>
        /// <value>The name of the lay limits.</value>
        [XmlAttribute("LayLimits")]
        public String LayLimitsName
        {
            get
            {
                return this.m_LayLimits;
            }
            set
            {
                if (PropertyChangedNotifier.AreStringsDifferent(value, this.m_LayLimits))
                {
                    this.m_LayLimits = value;
                    this.NotifyPropertyChanged("LayLimitsName");
                }
            }
        }

        /// <summary>
        /// Gets or sets the name of the matching.
        /// </summary>
        /// <value>The name of the matching.</value>
        [XmlAttribute("Matching")]
        public String MatchingName
        {
            get
            {
                return this.m_Matching;
            }
            set
            {
                if (PropertyChangedNotifier.AreStringsDifferent(value, this.m_Matching))
                {
                    this.m_Matching = value;
                    this.NotifyPropertyChanged("MatchingName");
                }
            }
        }

        /// <summary>
        /// Gets or sets the name of the annotation.
        /// </summary>
        /// <value>The name of the annotation.</value>
        [XmlAttribute("Annotation")]
        public String AnnotationName
        {
            get
            {
                return this.m_Annotation;
            }
            set
            {
                if (PropertyChangedNotifier.AreStringsDifferent(value, this.m_Annotation))
                {
                    this.m_Annotation = value;
                    this.NotifyPropertyChanged("AnnotationName");
                }
            }
        }

        /// <summary>
        /// Gets or sets the name of the block buffer.
        /// </summary>
        /// <value>The name of the block buffer.</value>
        [XmlAttribute("BlockBuffer")]
        public String BlockBufferName
        {
            get
            {
                return this.m_BlockBuffer;
            }
            set
            {
                if (PropertyChangedNotifier.AreStringsDifferent(value, this.m_BlockBuffer))
                {
                    this.m_BlockBuffer = value;
                    this.NotifyPropertyChanged("BlockBufferName");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the name of the order.
        /// </summary>
        /// <value>The name of the order.</value>
        [XmlAttribute()]
        public String OrderName
        {
            get
            {
                return this.m_OrderName;
            }
            set
            {
                if (PropertyChangedNotifier.AreStringsDifferent(value, this.m_OrderName))
                {
                    this.m_OrderName = value;
                    this.NotifyPropertyChanged("OrderName");
                }
            }
        }

        /// <summary>
        /// Gets or sets the total sizes.
        /// </summary>
        /// <value>The total sizes.</value>
        [XmlAttribute()]
        public Int16 TotalSizes
        {
            get
            {
                return this.m_TotalSizes;
            }
            set
            {
                if (value != this.m_TotalSizes)
                {
                    this.m_TotalSizes = value;
                    this.NotifyPropertyChanged("TotalSizes");
                }
            }
        }

        /// <summary>
        /// Gets or sets the point attribute count.
        /// </summary>
        /// <value>The point attribute count.</value>
        [XmlAttribute("PtAttrCnt")]
        public Int16[] PointAttributeCount
        {
            // May be null, since no default array is created, unlike the collections below. A null
            // array writes no attribute, and a missing attribute leaves it null on read.
            get
            {
                return this.m_PtAttrCnt;
            }
            set
            {
                // Int16[] as an attribute is written as one space-separated list; for example, {3,
                // 0, 12} becomes PtAttrCnt="3 0 12".
                this.m_PtAttrCnt = value;
                // No equality check: every assignment notifies, even with the same array. The
                // array is kept by reference, so writing its elements later raises nothing.
                this.NotifyPropertyChanged("PointAttributeCount");
            }
        }

        /// <summary>
        /// Gets or sets the notch type count.
        /// </summary>
        /// <value>The notch type count.</value>
        [XmlAttribute("NotchTypeCnt")]
        public Int16[] NotchTypeCount
        {
            get
            {
                return this.m_NotchTypeCnt;
            }
            set
            {
                // Same rules as PointAttributeCount: nullable, space-separated in XML, notifies on
                // every assignment, and element writes go unnoticed.
                this.m_NotchTypeCnt = value;
                this.NotifyPropertyChanged("NotchTypeCount");
            }
        }

        /// <summary>
        /// Gets or sets the internal count.
        /// </summary>
        /// <value>The internal count.</value>
        [XmlAttribute("IntlCnt")]
        public Int16[] InternalCount
        {
            get
            {
                return this.m_IntlCnt;
            }
            set
            {
                // Same array rules as PointAttributeCount; the attribute name is "IntlCnt".
                this.m_IntlCnt = value;
                this.NotifyPropertyChanged("InternalCount");
            }
        }

        /// <summary>
        /// Gets or sets the tool.
        /// </summary>
        /// <value>The tool.</value>
        [XmlAttribute()]
        public Int16[] Tool
        {
            get
            {
                return this.m_Tool;
            }
            set
            {
                // Same array rules as PointAttributeCount, written under "Tool".
                this.m_Tool = value;
                this.NotifyPropertyChanged("Tool");
            }
        }

        /// <summary>
        /// Gets the report overrides.
        /// </summary>
        /// <value>The report overrides.</value>
        [XmlElement("ReportOverride")]
        public PlotReportOverrideCollection ReportOverrides
        {
            get
            {
                // Getter-only and created lazily, so XmlSerializer fills this list through the
                // getter. Each ListChanged is forwarded as "ReportOverrides".
                if (this.m_ReportOverrides == null)
                {
                    this.m_ReportOverrides = new PlotReportOverrideCollection();
                    this.m_ReportOverrides.ListChanged += ReportOverridesListChanged;
                }
                return this.m_ReportOverrides;
            }
        }
        /// <summary>
        /// Gets the report order models.
        /// </summary>
        /// <value>The report order models.</value>
        [XmlElement("ReportOrderModel")]
        public PlotReportOrderModelCollection ReportOrderModels
        {
            get
            {
                if (this.m_ReportOrderModels == null)
                {
                    // Same lazy creation and forwarding as ReportOverrides, raised as
                    // "ReportOrderModels".
                    this.m_ReportOrderModels = new PlotReportOrderModelCollection();
                    this.m_ReportOrderModels.ListChanged += ReportOrderModelsListChanged;
                }
                return this.m_ReportOrderModels;
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Reports the overrides list changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="eventArgs">The <see cref="System.ComponentModel.ListChangedEventArgs" /> instance containing the event data.</param>
        private void ReportOverridesListChanged(object sender, ListChangedEventArgs eventArgs)
        {
            // Every kind of list change is collapsed into one property notification and the event
            // details are dropped, so listeners must re-read the whole collection.
            this.NotifyPropertyChanged("ReportOverrides");
        }
        /// <summary>
        /// Reports the order models list changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="eventArgs">The <see cref="System.ComponentModel.ListChangedEventArgs" /> instance containing the event data.</param>
        private void ReportOrderModelsListChanged(object sender, ListChangedEventArgs eventArgs)
        {
            this.NotifyPropertyChanged("ReportOrderModels");
        }

        #endregion
    }
}
