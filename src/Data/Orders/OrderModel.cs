/*
 * Describes one model in an order: several length-limited name strings, a piece-bundle flag and a
 * batch image string, plus a list of options and a list of entries, all written by XmlSerializer.
 * String setters turn null into the empty string, and every setter raises PropertyChanged only on
 * a real change. The two lists are created on first read and open for edit, add and remove. They
 * hand out fresh default items when AddNew is called, and any list change is re-raised as a change
 * of Options or Entries. The copy constructor deep-copies both lists through each item's own copy
 * constructor.
 */
using System.ComponentModel;
using System.Xml.Serialization;
using Microsoft.Practices.EnterpriseLibrary.Common.Utility;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace Talnonex.AccuMark.Data.Orders
{
    public sealed class OrderModel : PropertyChangedNotifier
    {
        /// <summary>
        /// Initial value of AddPieceBundle for a new model; the copy constructor takes the source's
        /// value instead.
        /// </summary>
        public const bool DefaultAddPcBd = true;
        public OrderModel()
        {
        }

        /// <summary>
        /// Goes through the setters, so each copied value is normalised the same way as any other
        /// assignment; the source must not be null.
        /// </summary>
        public OrderModel(OrderModel orderModel)
        {
            Name = orderModel.Name;
            Fabric = orderModel.Fabric;
            SizeCodeName = orderModel.SizeCodeName;
            AlterationName = orderModel.AlterationName;
            DynamicAlterationName = orderModel.DynamicAlterationName;
            AddPieceBundle = orderModel.AddPieceBundle;
            BatchImage = orderModel.BatchImage;
            // Reading Options on both objects creates the lists if needed; each item is rebuilt by
            // its own constructor, so the new model holds no option or entry object of the source
            // and additions to either list stay separate.
            orderModel.Options.ForEach(orderModelOption => Options.Add(new OrderModelOption(orderModelOption)));
            orderModel.Entries.ForEach(orderModelEntry => Entries.Add(new OrderModelEntry(orderModelEntry)));
        }

        /// <summary>
        /// The length limits in these validator attributes are checked only when a validation pass
        /// runs; the setters themselves accept any length. Name allows at most 50 characters.
        /// </summary>
        [XmlAttribute()]
        [StringLengthValidator(50)]
        public string Name
        {
            get
            {
                return this.m_Name;
            }
            set
            {
                // Null becomes the empty string and notifies only if the field wasn't already
                // empty; a non-null value is stored only when AreStringsDifferent reports a
                // change. The other string setters of this model follow the same rule.
                if (value != null && AreStringsDifferent(value, this.m_Name))
                {
                    m_Name = value;
                    NotifyPropertyChanged("Name");
                }
                else if (value == null && this.m_Name != string.Empty)
                {
                    m_Name = string.Empty;
                    NotifyPropertyChanged("Name");
                }
            }
        }
        string m_Name = string.Empty;

        [XmlAttribute()]
        [StringLengthValidator(30)]
        public string SizeCodeName
        {
            get
            {
                return this.m_SizeCodeName;
            }
            set
            {
                if (value != null && AreStringsDifferent(value, this.m_SizeCodeName))
                {
                    m_SizeCodeName = value;
                    NotifyPropertyChanged("SizeCodeName");
                }
                else if (value == null && this.m_SizeCodeName != string.Empty)
                {
                    m_SizeCodeName = string.Empty;
                    NotifyPropertyChanged("SizeCodeName");
                }
            }
        }
        string m_SizeCodeName = string.Empty;

        [XmlAttribute()]
        [StringLengthValidator(50)]
        public string AlterationName
        {
            get
            {
                return this.m_AlterationName;
            }
            set
            {
                if (value != null && AreStringsDifferent(value, this.m_AlterationName))
                {
                    m_AlterationName = value;
                    NotifyPropertyChanged("AlterationName");
                }
                else if (value == null && this.m_AlterationName != string.Empty)
                {
                    m_AlterationName = string.Empty;
                    NotifyPropertyChanged("AlterationName");
                }
            }
        }
        string m_AlterationName = string.Empty;

        [XmlAttribute()]
        [StringLengthValidator(50)]
        public string DynamicAlterationName
        {
            get
            {
                return this.m_DynamicAlterationName;
            }
            set
            {
                if (value != null && AreStringsDifferent(value, this.m_DynamicAlterationName))
                {
                    m_DynamicAlterationName = value;
                    NotifyPropertyChanged("DynamicAlterationName");
                }
                else if (value == null && this.m_DynamicAlterationName != string.Empty)
                {
                    m_DynamicAlterationName = string.Empty;
                    NotifyPropertyChanged("DynamicAlterationName");
                }
            }
        }
        string m_DynamicAlterationName = string.Empty;

        [XmlAttribute()]
        [StringLengthValidator(43)]
        public string Fabric
        {
            get
            {
                return this.m_Fabric;
            }
            set
            {
                if (value != null && AreStringsDifferent(value, this.m_Fabric))
                {
                    m_Fabric = value;
                    NotifyPropertyChanged("Fabric");
                }
                else if (value == null && this.m_Fabric != string.Empty)
                {
                    m_Fabric = string.Empty;
                    NotifyPropertyChanged("Fabric");
                }
            }
        }
        string m_Fabric = string.Empty;

        [XmlAttribute()]
        public bool AddPieceBundle
        {
            get
            {
                return this.m_AddPieceBundle;
            }
            set
            {
                if (value != this.m_AddPieceBundle)
                {
                    m_AddPieceBundle = value;
                    NotifyPropertyChanged("AddPieceBundle");
                }
            }
        }
        /// <summary>
        /// New models start with the flag from DefaultAddPcBd, so XML without this attribute leaves
        /// it at that value.
        /// </summary>
        bool m_AddPieceBundle = OrderModel.DefaultAddPcBd;

        /// <summary>
        /// NotNullValidator always passes for this property, because the setter maps null to the
        /// empty string and the field starts empty.
        /// </summary>
        [XmlAttribute()]
        [NotNullValidator]
        [StringLengthValidator(256)]
        public string BatchImage
        {
            get
            {
                return this.m_BatchImage;
            }
            set
            {
                if (value != null && AreStringsDifferent(value, this.m_BatchImage))
                {
                    m_BatchImage = value;
                    NotifyPropertyChanged("BatchImage");
                }
                else if (value == null && this.m_BatchImage != string.Empty)
                {
                    m_BatchImage = string.Empty;
                    NotifyPropertyChanged("BatchImage");
                }
            }
        }
        string m_BatchImage = string.Empty;

        /// <summary>
        /// No setter: XmlSerializer fills this list by reading the property and adding one item for
        /// each Option element, which sits directly under the model element with no wrapper
        /// element.
        /// </summary>
        [XmlElement("Option", typeof(OrderModelOption))]
        public OrderModelOptionCollection Options
        {
            get
            {
                if (m_Options == null)
                {
                    m_Options = new OrderModelOptionCollection();
                    // Allowing edit, new and remove lets AddNew and removal work through this
                    // list; AddingNew then supplies the object for each new row.
                    m_Options.AllowEdit = true;
                    m_Options.AllowNew = true;
                    m_Options.AllowRemove = true;
                    m_Options.AddingNew += new AddingNewEventHandler(AddingNewModelOption);
                    // Any ListChanged, such as an add, a remove or an item change that BindingList
                    // passes on, is re-raised as a change of Options, so a model's listeners see
                    // edits inside its lists.
                    m_Options.ListChanged += new ListChangedEventHandler(OptionsListChanged);
                }
                return this.m_Options;
            }
        }
        OrderModelOptionCollection m_Options;

        [XmlElement("Entry", typeof(OrderModelEntry))]
        public OrderModelEntryCollection Entries
        {
            get
            {
                if (m_Entries == null)
                {
                    m_Entries = new OrderModelEntryCollection();
                    m_Entries.AllowEdit = true;
                    m_Entries.AllowNew = true;
                    m_Entries.AllowRemove = true;
                    m_Entries.AddingNew += new AddingNewEventHandler(AddingNewOrderModelEntry);
                    m_Entries.ListChanged += new ListChangedEventHandler(EntriesListChanged);
                }
                return this.m_Entries;
            }
        }
        OrderModelEntryCollection m_Entries;

        /// <summary>
        /// Returns Name, empty rather than null when unset.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Gives AddNew a default option with an empty name.
        /// </summary>
        void AddingNewModelOption(object sender, AddingNewEventArgs e)
        {
            e.NewObject = new OrderModelOption();
        }

        void AddingNewOrderModelEntry(object sender, AddingNewEventArgs e)
        {
            e.NewObject = new OrderModelEntry();
        }

        void OptionsListChanged(object sender, ListChangedEventArgs e)
        {
            NotifyPropertyChanged("Options");
        }

        void EntriesListChanged(object sender, ListChangedEventArgs e)
        {
            NotifyPropertyChanged("Entries");
        }
    }
}
