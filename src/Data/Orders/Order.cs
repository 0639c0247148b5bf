/*
 * Models a stored order: scalar settings such as width, target length and utilization, the names
 * of related data items, four collections (plaids, stripes, models, constructs) and a
 * shrink/stretch point. Each setter raises a property-change notification only when the value
 * differs. Each collection and the point are created on first read with a handler that re-raises
 * their own changes as a change of the owning property, so a listener on the order also sees
 * nested edits. LoadOrder fetches an order from a named device and area. The copy constructor
 * builds new nested objects from the source's through their own constructors.
 */
namespace Talnonex.AccuMark.Data.Orders
{
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using Microsoft.Practices.EnterpriseLibrary.Common;
    using Microsoft.Practices.EnterpriseLibrary.Common.Utility;
    using Microsoft.Practices.EnterpriseLibrary.Validation;
    using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
    using Talnonex.AccuMark.Generics;

    /// <summary>
    /// This class will represent an order containing 
    ///    1. all of the miscellaneous settings for an order - targetutilization, lenght, etc.
    ///    2. a list of models within the order as well as which constructs each comprises
    ///    
    /// </summary>
    [XmlRoot]
    public sealed class Order : AccuMarkData
    {
        #region Private Data Members

        /// <summary>
        /// Backing fields for the serialized properties. Strings start empty rather than null, and
        /// the collections and shrink point start null and are created by their getters on first
        /// read.
        /// </summary>
        private bool m_FiveStarMatch = false;
        private double m_Width = 0.0;
        private double m_TargetLength = 0.0;
        /// <summary>
        /// This field and m_ShrinkStretchUsage have no initializer, so they start at 0 and at the
        /// enum's zero value.
        /// </summary>
        private double m_TargetUtilization;
        private bool m_EntryAnnotation = false;
        private ShrinkStretchUsageType m_ShrinkStretchUsage;
        private bool m_EntryBatchImage = false;
        private bool m_OffsetExt = false;
        private bool m_EntryColorways = false;
        private string m_Description = string.Empty;
        private string m_Number = string.Empty;
        private string m_MarkerName = string.Empty;
        private string m_LayLimitName = string.Empty;
        private string m_AnnotationName = string.Empty;
        private string m_BlockBufferName = string.Empty;
        private string m_MatchingName = string.Empty;
        private string m_NotchEnvironmentName = string.Empty;
        private string m_BlockFuseName = string.Empty;
        private string m_LayRuleName = string.Empty;
        /// <summary>
        /// Stay null until the Plaids, Stripes, ShrinkStretch, Models or Constructs getter first
        /// runs; read them through those getters so the change handlers are attached.
        /// </summary>
        private OrderMatchingAxisCollection m_Plaids = null;
        private OrderMatchingAxisCollection m_Stripes = null;
        private Talnonex.AccuMark.Generics.Point<double> m_Shrink = null;
        private OrderModelCollection m_Models = null;
        private OrderConstructCollection m_Constructs = null;
        private float m_Weight = 0.0f;
        private float m_Cost = 0.0f;
        /// <summary>
        /// Holds CopyMarker until another value is set or loaded.
        /// </summary>
        private LayRuleType m_LayRuleType = LayRuleType.CopyMarker;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the Order class named "Unknown"
        /// </summary>
        public Order()
        {
            // Name belongs to the AccuMarkData base; this overload leaves StorageArea unassigned.
            this.Name = "Unknown";
        }

        /// <summary>
        /// Alternative constructor information
        /// </summary>
        /// <param name="area"></param>
        /// <param name="name"></param>
        public Order(StorageArea area, string name)
        {
            // Sets both base-class properties, the order's name and the storage area it belongs
            // to.
            this.Name = name;
            this.StorageArea = area;
        }

        /// <summary>
        /// Copy constructor for the Order class
        /// </summary>
        /// <param name="order"></param>
        public Order(Order order)
        {
            // Values go through the public setters, so each one that differs from the new order's
            // default raises a change notification during construction.
            Description = order.Description;
            Number = order.Number;
            MarkerName = order.MarkerName;
            LayLimitName = order.LayLimitName;
            AnnotationName = order.AnnotationName;
            BlockBufferName = order.BlockBufferName;
            MatchingName = order.MatchingName;
            NotchEnvironmentName = order.NotchEnvironmentName;
            BlockFuseName = order.BlockFuseName;
            LayRuleName = order.LayRuleName;
            FiveStarMatching = order.FiveStarMatching;
            LayRuleType = order.LayRuleType;
            Width = order.Width;
            TargetLength = order.TargetLength;
            TargetUtilization = order.TargetUtilization;
            EntryAnnotation = order.EntryAnnotation;
            ShrinkStretchUsage = order.ShrinkStretchUsage;
            EntryBatchImage = order.EntryBatchImage;
            OffsetExt = order.OffsetExt;
            EntryColorways = order.EntryColorways;

            // Reading Plaids and Stripes on the new order creates those collections and attaches
            // their handlers before the first Add, so each added copy raises a Plaids or Stripes
            // notification. An empty source list leaves the new collection empty but created.
            order.Plaids.ForEach(plaid =>
            {
                Plaids.Add(new OrderMatchingAxis(plaid));
            });

            order.Stripes.ForEach(stripe =>
            {
                Stripes.Add(new OrderMatchingAxis(stripe));
            });

            // The source's getter never returns null, because it creates a default point when none
            // exists, so the Point<double> constructor always receives an object. The setter then
            // hooks the new point's PropertyChanged.
            ShrinkStretch = new Point<double>(order.ShrinkStretch);

            // Models and constructs are rebuilt item by item with new OrderModel and
            // OrderConstruct objects, so the two orders' lists hold different instances.
            order.Models.ForEach(orderModel =>
            {
                Models.Add(new OrderModel(orderModel));
            });

            order.Constructs.ForEach(orderConstruct =>
            {
                Constructs.Add(new OrderConstruct(orderConstruct));
            });

            // Weight and Cost come last; the order of these assignments changes only the sequence
            // in which notifications fire, not the resulting values.
            Weight = order.Weight;
            Cost = order.Cost;
        }

        #endregion

        /// <summary>
        /// Resolves the storage area from the device and area names, describes the order as a
        /// DataItem carrying that area's database version, and loads it typed as Order. Any
        /// exception thrown by these calls is caught, and the method then returns null, so callers
        /// test the result for null instead of catching.
        /// </summary>
        static public Order LoadOrder(string orderName, string device, string area)
        {
            // Stays null unless LoadTypedDataItem returns without throwing.
            Order order = null;
            
            try
            {
                StorageArea storageArea = AccuMark.GetStorageArea(device, area);
                // The item takes the DbVersion of the area being read, so the load uses that
                // area's version.
                DataItem item = new DataItem(storageArea.DbVersion, orderName, AccuMarkDataType.Order);
                order = storageArea.LoadTypedDataItem<Order>(item);
            }
            catch
            {
                
            }

            // Null when any step threw.
            return order;
        }

        #region Accessors/Mutators

        /// <summary>
        /// Null is stored as an empty string. Assigning null when the value is "A1" sets it to
        /// empty and notifies once; assigning null again does nothing. Non-null values notify only
        /// when AreStringsDifferent reports a difference. The 50-character limit is not enforced by
        /// the setter; a longer value is stored, and it is only reported when Enterprise Library
        /// validation is run over the order.
        /// </summary>
        [XmlAttribute]
        [StringLengthValidatorAttribute(50)]
        public string Number
        {
            get { return m_Number; }
            set
            {
                if (value == null)
                {
                    if (this.m_Number != string.Empty)
                    {
                        this.m_Number = string.Empty;
                        NotifyPropertyChanged("Number");
                    }
                }
                else
                {
                    if (PropertyChangedNotifier.AreStringsDifferent(value, this.m_Number))
                    {
                        this.m_Number = value;
                        NotifyPropertyChanged("Number");
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same null-to-empty rule and 50-character validator as Number.
        /// </summary>
        [StringLengthValidatorAttribute(50)]
        [XmlAttribute]
        public string Description
        {
            get { return m_Description; }
            set
            {
                if (value == null)
                {
                    if (this.m_Description != string.Empty)
                    {
                        this.m_Description = string.Empty;
                        NotifyPropertyChanged("Description");
                    }
                }
                else
                {
                    if (PropertyChangedNotifier.AreStringsDifferent(value, this.m_Description))
                    {
                        this.m_Description = value;
                        NotifyPropertyChanged("Description");
                    }
                }
            }
        }

        /// <summary>
        /// This property and the seven name properties after it follow the Number pattern, each
        /// raising a notification under its own property name.
        /// </summary>
        [StringLengthValidatorAttribute(50)]
        [XmlAttribute]
        public string MarkerName
        {
            get { return m_MarkerName; }
            set
            {
                if (value == null)
                {
                    if (this.m_MarkerName != string.Empty)
                    {
                        this.m_MarkerName = string.Empty;
                        NotifyPropertyChanged("MarkerName");
                    }
                }
                else
                {
                    if (PropertyChangedNotifier.AreStringsDifferent(value, this.m_MarkerName))
                    {
                        this.m_MarkerName = value;
                        NotifyPropertyChanged("MarkerName");
                    }
                }
            }
        }

        [StringLengthValidatorAttribute(50)]
        [XmlAttribute]
        public string LayLimitName
        {
            get { return m_LayLimitName; }
            set
            {
                if (value == null)
                {
                    if (this.m_LayLimitName != string.Empty)
                    {
                        this.m_LayLimitName = string.Empty;
                        NotifyPropertyChanged("LayLimitName");
                    }
                }
                else
                {
                    if (PropertyChangedNotifier.AreStringsDifferent(value, this.m_LayLimitName))
                    {
                        this.m_LayLimitName = value;
                        NotifyPropertyChanged("LayLimitName");
                    }
                }
            }
        }

        [StringLengthValidatorAttribute(50)]
        [XmlAttribute]
        public string AnnotationName
        {
            get { return m_AnnotationName; }
            set
            {
                if (value == null)
                {
                    if (this.m_AnnotationName != string.Empty)
                    {
                        this.m_AnnotationName = string.Empty;
                        NotifyPropertyChanged("AnnotationName");
                    }
                }
                else
                {
                    if (PropertyChangedNotifier.AreStringsDifferent(value, this.m_AnnotationName))
                    {
                        this.m_AnnotationName = value;
                        NotifyPropertyChanged("AnnotationName");
                    }
                }
            }
        }

        [StringLengthValidatorAttribute(50)]
        [XmlAttribute]
        public string BlockFuseName
        {
            get { return m_BlockFuseName; }
            set
            {
                if (value == null)
                {
                    if (this.m_BlockFuseName != string.Empty)
                    {
                        this.m_BlockFuseName = string.Empty;
                        NotifyPropertyChanged("BlockFuseName");
                    }
                }
                else
                {
                    if (PropertyChangedNotifier.AreStringsDifferent(value, this.m_BlockFuseName))
                    {
                        this.m_BlockFuseName = value;
                        NotifyPropertyChanged("BlockFuseName");
                    }
                }
            }
        }

        [StringLengthValidatorAttribute(50)]
        [XmlAttribute]
        public string BlockBufferName
        {
            get { return m_BlockBufferName; }
            set
            {
                if (value == null)
                {
                    if (this.m_BlockBufferName != string.Empty)
                    {
                        this.m_BlockBufferName = string.Empty;
                        NotifyPropertyChanged("BlockBufferName");
                    }
                }
                else
                {
                    if (PropertyChangedNotifier.AreStringsDifferent(value, this.m_BlockBufferName))
                    {
                        this.m_BlockBufferName = value;
                        NotifyPropertyChanged("BlockBufferName");
                    }
                }
            }
        }

        [StringLengthValidatorAttribute(50)]
        [XmlAttribute]
        public string NotchEnvironmentName
        {
            get { return m_NotchEnvironmentName; }
            set
            {
                if (value == null)
                {
                    if (this.m_NotchEnvironmentName != string.Empty)
                    {
                        this.m_NotchEnvironmentName = string.Empty;
                        NotifyPropertyChanged("NotchEnvironmentName");
                    }
                }
                else
                {
                    if (PropertyChangedNotifier.AreStringsDifferent(value, this.m_NotchEnvironmentName))
                    {
                        this.m_NotchEnvironmentName = value;
                        NotifyPropertyChanged("NotchEnvironmentName");
                    }
                }
            }
        }

        [StringLengthValidatorAttribute(50)]
        [XmlAttribute]
        public string MatchingName
        {
            get { return m_MatchingName; }
            set
            {
                if (value == null)
                {
                    if (this.m_MatchingName != string.Empty)
                    {
                        this.m_MatchingName = string.Empty;
                        NotifyPropertyChanged("MatchingName");
                    }
                }
                else
                {
                    if (PropertyChangedNotifier.AreStringsDifferent(value, this.m_MatchingName))
                    {
                        this.m_MatchingName = value;
                        NotifyPropertyChanged("MatchingName");
                    }
                }
            }
        }

        [StringLengthValidatorAttribute(50)]
        [XmlAttribute]
        public string LayRuleName
        {
            get { return m_LayRuleName; }
            set
            {
                if (value == null)
                {
                    if (this.m_LayRuleName != string.Empty)
                    {
                        this.m_LayRuleName = string.Empty;
                        NotifyPropertyChanged("LayRuleName");
                    }
                }
                else
                {
                    if (PropertyChangedNotifier.AreStringsDifferent(value, this.m_LayRuleName))
                    {
                        this.m_LayRuleName = value;
                        NotifyPropertyChanged("LayRuleName");
                    }
                }
            }
        }

        /// <summary>
        /// The validator accepts 0 and anything larger, with no upper check. A negative width such
        /// as -1 is still stored and notified by the setter, and it is only flagged when validation
        /// runs.
        /// </summary>
        [RangeValidatorAttribute(0.0d, RangeBoundaryType.Inclusive, Double.MaxValue, RangeBoundaryType.Ignore)]
        [XmlAttribute]
        public double Width
        {
            get { return m_Width; }
            set
            {
                if(value != this.m_Width)
                {
                    this.m_Width = value;
                    NotifyPropertyChanged("Width");
                }
            }
        }

        /// <summary>
        /// The upper bound is given as Single.MaxValue but marked Ignore, so only the inclusive
        /// lower bound of 0 applies. The float is widened to double for the check.
        /// </summary>
        [RangeValidatorAttribute(0.0d, RangeBoundaryType.Inclusive, (double)Single.MaxValue, RangeBoundaryType.Ignore)]
        [XmlAttribute]
        public float Cost
        {
            get { return m_Cost; }
            set
            {
                if (value != this.m_Cost)
                {
                    this.m_Cost = value;
                    NotifyPropertyChanged("Cost");
                }
            }
        }

        /// <summary>
        /// Validated the same way as Cost: 0 passes, -0.5 is reported, and there is no upper limit.
        /// </summary>
        [RangeValidatorAttribute(0.0d, RangeBoundaryType.Inclusive, (double)Single.MaxValue, RangeBoundaryType.Ignore)]
        [XmlAttribute]
        public float Weight
        {
            get { return m_Weight; }
            set
            {
                if (value != this.m_Weight)
                {
                    this.m_Weight = value;
                    NotifyPropertyChanged("Weight");
                }
            }
        }

        [RangeValidatorAttribute(0.0d, RangeBoundaryType.Inclusive, Double.MaxValue, RangeBoundaryType.Ignore)]
        [XmlAttribute]
        public double TargetLength
        {
            get { return m_TargetLength; }
            set
            {
                if (value != this.m_TargetLength)
                {
                    this.m_TargetLength = value;
                    NotifyPropertyChanged("TargetLength");
                }
            }
        }

        /// <summary>
        /// Both bounds are inclusive, so 0 and 100 pass validation while -0.1 or 100.5 are
        /// reported. The setter itself stores any value, and the field starts at 0.
        /// </summary>
        [RangeValidatorAttribute(0.0d, RangeBoundaryType.Inclusive, 100.0d, RangeBoundaryType.Inclusive)]
        [XmlAttribute]
        public double TargetUtilization
        {
            get { return m_TargetUtilization; }
            set
            {
                if (value != this.m_TargetUtilization)
                {
                    this.m_TargetUtilization = value;
                    NotifyPropertyChanged("TargetUtilization");
                }
            }
        }

        /// <summary>
        /// Without a name argument, XmlAttribute uses the property name, so the attribute is
        /// written as FiveStarMatching.
        /// </summary>
        [XmlAttribute]
        public bool FiveStarMatching
        {
            get { return m_FiveStarMatch; }
            set
            {
                if (value != this.m_FiveStarMatch)
                {
                    this.m_FiveStarMatch = value;
                    NotifyPropertyChanged("FiveStarMatching");
                }
            }
        }

        /// <summary>
        /// XmlSerializer writes the enum as its member name, so a default order carries CopyMarker.
        /// </summary>
        [XmlAttribute]
        public LayRuleType LayRuleType
        {
            get { return this.m_LayRuleType; }
            set
            {
                if (value != this.m_LayRuleType)
                {
                    this.m_LayRuleType = value;
                    NotifyPropertyChanged("LayRuleType");
                }
            }
        }

        [XmlAttribute]
        public bool EntryAnnotation
        {
            get { return m_EntryAnnotation; }
            set
            {
                if (value != this.m_EntryAnnotation)
                {
                    this.m_EntryAnnotation = value;
                    NotifyPropertyChanged("EntryAnnotation");
                }
            }
        }

        /// <summary>
        /// Starts at the enum's zero value, because its field has no initializer.
        /// </summary>
        [XmlAttribute]
        public ShrinkStretchUsageType ShrinkStretchUsage
        {
            get { return m_ShrinkStretchUsage; }
            set
            {
                if (value != this.m_ShrinkStretchUsage)
                {
                    this.m_ShrinkStretchUsage = value;
                    NotifyPropertyChanged("ShrinkStretchUsage");
                }
            }
        }

        [XmlAttribute]
        public bool EntryBatchImage
        {
            get { return m_EntryBatchImage; }
            set
            {
                if (value != this.m_EntryBatchImage)
                {
                    this.m_EntryBatchImage = value;
                    NotifyPropertyChanged("EntryBatchImage");
                }
            }
        }

        [XmlAttribute]
        public bool OffsetExt
        {
            get { return m_OffsetExt; }
            set
            {
                if (value != this.m_OffsetExt)
                {
                    this.m_OffsetExt = value;
                    NotifyPropertyChanged("OffsetExt");
                }
            }
        }

        [XmlAttribute]
        public bool EntryColorways
        {
            get { return m_EntryColorways; }
            set
            {
                if (value != this.m_EntryColorways)
                {
                    this.m_EntryColorways = value;
                    NotifyPropertyChanged("EntryColorways");
                }
            }
        }

        /// <summary>
        /// Gets the collection of plaids set for this Order,
        /// created upon the first 'get'
        /// </summary>
        [XmlElement("Plaid")]
        public OrderMatchingAxisCollection Plaids
        {
            // The list exists only after the first read. XmlSerializer fills this get-only
            // property by reading it and adding each Plaid element, so the handler is already
            // attached when deserialized items arrive, and each one raises a Plaids notification.
            get
            {
                if (this.m_Plaids == null)
                {
                    this.m_Plaids = new OrderMatchingAxisCollection();
                    this.m_Plaids.ListChanged += new System.ComponentModel.ListChangedEventHandler(OnPlaidsChanged);
                }
                return this.m_Plaids;
            }
        }

        /// <summary>
        /// Gets the collection of stripes which may be set on this Order
        /// </summary>
        [XmlElement("Stripe")]
        public OrderMatchingAxisCollection Stripes
        {
            // Follows the same lazy pattern as Plaids, serialized as repeated Stripe elements with
            // no wrapper element.
            get
            {
                if (this.m_Stripes == null)
                {
                    this.m_Stripes = new OrderMatchingAxisCollection();
                    this.m_Stripes.ListChanged += new System.ComponentModel.ListChangedEventHandler(OnStripesChanged);
                }
                return this.m_Stripes;
            }
        }

        /// <summary>
        /// Gets/sets the shrink stretch
        /// </summary>
        [XmlElement]
        [NotNullValidator]
        public Talnonex.AccuMark.Generics.Point<double> ShrinkStretch
        {
            // Never returns null: an unset or null-assigned point is replaced on read by a new
            // default point with the change handler attached.
            get
            {
                if (this.m_Shrink == null)
                {
                    this.m_Shrink = new Talnonex.AccuMark.Generics.Point<double>();
                    this.m_Shrink.PropertyChanged += new PropertyChangedEventHandler(ShrinkPropertyChanged);
                }
                return this.m_Shrink;
            }
            set
            {
                // Assigning the same instance is ignored, so a handler is never attached twice.
                // For a different instance, the handler is first removed from the old point;
                // otherwise edits to a discarded point would still raise ShrinkStretch on this
                // order. Removing with a new delegate works because delegates to the same method
                // and target compare equal.
                if (!object.ReferenceEquals(value, this.m_Shrink))
                {
                    if (this.m_Shrink != null)
                    {
                        this.m_Shrink.PropertyChanged -= new PropertyChangedEventHandler(ShrinkPropertyChanged);
                    }

                    this.m_Shrink = value;

                    if (this.m_Shrink != null)
                    {
                        this.m_Shrink.PropertyChanged += new PropertyChangedEventHandler(ShrinkPropertyChanged);
                    }
                    // Raised also when the new value is null; the next read then creates a fresh
                    // default point.
                    NotifyPropertyChanged("ShrinkStretch");
                }
            }
        }

        /// <summary>
        /// Gets the collection of models composing this order
        /// </summary>
        [XmlElement("Model", typeof(OrderModel))]
        public OrderModelCollection Models
        {
            // AllowNew together with the AddingNew handler lets BindingList.AddNew, as used by
            // bound grid controls, obtain its new row from OnAddingNewModelToList. AllowEdit and
            // AllowRemove let bound editors change and delete rows.
            get
            {
                if(this.m_Models == null)
                {
                    this.m_Models = new OrderModelCollection();
                    this.m_Models.AllowEdit = true;
                    this.m_Models.AllowNew = true;
                    this.m_Models.AllowRemove = true;
                    this.m_Models.AddingNew += new AddingNewEventHandler(OnAddingNewModelToList);
                    this.m_Models.ListChanged += new System.ComponentModel.ListChangedEventHandler(OnModelListChanged);
                }
                return this.m_Models;
            }
        }

        /// <summary>
        /// Gets the collection of constructs composing this order
        /// </summary>
        [XmlElement("Construct", typeof(OrderConstruct))]
        public OrderConstructCollection Constructs
        {
            // Configured like Models, with OnAddingNewConstructToList supplying each new row.
            get
            {
                if(this.m_Constructs == null)
                {
                    this.m_Constructs = new OrderConstructCollection();
                    this.m_Constructs.AllowEdit = true;
                    this.m_Constructs.AllowNew = true;
                    this.m_Constructs.AllowRemove = true;
                    this.m_Constructs.AddingNew += new AddingNewEventHandler(OnAddingNewConstructToList);
                    this.m_Constructs.ListChanged += new System.ComponentModel.ListChangedEventHandler(OnConstructsListChanged);
                }
                return this.m_Constructs;
            }
        }

        #endregion

        #region Utilities

        /// <summary>
        /// Handles the event for adding a new construct to the list
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnAddingNewConstructToList(object sender, AddingNewEventArgs e)
        {
            // Because NewObject is set here, AddNew adds this instance instead of constructing the
            // item type itself.
            e.NewObject = new OrderConstruct();
        }

        /// <summary>
        /// Handles the event for adding a new model to the list
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnAddingNewModelToList(object sender, AddingNewEventArgs e)
        {
            e.NewObject = new OrderModel();
        }

        /// <summary>
        /// Event handler for when this order's models list has changed.  Notifies "Models" has changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnModelListChanged(object sender, ListChangedEventArgs e)
        {
            // Every kind of list change, whether an add, remove, reset or item change, collapses
            // into one "Models" notification, so a listener cannot tell from this event which row
            // changed or how.
            NotifyPropertyChanged("Models");
        }

        /// <summary>
        /// Event handler for when this order's constructs list has changed.  Notifies "Constructs" has changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnConstructsListChanged(object sender, ListChangedEventArgs e)
        {
            NotifyPropertyChanged("Constructs");
        }

        /// <summary>
        /// Event handler for when this order's plaid list has changed.  Notifies "Plaids" has changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnPlaidsChanged(object sender, ListChangedEventArgs e)
        {
            // Also fires for each plaid added while the copy constructor or the XML deserializer
            // fills the list.
            NotifyPropertyChanged("Plaids");
        }

        /// <summary>
        /// Event handler for when this order's stripe list has changed.  Notifies "Stripes" has changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnStripesChanged(object sender, ListChangedEventArgs e)
        {
            NotifyPropertyChanged("Stripes");
        }

        /// <summary>
        /// Event handler for when our shrink object changes 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShrinkPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A change to any property of the point, such as one coordinate, is reported as a
            // change of the whole ShrinkStretch property.
            NotifyPropertyChanged("ShrinkStretch");
        }

        #endregion
    }
}
