/*
 * Holds an AccuMark model as an XML-serializable object: comments, optional table names, piece
 * entries, options, fabric mappings, active sizes and colorways, each change raising a
 * property-changed notification. Collection properties are created on first access and subscribe
 * their list-changed events then, so edits inside a collection are reported as a change of that
 * property. Pieces are loaded by name from the model's storage area through a per-instance cache.
 * The fabric queries load those pieces and map each fabric and piece pair to the sizes it covers.
 * They apply the selected options' add and remove entries to that map, then return the fabrics
 * that still cover at least one size.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using Talnonex.AccuMark.Data.Gradings;
using Talnonex.AccuMark.Data.Pieces;
using Microsoft.Practices.EnterpriseLibrary.Common.Utility;
using System.Runtime.InteropServices;

namespace Talnonex.AccuMark.Data.Models
{
    /// <summary>
    /// Model in Xml format. This class is use for serializing AccuMark Model to an Xml string.
    /// </summary>
    [XmlRoot]
    public class Model : AccuMarkData
    {
        /// <summary>
        /// Backing fields for the serialized properties; the collection fields stay null until
        /// their property getter first runs.
        /// </summary>
        private string m_Comment1, m_Comment2;
        private ModelShrinkStretchMeasure m_ShrinkStretchMeasure;
        private string m_LayLimitName, m_BlockBufferName, m_SizeCodeName, m_BatchImageName, m_AlterationName, m_FabricTable;
        private ModelEntryCollection m_Entries;
        private ModelOptionCollection m_Options;
        private StringCollection m_DefaultOptions;
        private ActiveSizeCollection m_ActiveSizes;
        private FabricMappingCollection m_FabricMappings, m_FabricCategoryMappings, m_FabricCommentMappings;
        private StringCollection m_AllColorways;
        private const int BreakSizeFlag = 0x1;
        private const int BaseSizeFlag = 0x2;

        private const string DllName = "grade.dll";

        /// <summary>
        /// Native entry point taking device, area and model name as ANSI strings and returning an
        /// int; it is declared here but not called by the methods shown.
        /// </summary>
        [DllImport("grade.dll", EntryPoint = "IsModelDoubleGraded", CharSet = CharSet.Ansi)]
        public static extern int IsModelDoubleGraded(
            string device,
            string area,
            string name);


        /// <summary>
        /// Gets or sets the first user comment.
        /// </summary>
        [Category("General")]
        [XmlAttribute]
        public string Comment1
        {
            get { return m_Comment1; }
            set
            {
                // Assigns and notifies only when the incoming text differs from the stored one;
                // what is stored is the checker's result, which is what later sets are compared
                // against.
                if (PropertyChangedNotifier.AreStringsDifferent(value, m_Comment1))
                {
                    m_Comment1 = NameChecker.CheckModelComment(value);
                    NotifyPropertyChanged("Comment1");
                }
            }
        }

        /// <summary>
        /// Gets or sets the second user comment.
        /// </summary>
        [Category("General")]
        [XmlAttribute]
        public string Comment2
        {
            get { return m_Comment2; }
            set
            {
                // Same pattern as Comment1: unchanged text raises no notification, and the stored
                // value is the checker's output rather than the raw input.
                if (PropertyChangedNotifier.AreStringsDifferent(value, m_Comment2))
                {
                    m_Comment2 = NameChecker.CheckModelComment(value);
                    NotifyPropertyChanged("Comment2");
                }
            }
        }

        /// <summary>
        /// Gets or sets the shrink/stretch measure.
        /// </summary>
        [XmlAttribute]
        public ModelShrinkStretchMeasure ShrinkStretchMeasure
        {
            get { return m_ShrinkStretchMeasure; }
            set
            {
                // Enum comparison; setting the same measure again raises no notification.
                if (value != m_ShrinkStretchMeasure)
                {
                    m_ShrinkStretchMeasure = value;
                    NotifyPropertyChanged("ShrinkStretchMeasure");
                }
            }
        }

        /// <summary>
        /// Gets or sets the lay limit.
        /// </summary>
        [Category("Tables")]
        [XmlAttribute]
        public string LayLimitName
        {
            get { return m_LayLimitName; }
            set
            {
                if (PropertyChangedNotifier.AreStringsDifferent(value, m_LayLimitName))
                {
                    // The name is checked against the DbVersion current at the moment of the set,
                    // so DbVersion should already hold the model's version when this is assigned.
                    m_LayLimitName = NameChecker.CheckOptionalDataItemName(DbVersion, value, AccuMarkDataType.LayLimit);
                    NotifyPropertyChanged("LayLimitName");
                }
            }
        }

        /// <summary>
        /// Gets or sets the block buffer.
        /// </summary>
        [Category("Tables")]
        [XmlAttribute]
        public string BlockBufferName
        {
            get { return m_BlockBufferName; }
            set
            {
                if (PropertyChangedNotifier.AreStringsDifferent(value, m_BlockBufferName))
                {
                    // Checked the same way as LayLimitName, using the current DbVersion and the
                    // BlockBuffer data type.
                    m_BlockBufferName = NameChecker.CheckOptionalDataItemName(DbVersion, value, AccuMarkDataType.BlockBuffer);
                    NotifyPropertyChanged("BlockBufferName");
                }
            }
        }

        /// <summary>
        /// Gets or sets the size code.
        /// </summary>
        [Category("Tables")]
        [XmlAttribute]
        public string SizeCodeName
        {
            get { return m_SizeCodeName; }
            set
            {
                if (PropertyChangedNotifier.AreStringsDifferent(value, m_SizeCodeName))
                {
                    // Checked the same way as the other table names, using the SizeCode data type.
                    m_SizeCodeName = NameChecker.CheckOptionalDataItemName(DbVersion, value, AccuMarkDataType.SizeCode);
                    NotifyPropertyChanged("SizeCodeName");
                }
            }
        }

        /// <summary>
        /// Gets or sets the batch image.
        /// </summary>
        [Category("Tables")]
        [XmlAttribute]
        public string BatchImageName
        {
            get { return m_BatchImageName; }
            set
            {
                if (PropertyChangedNotifier.AreStringsDifferent(value, m_BatchImageName))
                {
                    // Checked the same way as the other table names, using the BatchImage data
                    // type.
                    m_BatchImageName = NameChecker.CheckOptionalDataItemName(DbVersion, value, AccuMarkDataType.BatchImage);
                    NotifyPropertyChanged("BatchImageName");
                }
            }
        }

        /// <summary>
        /// Gets or sets the alteration table.
        /// </summary>
        [Category("Tables")]
        [XmlAttribute]
        public string AlterationName
        {
            get { return m_AlterationName; }
            set
            {
                if (PropertyChangedNotifier.AreStringsDifferent(value, m_AlterationName))
                {
                    // Checked the same way as the other table names, using the Alteration data
                    // type.
                    m_AlterationName = NameChecker.CheckOptionalDataItemName(DbVersion, value, AccuMarkDataType.Alteration);
                    NotifyPropertyChanged("AlterationName");
                }
            }
        }

        /// <summary>
        /// Gets or Sets the fabric Table.
        /// </summary>
        [Category("General")]
        [XmlAttribute]
        public string FabricTable
        {
            get { return m_FabricTable; }
            set
            {
                if (PropertyChangedNotifier.AreStringsDifferent(value, m_FabricTable))
                {
                    // Unlike the table names above, the fabric table is stored as given, with no
                    // name check.
                    m_FabricTable = value;
                    NotifyPropertyChanged("FabricTable");
                }
            }
        }

        /// <summary>
        /// Gets the collection of default option names.
        /// </summary>
        [XmlElement("DefaultOption", typeof(string))]
        public StringCollection DefaultOptions
        {
            get
            {
                // Created on first read and exposed get-only; XmlSerializer fills get-only
                // collections through the getter, so deserialized DefaultOption elements land in
                // this instance.
                if (m_DefaultOptions == null)
                {
                    m_DefaultOptions = new StringCollection();
                }
                return m_DefaultOptions;
            }
        }

        /// <summary>
        /// Gets the collection of model entries.
        /// </summary>
        [XmlElement("Entry")]
        public ModelEntryCollection Entries
        {
            get
            {
                if (m_Entries == null)
                {
                    // The handler is attached only here, when the collection is created, so it is
                    // subscribed exactly once per model.
                    m_Entries = new ModelEntryCollection();
                    m_Entries.ListChanged += EntriesListChanged;
                }

                return m_Entries;
            }
        }

        /// <summary>
        /// Gets the collection of model options.
        /// </summary>
        [XmlElement("Option")]
        public ModelOptionCollection Options
        {
            get
            {
                if (m_Options == null)
                {
                    m_Options = new ModelOptionCollection();
                    m_Options.ListChanged += OptionsListChanged;
                }

                return m_Options;
            }
        }

        /// <summary>
        /// Fabric code and name pairs serialized as FabricMapping elements; edits raise a
        /// FabricMappings property change.
        /// </summary>
        [XmlElement("FabricMapping")]
        public FabricMappingCollection FabricMappings
        {
            get
            {
                if (m_FabricMappings == null)
                {
                    m_FabricMappings = new FabricMappingCollection();
                    m_FabricMappings.ListChanged += FabricMappingListChanged;
                }

                return m_FabricMappings;
            }
        }

        /// <summary>
        /// Its Code and Name pairs are what GetFabricMapping uses to name each fabric found in the
        /// entries.
        /// </summary>
        [XmlElement("FabricCategoryMapping")]
        public FabricMappingCollection FabricCategoryMappings
        {
            get
            {
                if (m_FabricCategoryMappings == null)
                {
                    m_FabricCategoryMappings = new FabricMappingCollection();
                    m_FabricCategoryMappings.ListChanged += FabricCategoryMappingListChanged;
                }

                return m_FabricCategoryMappings;
            }
        }

        /// <summary>
        /// Serialized as FabricCommentMapping elements; lazily created and change-tracked like the
        /// other mapping collections.
        /// </summary>
        [XmlElement("FabricCommentMapping")]
        public FabricMappingCollection FabricCommentMappings
        {
            get
            {
                if (m_FabricCommentMappings == null)
                {
                    m_FabricCommentMappings = new FabricMappingCollection();
                    m_FabricCommentMappings.ListChanged += FabricCommentMappingListChanged;
                }

                return m_FabricCommentMappings;
            }
        }

        /// <summary>
        /// Gets the collection of active sizes.
        /// </summary>
        [XmlElement("ActiveSize")]
        public ActiveSizeCollection ActiveSizes
        {
            get
            {
                // Lazily created; the first read of this getter, including reads made by BaseSize
                // and ContainsCombinedSizes, also attaches the list-changed handler.
                if (m_ActiveSizes == null)
                {
                    m_ActiveSizes = new ActiveSizeCollection();
                    m_ActiveSizes.ListChanged += ActiveSizeListChanged;
                }

                return m_ActiveSizes;
            }
        }

        /// <summary>
        /// Colorway names serialized as AllColorways elements; GetFirstOrDefaultColorway reads the
        /// backing field directly and does not create it.
        /// </summary>
        [XmlElement("AllColorways", typeof(string))]
        public StringCollection AllColorways
        {
            get
            {
                if (m_AllColorways == null)
                    m_AllColorways = new StringCollection();
                return m_AllColorways;
            }
        }

        public string BaseSize
        {
            get
            {
                // Prefers the first active size flagged as the base size and falls back to the
                // first active size. With sizes S, M (base), L this gives "M"; with none flagged
                // it gives "S"; with no active sizes the result is an empty string.
                var active_size = ActiveSizes.FirstOrDefault(s => s.IsBaseSize()) ?? ActiveSizes.FirstOrDefault();
                return active_size == null ? string.Empty : active_size.Name;
            }
        }

        public bool IsDGModel
        {
            get
            {
                // Versions below 5 and models with no base size name are never treated as such; a
                // model with no active sizes has an empty BaseSize and stops here.
                if (DbVersion < 5 || string.IsNullOrEmpty(BaseSize)) return false;

                // When active sizes are present, the answer is whether any of them is a combined
                // size.
                if (m_ActiveSizes != null && m_ActiveSizes.Any())
                    return ContainsCombinedSizes;
                else
                    return Entries.Any(e =>
                    {
                        // An entry counts when its piece has more than one rule table. A piece not
                        // yet attached is fetched through the cache, and a piece that fails to
                        // load counts as zero tables.
                        var p = e.Piece;
                        return (p == null ? (LoadPiece(e.PieceName) == null ? 0 : LoadPiece(e.PieceName).RuleTables.Count()) : p.RuleTables.Count()) > 1;
                    }) || Options.Any(o => o.Entries.Any(e =>
                    {
                        // Same test applied to every entry of every option, not only the default
                        // or selected ones.
                        var p = e.Piece;
                        return (p == null ? (LoadPiece(e.PieceName) == null ? 0 : LoadPiece(e.PieceName).RuleTables.Count()) : p.RuleTables.Count()) > 1;
                    }));
            }
        }

        public IList<string> ActiveSizeNames
        {
            get
            {
                // Builds a new list on each call, so changes to the returned list do not affect
                // the model.
                return ActiveSizes.Select(s => s.Name).ToList();
            }
        }

        /// <summary>
        /// True when at least one active size reports itself as combined; false for an empty
        /// collection.
        /// </summary>
        public bool ContainsCombinedSizes => ActiveSizes.Any(active_size => active_size.IsCombinedSize());

        /// <summary>
        /// Loads a model from the specified storage area.
        /// </summary>
        /// <param name="modelName">Name of the model.</param>
        /// <param name="storageAreaStr">The storage area string which specifies the storage area in which the model resides. This should have the following format: "device\area". For example <c>"Local\User"</c>.</param>
        /// <returns> A reference to the Model object.</returns>
        public static Model LoadModel(string modelName, string storageAreaStr)
        {
            // Every exception from resolving the area or loading the item is swallowed, so null
            // means "not loaded" for any reason and callers must check it.
            Model model = null;

            try
            {
                // Resolves a combined "device\area" string; the model's DbVersion is taken from
                // the storage area that was found.
                var storageArea = AccuMark.GetStorageArea(storageAreaStr);
                model = storageArea.LoadTypedDataItem<Model>(new DataItem(storageArea.DbVersion, modelName, AccuMarkDataType.Model));
            }
            catch
            {
            }

            return model;
        }

        /// <summary>
        /// Loads a model from the specified device and area.
        /// </summary>
        /// <param name="modelName">Name of the model.</param>
        /// <param name="device">Device where the model belongs.</param>
        /// <param name="area">The area where the model belongs.</param>
        /// <returns> A reference to the Model object.</returns>
        public static Model LoadModel(string modelName, string device, string area)
        {
            // Same as the other overload except that the device and area are passed separately;
            // failures likewise yield null.
            Model model = null;

            try
            {
                var storageArea = AccuMark.GetStorageArea(device, area);
                model = storageArea.LoadTypedDataItem<Model>(new DataItem(storageArea.DbVersion, modelName, AccuMarkDataType.Model));
            }
            catch
            {
            }

            return model;
        }

        /// <summary>
        /// Loads a specific piece from the model's storage area. Use this function to avoid loading the same piece
        /// multiple times.
        /// </summary>
        /// <param name="name">Name of the piece.</param>
        /// <returns></returns>
        private Piece LoadPiece(string name)
        {
            Piece piece = null;

            // Pieces are cached by name for the life of this model, so repeated fabric queries do
            // not reload them; the default comparer makes the lookup case-sensitive, and a null
            // name makes the dictionary lookup throw.
            if (pieces.ContainsKey(name))
                piece = pieces[name];
            else
            {
                try
                {
                    // Only a successful load is cached. An AccuMarkToXmlException leaves the cache
                    // untouched and returns null, so the next request retries; any other exception
                    // propagates to the caller.
                    piece = StorageArea.LoadTypedDataItem<Piece>(name);
                    pieces[name] = piece;
                }
                catch (AccuMarkToXmlException)
                {
                }
            }

            return piece;
        }

        /// <summary>
        /// Help function for setting pieces to entries.
        /// </summary>
        /// <param name="entry">Entry which the piece needs to be set to.</param>
        private void LoadPiece(ModelEntry entry)
        {
            // An entry that already has a piece keeps it; otherwise it gets the cached or freshly
            // loaded piece, which may be null, and the model's DbVersion.
            if (entry.Piece == null)
            {
                entry.Piece = LoadPiece(entry.PieceName);
                entry.DbVersion = DbVersion;
            }
        }

        /// <summary>
        /// Loads the pieces of the model from the storage area to which the model belongs to.
        /// </summary>
        /// <returns><c>true</c> if loading of the pieces is successful, <c>false</c> otherwise.</returns>
        public bool LoadPieces()
        {
            // Without a storage area nothing is loaded and false is returned; true only means
            // loading was attempted, since entries whose piece failed still hold null.
            if (StorageArea == null)
                return false;

            foreach (var entry in Entries)
            {
                LoadPiece(entry);
            }

            return true;
        }

        /// <summary>
        /// Loads the pieces of all the options in the model from the storage area to which the model belongs to.
        /// </summary>
        /// <returns><c>true</c> if loading of the pieces is successful, <c>false</c> otherwise.</returns>
        public bool LoadOptionPieces(IEnumerable<string> modelOptions)
        {
            if (StorageArea == null)
                return false;
            // Only options whose names appear in modelOptions are loaded. The list is searched
            // once per option, so it must be non-null whenever the model has options.
            foreach (var o in Options)
                if (modelOptions.Contains(o.Name))
                    foreach (var e in o.Entries)
                        LoadPiece(e);

            return true;
        }

        /// <summary>
        /// Piece cache shared by both LoadPiece overloads and therefore by every fabric query;
        /// nothing in this class clears it.
        /// </summary>
        private Dictionary<string, Piece> pieces = new Dictionary<string, Piece> ();

        /// <summary>
        /// Gets the fabric mapping from the fabric field of this model's entries as the keys and the names from
        /// the category field of the fabric mappings as the values.
        /// </summary>
        /// <returns>Dictionary of code-name pairs.</returns>
        public IDictionary<string, string> GetFabricMapping(IEnumerable<string> options = null)
        {
            // Keys are all fabrics from the base entries and from each option applied alone,
            // ignoring entries with zero counts. Each key starts with a null name.
            var category_mapping = new Dictionary<string, string>();

            // Add is safe here because the fabric sequence is a Union and therefore has no
            // duplicates.
            foreach (var fabric in GetAllModelFabrics(ModelOptionsSelectionFlag.All, options, false))
                category_mapping.Add(fabric, null);

            // Only codes already present as keys are filled, and a later mapping with the same
            // code overwrites an earlier one. With fabrics A and B and a mapping of A to "Shell",
            // the result is A to "Shell" and B to null.
            foreach (FabricMapping fm in FabricCategoryMappings)
            {
                if (category_mapping.ContainsKey(fm.Code))
                    category_mapping[fm.Code] = fm.Name;
            }

            return category_mapping;
        }

        public string GetFirstOrDefaultColorway()
        {
            // Falls back to the literal "Default" when no colorways exist, without creating the
            // collection.
            return (m_AllColorways == null || m_AllColorways.Count == 0) ? "Default" : m_AllColorways[0];
        }

        public IEnumerable<string> GetFabricCodes()
        {
            // The same fabric set that forms the keys of GetFabricMapping.
            return GetAllModelFabrics(ModelOptionsSelectionFlag.All, null, false);
        }

        public static bool ContainsFabric(string fabricCode, string fabric)
        {
            var contains_fabric = false;

            if (fabricCode != null && fabric != null)
            {
                // Splits the comma list, trims each item and compares ignoring case in the current
                // culture; "A, b ,C" contains "B". A null on either side gives false.
                contains_fabric = fabricCode.Split(',').Select(fab => fab.Trim()).FirstOrDefault(o => fabric.Equals(o, StringComparison.CurrentCultureIgnoreCase)) != null;
            }

            return contains_fabric;
        }

        public IEnumerable<string> GetAllModelFabrics(ModelOptionsSelectionFlag optionsSelectionFlag = ModelOptionsSelectionFlag.None, IEnumerable<string> selectedModelOptions = null, bool fabricsOfPiecesWithZeroCount = true)
        {
            IEnumerable<string> modelFabrics = new List<string>();

            switch (optionsSelectionFlag)
            {
                // Base fabrics, plus for each distinct option name the fabrics of the base with
                // only that option applied. Options are never combined, so an option that only
                // removes sizes cannot hide a fabric the base shows.
                case ModelOptionsSelectionFlag.All:
                    modelFabrics = GetAllModelFabricsWithOptions(new List<string>(), fabricsOfPiecesWithZeroCount);
                    var optionComboLists = Options.Select(model_option => model_option.Name).Distinct();
                    foreach (var c in optionComboLists)
                    {
                        // Each inner call returns a built list, so pieces are loaded here; the
                        // Union chain itself is deferred and drops duplicate fabric names when
                        // enumerated.
                        modelFabrics = modelFabrics.Union(GetAllModelFabricsWithOptions(new[] { c }, fabricsOfPiecesWithZeroCount));
                    }
                    break;
                case ModelOptionsSelectionFlag.Default:
                    // All default options are applied together in one pass, so a later option sees
                    // the sizes left by earlier ones.
                    modelFabrics = GetAllModelFabricsWithOptions(DefaultOptions.Cast<string>(), fabricsOfPiecesWithZeroCount);
                    break;
                case ModelOptionsSelectionFlag.Listed:
                    // A null selection is treated as no options, giving the same result as None.
                    modelFabrics = GetAllModelFabricsWithOptions(selectedModelOptions ?? new List<string>(), fabricsOfPiecesWithZeroCount);
                    break;
                case ModelOptionsSelectionFlag.None:
                default:
                    modelFabrics = GetAllModelFabricsWithOptions(new List<string>(), fabricsOfPiecesWithZeroCount);
                    break;
            }

            return modelFabrics;
        }

        //Get all fabric types from piece within combined sizes
        public IEnumerable<string> GetAllModelFabricsWithOptions(IEnumerable<string> options, bool fabricsOfPiecesWithZeroCount = true)
        {
            // Result list of distinct fabric names, in the order their first fabric and piece pair
            // is enumerated from the map below.
            List<string> modelFabrics = new List<string>();
            //Build a data structure Mapping Fabrics, Pieces and Sizes
            Dictionary<PieceFabricItem, IList<string>> fsFabricMapping = new Dictionary<PieceFabricItem, IList<string>>(new PieceFabricComparer());
            // Pieces must be attached first, because every entry whose Piece is still null is
            // skipped below.
            LoadPieces();
            LoadOptionPieces(options);
            //Check the pieces from all the Model Entries
            foreach (var entry in Entries)
            {
                // A base entry counts when its piece loaded and, unless zero-count pieces are
                // wanted, it has at least one positive count of any kind.
                if (entry.Piece != null && (fabricsOfPiecesWithZeroCount || (entry.CountAsInput > 0 || entry.CountMirrorX > 0 || entry.CountMirrorY > 0 || entry.CountMirrorXY > 0)))
                {
                    var sizes = new List<string>();
                    // Base entries contribute every size of their piece; the conditions on sizes
                    // apply only to option entries.
                    entry.Piece.Sizes.ForEach(sizeItem => sizes.Add(sizeItem.Name.Value));

                    // An entry can list several fabrics separated by commas; each fabric gets its
                    // own key with the same size list.
                    foreach (var fabricType in entry.FabricType.Split(','))
                    {
                        PieceFabricItem pieceFabricItemKey = new PieceFabricItem(fabricType, entry.PieceName);
                        if (fsFabricMapping.ContainsKey(pieceFabricItemKey))
                        {
                            // A piece listed twice with the same fabric merges both size lists
                            // without duplicates.
                            fsFabricMapping[pieceFabricItemKey] = fsFabricMapping[pieceFabricItemKey].Union(sizes).ToList();
                        }
                        else
                        {
                            fsFabricMapping.Add(pieceFabricItemKey, sizes);
                        }
                    }
                }
            }

            Func<PieceSizeCollection, ModelEntryCondition, string, IEnumerable<string>> getModelEntrySearchedSizes = ((pieceSizeCollection, entryCondition, entryReferenceSize) =>
            {
                // With no reference size, the entry applies to every size of the piece.
                if (string.IsNullOrEmpty(entryReferenceSize))
                    return pieceSizeCollection.Select(pieceSize => pieceSize.Name.Value);
                else
                {
                    var validSizeNames = new List<string>();

                    int multiSizeLimit;
                    // A reference that is not an integer leaves the limit at 0, so for numeric
                    // sizes LessThan matches nothing and GreaterThan matches every size above 0.
                    int.TryParse(entryReferenceSize, out multiSizeLimit);

                    // Position of the reference among the piece's sizes, compared trimmed and
                    // ignoring case; -1 if it is absent.
                    var sizeNameOrder = pieceSizeCollection.ToList().FindIndex(pieceSize => string.Compare(pieceSize.Name.Value.Trim(), entryReferenceSize.Trim(), true) == 0);
                    foreach (var pieceSizeCollectionWithIndex in pieceSizeCollection.Select((data, index) => new { index, sizeId = data.Name }))
                    {
                        var sizeName = pieceSizeCollectionWithIndex.sizeId.Value;
                        // Numeric sizes are compared by value: sizes 8, 10, 12 with reference "10"
                        // give 8 for LessThan, 12 for GreaterThan and 10 for EqualTo. A numeric
                        // size that does not parse is never selected.
                        if (pieceSizeCollectionWithIndex.sizeId.Type == SizeIdType.Numeric)
                        {
                            uint sizeValueParsed32;
                            if (uint.TryParse(sizeName, out sizeValueParsed32))
                            {
                                if (entryCondition == ModelEntryCondition.LessThan && sizeValueParsed32 < multiSizeLimit)
                                    validSizeNames.Add(sizeName);
                                else if (entryCondition == ModelEntryCondition.GreaterThan && sizeValueParsed32 > multiSizeLimit)
                                    validSizeNames.Add(sizeName);
                                else if (entryCondition == ModelEntryCondition.EqualTo && sizeValueParsed32 == multiSizeLimit)
                                    validSizeNames.Add(sizeName);
                            }
                        }
                        else
                        {
                            // Other sizes are compared by position in the piece's list: sizes S,
                            // M, L, XL with reference "M" give S for LessThan and L, XL for
                            // GreaterThan. If the reference is not among the sizes, nothing is
                            // selected.
                            if (sizeNameOrder != -1)
                            {
                                if (entryCondition == ModelEntryCondition.LessThan && pieceSizeCollectionWithIndex.index < sizeNameOrder)
                                    validSizeNames.Add(sizeName);
                                else if (entryCondition == ModelEntryCondition.GreaterThan && pieceSizeCollectionWithIndex.index > sizeNameOrder)
                                    validSizeNames.Add(sizeName);
                                else if (entryCondition == ModelEntryCondition.EqualTo && pieceSizeCollectionWithIndex.index == sizeNameOrder)
                                    validSizeNames.Add(sizeName);
                            }
                        }
                    }
                    return validSizeNames;
                }
            });

            // Options are applied in the order given; names without a matching option are skipped.
            foreach (var option in options)
            {
                var modelOption = Options.FirstOrDefault(opt => opt.Name == option);
                if (modelOption != null)
                {
                    foreach (var entry in modelOption.Entries)
                    {
                        // Entries that are not additions always apply when their piece loaded;
                        // additions also respect the zero-count filter.
                        if (entry.Piece != null && (entry.Operation != ModelEntryOperation.Add || fabricsOfPiecesWithZeroCount || (entry.CountAsInput > 0 || entry.CountMirrorX > 0 || entry.CountMirrorY > 0 || entry.CountMirrorXY > 0)))
                        {
                            // The sizes this entry affects, derived from its condition and
                            // reference size by the selector above.
                            var modelEntrySearchedSizes = getModelEntrySearchedSizes(entry.Piece.Sizes, entry.Condition, entry.Size);
                            foreach (var fabricType in entry.FabricType.Split(','))
                            {

                                if (entry.Operation == ModelEntryOperation.Remove)
                                {
                                    // Removal strips the selected sizes from every fabric key of
                                    // this piece, whatever fabric the entry names. The snapshot
                                    // taken by ToList keeps the dictionary from being modified
                                    // while it is being enumerated.
                                    foreach (var fromFabricMappingItem in fsFabricMapping.Where(keyValuePair => keyValuePair.Key.Piece == entry.PieceName).ToList())
                                    {
                                        fsFabricMapping[fromFabricMappingItem.Key] = fsFabricMapping[fromFabricMappingItem.Key].Except(modelEntrySearchedSizes).ToList();
                                    }
                                }
                                else if (entry.Operation == ModelEntryOperation.Add)
                                {
                                    // Addition merges the selected sizes into this fabric and
                                    // piece key, creating the key when the piece had no such
                                    // fabric before.
                                    PieceFabricItem pieceFabricItemKey = new PieceFabricItem(fabricType, entry.PieceName);
                                    if (fsFabricMapping.ContainsKey(pieceFabricItemKey))
                                    {
                                        fsFabricMapping[pieceFabricItemKey] = fsFabricMapping[pieceFabricItemKey].Union(
                                                modelEntrySearchedSizes).ToList();
                                    }
                                    else
                                        fsFabricMapping.Add(pieceFabricItemKey, modelEntrySearchedSizes.ToList());
                                }
                            }
                        }
                    }
                }
            }
            //add the listed fabric types
            fsFabricMapping.ForEach(fsLimitItem =>
            {
                // A fabric is reported only when at least one of its pieces still covers a size.
                // If piece P has fabric A with sizes S and M and an option removes both, A is
                // dropped unless another piece keeps it.
                if (!modelFabrics.Contains(fsLimitItem.Key.Fabric) && fsLimitItem.Value.Count > 0)
                {
                    modelFabrics.Add(fsLimitItem.Key.Fabric);
                }
            });
            return modelFabrics;
        }

        /// <summary>
        /// Each handler forwards any change inside a collection as a property change named after
        /// that collection.
        /// </summary>
        private void EntriesListChanged(object sender, ListChangedEventArgs e)
        {
            NotifyPropertyChanged("Entries");
        }

        private void OptionsListChanged(object sender, ListChangedEventArgs e)
        {
            NotifyPropertyChanged("Options");
        }

        private void FabricMappingListChanged(object sender, ListChangedEventArgs e)
        {
            NotifyPropertyChanged("FabricMappings");
        }

        private void FabricCategoryMappingListChanged(object sender, ListChangedEventArgs e)
        {
            NotifyPropertyChanged("FabricCategoryMappings");
        }

        private void FabricCommentMappingListChanged(object sender, ListChangedEventArgs e)
        {
            NotifyPropertyChanged("FabricCommentMappings");
        }

        private void ActiveSizeListChanged(object sender, ListChangedEventArgs e)
        {
            NotifyPropertyChanged("ActiveSizes");
        }

        /// <summary>
        /// Immutable map key pairing a fabric name with a piece name; equality is supplied by
        /// PieceFabricComparer, not by this class.
        /// </summary>
        internal class PieceFabricItem
        {
            private readonly string fabric;
            private readonly string piece;

            public PieceFabricItem(string fabric, string pieceName)
            {
                this.fabric = fabric;
                this.piece = pieceName;
            }

            public string Fabric { get { return fabric; } }
            public string Piece { get { return piece; } }
        }

        internal class PieceFabricComparer : IEqualityComparer<PieceFabricItem>
        {
            /// <summary>
            /// Plain string equality, so fabric and piece names match only with the same case and
            /// spacing.
            /// </summary>
            public bool Equals(PieceFabricItem x, PieceFabricItem y)
            {
                return x.Fabric == y.Fabric
                    && x.Piece == y.Piece;
            }

            public int GetHashCode(PieceFabricItem obj)
            {
                // Combines both hashes with the 17 and 23 multipliers; unchecked lets the
                // arithmetic wrap instead of throwing. Both strings are called, so neither may be
                // null.
                unchecked
                {
                    int hash = 17;
                    hash = hash * 23 + obj.Fabric.GetHashCode();
                    hash = hash * 23 + obj.Piece.GetHashCode();
                    return hash;
                }
            }
        }
    }
}
