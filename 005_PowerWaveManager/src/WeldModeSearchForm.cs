/*
 * Lets the user pick a weld process, category, wire type, wire diameter and gas, then on OK turns
 * that choice into a weld mode number and selection values that the caller reads from the public
 * properties. The constructors fill the Selected properties and processTypes. Load then localizes
 * the captions and runs ConfigureCombos, which loads procedure rows for wcObj and processTypes and
 * fills the category combo and then the wire and gas combos. Each commit handler refills only the
 * combos below the one that changed. Gas mixes are fetched on the thread pool through the
 * gasMixesTask chain, and gasLookupVersion lets only the newest PopulateGasCombo call bind its
 * result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using GARSAREX;
using GARSAREX.ArcLink;
using NLog;
using PowerWaveManager.BusinessLogic;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;

namespace PowerWaveManager
{
    public partial class WeldModeSearchForm : Form
    {
        #region Logging
        private Logger logger = LogManager.GetCurrentClassLogger();
        #endregion
        #region Members

        /// <summary>
        /// Passed unchanged to every procedure, category and gas query. The first constructor
        /// defaults it to 1.
        /// </summary>
        private int wcObj;

        /// <summary>
        /// Procedure rows returned for processTypes. The category, wire type, wire size and legacy
        /// gas lists are all filtered from these rows, while gas mixes come from a separate query.
        /// </summary>
        private List<WeldProcedureDataExtended> processWeldModes;

        /// <summary>
        /// Only built when process selection is shown. It binds comboProcess with the
        /// WeldProcessType as Key and the display text as Value.
        /// </summary>
        private Dictionary<WeldProcessType, string> wireProcesses;

        /// <summary>
        /// Keys are the int values of WireSize, so comboWireDiameter.SelectedValue can be cast back
        /// to WireSize.
        /// </summary>
        private Dictionary<int, string> wireSizes;

        /// <summary>
        /// Keys are the int values of WireType, so comboWireType.SelectedValue can be cast back to
        /// WireType.
        /// </summary>
        private Dictionary<int, string> wireTypes;

        /// <summary>
        /// Gas mix ID to name. It is rebuilt on a thread-pool thread inside GetGasMixes and then
        /// bound to comboGasType on the UI thread.
        /// </summary>
        private Dictionary<int, string> gasMixes;

        /// <summary>
        /// Int value of GasType to bitmap description. It is only bound when UsesLegacyGasType is
        /// true.
        /// </summary>
        private Dictionary<int, string> legacyGasDesc;

        /// <summary>
        /// For wire processes this maps a category ID to its name. For SMAW, CAG and RMD it maps a
        /// mode number to a process description, so comboCategoryType's value has a different
        /// meaning per process family.
        /// </summary>
        private Dictionary<int, string> categoryTypes;

        private WeldSetHelper weldSetHelper = new WeldSetHelper();

        /// <summary>
        /// The processes searched. Its first entry picks the OnOKClick branch and names the
        /// category label.
        /// </summary>
        private List<WeldProcessType> processTypes;

        /// <summary>
        /// True only when processTypes contains SST and the category text is exactly
        /// "Self-Shielded". When true, the wire and gas rows are hidden and OK searches by category
        /// alone.
        /// </summary>
        private bool IsSelfShieldedFCAW;

        /// <summary>
        /// Tail of the gas lookup chain. It starts as a completed task so the first continuation
        /// runs at once, and each GetGasMixes call appends to it, so lookups run one at a time in
        /// call order.
        /// </summary>
        private Task gasMixesTask = Task.FromResult(0);

        /// <summary>
        /// Bumped on each PopulateGasCombo call. Example: a wire type change starts lookup 1 and a
        /// diameter change starts lookup 2; when lookup 1 resumes, the version is 2, so lookup 1
        /// returns without binding.
        /// </summary>
        private int gasLookupVersion;

        #endregion
        #region Properties

        /// <summary>
        /// Read by the caller after OK. The GMAW search turns a result of 0 into null, and null
        /// also remains when no branch finds a mode.
        /// </summary>
        public int? MatchingWeldMode { get; set; }

        public WireType? SelectedWireType { get; set; }

        public WireSize? SelectedWireSize { get; set; }

        /// <summary>
        /// Gas mix ID, used when UsesLegacyGasType is false.
        /// </summary>
        public int? SelectedGasMix { get; set; }

        /// <summary>
        /// Category name text. It is matched against categoryTypes values to preselect a category
        /// and compared with "Self-Shielded".
        /// </summary>
        public string SelectedCategoryType { get; set; }

        public WeldProcessType? SelectedProcessType { get; set; }

        /// <summary>
        /// Used instead of SelectedGasMix when UsesLegacyGasType is true.
        /// </summary>
        public GasType? SelectedLegacyGasType { get; set; }

        /// <summary>
        /// Indicates whether the current gas ID is the legacy Gas ID (enum GasType)
        /// or custom gas ID.
        /// </summary>
        public bool UsesLegacyGasType { get; set; }

        #endregion

        /// <summary>
        /// Seeds the selections from memoryParamManager and sets processTypes. The combos are
        /// filled later in Load, except on the non-wire path, which also calls ConfigureCombos
        /// here.
        /// </summary>
        public WeldModeSearchForm(
            int wcObj = 1,
            MemoryParameterManager memoryParamManager = null,
            WeldProcessType? defaultProcessType = null,
            string categoryType = null,
            bool showProcessSelection = false)
        {
            InitializeComponent();

            this.wcObj = wcObj;

            // May be null. The branches below fall back to GMAW when it is.
            var processType = memoryParamManager.GetMemoryOrDefaultProcessType(defaultProcessType);

            if (showProcessSelection)
            {
                wireProcesses = new Dictionary<WeldProcessType, string>()
                {
                    { WeldProcessType.GMAW, "GMAW" },
                    { WeldProcessType.FCAW, "FCAW" }
                };
                comboProcess.ValueMember = "Key";
                comboProcess.DisplayMember = "Value";
                comboProcess.DataSource = new BindingSource(wireProcesses, null);

                // With no known process, the process combo is shown and GMAW is preselected so the
                // user can switch.
                if (!processType.HasValue)
                {
                    ShowProcessCombo();
                    processType = WeldProcessType.GMAW;
                }

                // The combo offers only two families, so SST and SSC map to the FCAW entry.
                if (processType == WeldProcessType.FCAW ||
                    processType == WeldProcessType.SST ||
                    processType == WeldProcessType.SSC)
                {
                    comboProcess.SelectedValue = WeldProcessType.FCAW;
                }
                else
                {
                    comboProcess.SelectedValue = WeldProcessType.GMAW;
                }
            }
            else
            {
                HideProcessCombo();
            }

            // Only the wire processes seed wire type, wire size and gas from memory.
            if (processType == WeldProcessType.GMAW ||
                processType == WeldProcessType.FCAW ||
                processType == WeldProcessType.SST ||
                processType == WeldProcessType.SSC)
            {
                SelectedCategoryType = categoryType;
                this.SelectedWireType = memoryParamManager.GetWireType();
                this.SelectedWireSize = memoryParamManager.GetWireSize();
                if (SelectedCategoryType != null)
                {
                    if (SelectedWireType.HasValue)
                    {
                        if (SelectedWireSize.HasValue)
                        {
                            // The lookup starts only when category, wire type and wire size are
                            // all known. It is not awaited, so gasMixes and UsesLegacyGasType fill
                            // in the background.
                            GetGasMixes(
                                Convert.ToInt32(comboProcess.SelectedValue),
                                SelectedWireType.Value,
                                SelectedWireSize.Value);
                        }
                    }
                }
                // Which gas property is seeded depends on UsesLegacyGasType and gasMixes as they
                // stand at this point.
                if (processType.HasValue)
                {
                    switch (processType.GetValueOrDefault())
                    {
                        case WeldProcessType.GMAW:
                            if (UsesLegacyGasType)
                            {
                                SelectedLegacyGasType = (GasType)memoryParamManager.GetGasMixID().Value;
                            }
                            else
                            {
                                SelectedGasMix = memoryParamManager.GetGasMixID();
                            }
                            break;

                        case WeldProcessType.FCAW:
                        case WeldProcessType.SST:
                        case WeldProcessType.SSC:
                            // A single gas entry named "Legacy" means the stored gas ID is read as
                            // a GasType enum value.
                            if (gasMixes?.Count == 1)
                            {
                                if (gasMixes.First().Value == "Legacy")
                                {
                                    SelectedLegacyGasType = (GasType)memoryParamManager.GetGasMixID().Value;
                                    break;
                                }
                            }
                            // The "Self-Shielded" category seeds no gas mix and keeps the
                            // non-legacy flag.
                            if (categoryType != "Self-Shielded")
                            {
                                SelectedGasMix = memoryParamManager.GetGasMixID();
                            }
                            else
                            {
                                UsesLegacyGasType = false;
                            }

                            break;
                    }
                }
                // Sets processTypes to GMAW alone, or to FCAW, SST and SSC together.
                InitializeWireProcessTypes(processType);
            }
            else
            {
                // Any other or unknown process is treated as GMAW. ConfigureCombos runs here and
                // runs again from Load.
                InitializeWireProcessTypes(WeldProcessType.GMAW);
                ConfigureCombos();
                if (SelectedCategoryType != null)
                {
                    if (SelectedWireType.HasValue)
                    {
                        if (SelectedWireSize.HasValue)
                        {
                            GetGasMixes(
                                Convert.ToInt32(comboProcess.SelectedValue),
                                SelectedWireType.Value,
                                SelectedWireSize.Value);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Maps one process to the list of processes searched. Null or any type outside GMAW and
        /// the FCAW family leaves processTypes unchanged.
        /// </summary>
        private void InitializeWireProcessTypes(WeldProcessType? memoryProcessType)
        {
            if (memoryProcessType.HasValue)
            {
                switch (memoryProcessType.GetValueOrDefault())
                {
                    case WeldProcessType.GMAW:
                        this.processTypes = new List<WeldProcessType>()
                        {
                            WeldProcessType.GMAW
                        };
                        break;

                    case WeldProcessType.FCAW:
                    case WeldProcessType.SST:
                    case WeldProcessType.SSC:
                        this.processTypes = new List<WeldProcessType>()
                        {
                            WeldProcessType.FCAW,
                            WeldProcessType.SST,
                            WeldProcessType.SSC
                        };
                        break;
                }
            }
        }

        /// <summary>
        /// The caller supplies processTypes and the category directly. Nothing is read from memory
        /// and the process combo stays hidden.
        /// </summary>
        public WeldModeSearchForm(int wcObj, List<WeldProcessType> processTypes, string category)
        {
            InitializeComponent();

            this.wcObj = wcObj;
            this.processTypes = processTypes;
            this.SelectedCategoryType = category;

            HideProcessCombo();
        }

        /// <summary>
        /// Localized captions are set here, and the combos are filled once the form is loading, not
        /// in the constructor.
        /// </summary>
        private void WeldModeSearchForm_Load(object sender, EventArgs e)
        {
            this.labelWireTypeCaption.Text = string.Format(Localizer
                .GetLocalizedUIString("modelist_wireType") + ":");
            this.labelWireSizeCaption.Text = string.Format(Localizer
                .GetLocalizedUIString("modelist_wireSize") + ":");
            this.labelGasTypeCaption.Text = string.Format(Localizer
                .GetLocalizedUIString("modelist_gasType") + ":");

            // Requires processTypes to be set; the constructors are responsible for that.
            ConfigureCombos();
        }

        /// <summary>
        /// Loads procedure rows, then picks a layout by process family: SMAW/CAG and RMD list modes
        /// directly, and the other processes cascade category, wire type, wire size and gas.
        /// </summary>
        private void ConfigureCombos()
        {

            // Example: processTypes FCAW, SST, SSC gives "FCAW " followed by the localized type
            // word and ":".
            if (processTypes?.Count > 0)
            {
                this.labelCategoryType.Text = string.Format(
                    processTypes[0].ToString() +
                    " " + Localizer.GetLocalizedUIString("msg_Type") + ":");
            }

            processWeldModes = weldSetHelper.GetWeldProcedureData(wcObj, processTypes, true);

            if (processWeldModes.Count == 0)
            {
                MessageBox.Show(
                    "No matching weld modes found.",
                    "Weld Mode Search",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                // Close does not leave this method, so return here rather than run the steps below
                // against the empty list.
                Close();
                return;
            }

            if (processTypes != null)
            {
                // For these families the category combo lists mode numbers, so the wire and gas
                // rows are hidden.
                if (processTypes.Contains(WeldProcessType.SMAW) ||
                    processTypes.Contains(WeldProcessType.CAG))
                {
                    HideWireAndGasSelections();
                    PopulateSMAWOrGougeTypes();
                    if (SelectedCategoryType != null)
                    {
                        // Preselection matches by name and takes the first key with that value.
                        if (categoryTypes.ContainsValue(SelectedCategoryType))
                        {
                            comboCategoryType.SelectedValue = categoryTypes
                                .FirstOrDefault(x => x.Value == SelectedCategoryType).Key;
                        }
                    }
                }
                else if (processTypes.Contains(WeldProcessType.RMD))
                {
                    HideWireAndGasSelections();
                    PopulateGTAWTypes();
                    if (SelectedCategoryType != null)
                    {
                        if (categoryTypes.ContainsValue(SelectedCategoryType))
                        {
                            comboCategoryType.SelectedValue = categoryTypes
                                .FirstOrDefault(x => x.Value == SelectedCategoryType).Key;
                        }
                    }
                }
                else
                {
                    // Wire processes: the category combo lists category IDs from the procedure
                    // rows.
                    ShowCategoryType();
                    PopulateCategoryCombo();
                    if (SelectedCategoryType != null)
                    {
                        if (categoryTypes.ContainsValue(SelectedCategoryType))
                        {
                            comboCategoryType.SelectedValue = categoryTypes
                                .FirstOrDefault(x => x.Value == SelectedCategoryType).Key;
                        }
                    }
                    else
                    {
                        // With no category given, the first one is chosen and its display text
                        // stored, because SetIsSelfShieldedFCAW reads SelectedCategoryType next.
                        comboCategoryType.SelectedIndex = 0;
                        SelectedCategoryType = comboCategoryType.Text;
                    }

                    SetIsSelfShieldedFCAW();
                    if (!IsSelfShieldedFCAW)
                    {
                        SetWireModeCombos();
                    }
                    else
                    {
                        HideWireAndGasSelections();
                    }
                }
            }
        }

        /// <summary>
        /// Hides the wire and gas selection controls such as when the
        /// currently selected process is a SMAW or self-shielded FCAW.
        /// </summary>
        private void HideWireAndGasSelections()
        {
            comboWireDiameter.Visible = labelWireSizeCaption.Visible = false;
            comboWireType.Visible = labelWireTypeCaption.Visible = false;
            comboGasType.Visible = labelGasTypeCaption.Visible = false;
        }

        private void ShowProcessCombo()
        {
            labelProcess.Visible = comboProcess.Visible = pictureBoxProcess.Visible = true;
        }

        private void HideProcessCombo()
        {
            labelProcess.Visible = comboProcess.Visible = pictureBoxProcess.Visible = false;
        }

        /// <summary>
        /// async void, so callers carry on before it finishes. Each combo is filled before the
        /// remembered choice is applied, and that choice must be applied before the next combo is
        /// filled, since PopulateWireSizeCombo and PopulateGasCombo read the selected values above
        /// them.
        /// </summary>
        private async void SetWireModeCombos()
        {
            DisableSelections();
            ShowWireType();
            PopulateWireTypeCombo();
            if (SelectedWireType.HasValue)
            {
                if (wireTypes.ContainsKey((int)SelectedWireType.Value))
                {
                    comboWireType.SelectedValue = (int)SelectedWireType.Value;
                }
            }
            ShowWireSize();
            PopulateWireSizeCombo();
            if (SelectedWireSize.HasValue)
            {
                if (wireSizes.ContainsKey((int)SelectedWireSize.Value))
                {
                    comboWireDiameter.SelectedValue = (int)SelectedWireSize.Value;
                }
            }
            ShowGasType();
            await PopulateGasCombo();
            if (!SelectedGasMix.HasValue)
            {
                // No remembered gas selects value 0.
                comboGasType.SelectedValue = 0;
            }
            else
            {
                // A remembered gas is applied only if the current lookup returned it; otherwise
                // the binding's default selection stays.
                if (gasMixes?.ContainsKey(SelectedGasMix.Value) == true)
                {
                    comboGasType.SelectedValue = SelectedGasMix.Value;
                }
            }
            EnableSelections();
        }

        /// <summary>
        /// Determines if this is a FCAW process and the selected cateogry is self shielded.
        /// </summary>
        private void SetIsSelfShieldedFCAW()
        {
            // A literal text comparison, so a category named differently is never treated as
            // self-shielded.
            this.IsSelfShieldedFCAW = processTypes.Contains(WeldProcessType.SST) &&
                SelectedCategoryType == "Self-Shielded";
        }

        private void ShowWireType()
        {
            // GMAW always shows this row, since IsSelfShieldedFCAW needs SST in the list.
            this.comboWireType.Visible = this.labelWireTypeCaption.Visible =
                processTypes.Contains(WeldProcessType.GMAW) ||
                !IsSelfShieldedFCAW;
        }

        private void ShowWireSize(bool showAlways = false)
        {
            // Follows the same visibility rule as ShowWireType.
            this.comboWireDiameter.Visible = this.labelWireSizeCaption.Visible =
                processTypes.Contains(WeldProcessType.GMAW) ||
                !IsSelfShieldedFCAW;
        }

        private void ShowGasType(bool showAlways = false)
        {
            // Follows the same visibility rule as ShowWireType.
            this.comboGasType.Visible = this.labelGasTypeCaption.Visible =
                processTypes.Contains(WeldProcessType.GMAW) ||
                !IsSelfShieldedFCAW;
        }

        private void ShowCategoryType()
        {
            this.comboCategoryType.Visible = this.labelCategoryType.Visible = true;
        }

        /// <summary>
        /// Collects distinct category IDs across all procedure rows and names each one by indexing
        /// the controller's category name list with the ID. Example: IDs 2 and 5 become names[2]
        /// and names[5].
        /// </summary>
        private void PopulateCategoryCombo()
        {
            List<ushort> categories = processWeldModes
                .SelectMany(x => x.categoryID)
                .Distinct()
                .ToList();

            List<string> names = ReadWeldController.GetCategories(wcObj);

            this.categoryTypes = new Dictionary<int, string>();
            foreach (ushort category in categories)
            {
                // When names is null, no categories are added and the combo binds empty.
                if (!categoryTypes.ContainsKey(Convert.ToInt32(category)) && names != null)
                {
                    this.categoryTypes.Add(Convert.ToInt32(category), names[category]);
                }
            }

            this.comboCategoryType.ValueMember = "Key";
            this.comboCategoryType.DisplayMember = "Value";
            // A BindingSource over a dictionary yields KeyValuePair items, hence the Key and Value
            // members.
            this.comboCategoryType.DataSource = new BindingSource(categoryTypes, null);
        }

        /// <summary>
        /// When categories exist, the list is limited to rows whose category list contains the
        /// selected category and uses localized descriptions. Otherwise all rows are used with
        /// their raw description.
        /// </summary>
        private void PopulateWireTypeCombo()
        {
            wireTypes = new Dictionary<int, string>();

            if (this.comboCategoryType.Items.Count > 0)
            {
                foreach (var data in processWeldModes
                    .Where(x => x.categoryID.Contains(Convert.ToUInt16(comboCategoryType.SelectedValue)))
                    .Select(x => new
                    {
                        wireType = x.wireType,
                        wireTypeDescr = x.wireTypeDescr
                    })
                    .Distinct()
                    .ToList())
                {
                    // Distinct compares type and description together, so one wire type with two
                    // descriptions appears twice; this check keeps the first.
                    if (!wireTypes.ContainsKey(Convert.ToInt32(data.wireType)))
                    {
                        this.wireTypes.Add(
                            Convert.ToInt32(data.wireType),
                            GARSAREX.Localizer.GetLocalizedEnumString(data.wireTypeDescr));
                    }
                }
            }
            else
            {
                foreach (var data in processWeldModes
                    .Select(x => new
                    {
                        wireType = x.wireType,
                        wireTypeDescr = x.wireTypeDescr
                    })
                    .Distinct()
                    .ToList())
                {
                    if (!wireTypes.ContainsKey(Convert.ToInt32(data.wireType)))
                    {
                        this.wireTypes.Add(
                            Convert.ToInt32(data.wireType),
                            data.wireTypeDescr);
                    }
                }
            }

            this.comboWireType.ValueMember = "Key";
            this.comboWireType.DisplayMember = "Value";
            this.comboWireType.DataSource = new BindingSource(wireTypes, null);
        }

        /// <summary>
        /// Narrows the sizes by selected category and wire type when those combos have items, and
        /// otherwise lists every size in the rows.
        /// </summary>
        private void PopulateWireSizeCombo()
        {
            wireSizes = new Dictionary<int, string>();

            List<WireSize> data;
            if (comboWireType.Items.Count > 0)
            {
                if (comboCategoryType.Items.Count > 0)
                {
                    data = processWeldModes
                        .Where(x => x.categoryID.Contains(Convert.ToUInt16(comboCategoryType.SelectedValue)))
                        .Where(x => x.wireType == (WireType)comboWireType.SelectedValue)
                        .Select(x => x.wireSize).Distinct().ToList();
                }
                else
                {
                    data = processWeldModes
                        .Where(x => x.wireType == (WireType)comboWireType.SelectedValue)
                        .Select(x => x.wireSize)
                        .Distinct()
                        .ToList();
                }
            }
            else
            {
                data = processWeldModes
                    .Select(x => x.wireSize)
                    .Distinct()
                    .ToList();
            }
            foreach (WireSize wireSize in data)
            {
                if (!wireSizes.ContainsKey(Convert.ToInt32(wireSize)))
                {
                    // The key is the int value of the WireSize and the text is its localized enum
                    // name.
                    this.wireSizes.Add(Convert.ToInt32(wireSize), GARSAREX.Localizer.GetLocalizedEnumString(wireSize));
                }
            }
            this.comboWireDiameter.ValueMember = "Key";
            this.comboWireDiameter.DisplayMember = "Value";
            this.comboWireDiameter.DataSource = new BindingSource(wireSizes, null);
        }

        /// <summary>
        /// OK and the gas combo stay disabled while the lookup runs. The await returns to the UI
        /// thread, so the binding below runs there.
        /// </summary>
        private async Task PopulateGasCombo()
        {
            this.buttonOK.Enabled = false;
            this.comboGasType.Enabled = false;
            // Taken before awaiting so a newer call can be detected afterwards.
            int lookup = ++gasLookupVersion;
            await GetGasMixes(
                Convert.ToInt32(comboCategoryType.SelectedValue),
                (WireType)comboWireType.SelectedValue,
                (WireSize)comboWireDiameter.SelectedValue);
            // A newer lookup has started; this result is dropped and the controls are left for
            // that call to re-enable.
            if (lookup != gasLookupVersion)
            {
                return;
            }
            // Legacy gases come from the local rows filtered by category, wire type and size, not
            // from the queried mix map.
            if (UsesLegacyGasType)
            {
                var data = processWeldModes
                    .Where(x => x.categoryID.Contains(Convert.ToUInt16(comboCategoryType.SelectedValue)))
                    .Where(x => x.wireType == (WireType)comboWireType.SelectedValue)
                    .Where(x => x.wireSize == (WireSize)comboWireDiameter.SelectedValue)
                    .Select(x => x.gasType);
                legacyGasDesc = new Dictionary<int, string>();
                foreach (var gasType in data.Distinct().ToList())
                {
                    legacyGasDesc.Add((int)gasType, WeldSetHelper.GetGasBitmapDescription(gasType));
                }
                comboGasType.DataSource = new BindingSource(legacyGasDesc, null);
            }
            else
            {
                comboGasType.DataSource = new BindingSource(gasMixes, null);
            }
            // Here the value members are set after DataSource, unlike the category and wire
            // combos.
            comboGasType.ValueMember = "Key";
            comboGasType.DisplayMember = "Value";
            comboGasType.Enabled = true;
            this.buttonOK.Enabled = true;
        }

        /// <summary>
        /// Appends a lookup to the chain and returns the task for this lookup. Each run builds a
        /// new map by querying every process in processTypes, and the first name for a given ID
        /// wins.
        /// </summary>
        private Task GetGasMixes(int categoryID, WireType wireType, WireSize wireSize)
        {
            gasMixesTask = gasMixesTask.ContinueWith(_ =>
            {
                gasMixes = new Dictionary<int, string>();
                // If processTypes is null, gasMixes ends up empty and UsesLegacyGasType keeps its
                // old value.
                if (processTypes != null)
                {
                    foreach (WeldProcessType processType in processTypes)
                    {
                        var data = FlexibleWeldTableSearchRequest.GetGasMixMap(
                            GARSAREXHelper.BLConnection,
                            wcObj,
                            processType,
                            categoryID,
                            wireType,
                            wireSize);
                        foreach (var kvp in data)
                        {
                            if (!gasMixes.ContainsKey(Convert.ToInt32(kvp.Key)))
                            {
                                gasMixes.Add(kvp.Key, kvp.Value);
                            }
                        }
                    }
                    // Legacy mode means the merged map holds exactly one entry named "Legacy".
                    UsesLegacyGasType = gasMixes.Count == 1 && gasMixes.First().Value == "Legacy";
                }
            }, TaskScheduler.Default);
            return gasMixesTask;
        }

        /// <summary>
        /// Lists one entry per mode number, so OK can read the mode straight from the category
        /// combo.
        /// </summary>
        private void PopulateSMAWOrGougeTypes()
        {
            categoryTypes = new Dictionary<int, string>();
            foreach (var data in processWeldModes)
            {
                if (!categoryTypes.ContainsKey((int)data.modeNumber))
                {
                    this.categoryTypes.Add((int)data.modeNumber, data.processDescr);
                }
            }
            this.comboCategoryType.DataSource = new BindingSource(categoryTypes, null);
            this.comboCategoryType.ValueMember = "Key";
            this.comboCategoryType.DisplayMember = "Value";
        }

        // We don't want to report the gas selection for GTAW processes, as no gas choice was present in
        // the ProcessSettingsController version of GTAW, and the C# gas choice of CO2 88% was just a
        // a default used to drive the combo box and not stored external to the C# process.
        private void PopulateGTAWTypes()
        {
            // Built the same way as the SMAW list, keyed by mode number, and used when RMD is
            // among processTypes.
            categoryTypes = new Dictionary<int, string>();
            foreach (var data in processWeldModes)
            {
                if (!categoryTypes.ContainsKey((int)data.modeNumber))
                {
                    categoryTypes.Add((int)data.modeNumber, data.processDescr);
                }
            }
            comboCategoryType.DataSource = new BindingSource(categoryTypes, null);
            comboCategoryType.ValueMember = "Key";
            comboCategoryType.DisplayMember = "Value";
        }

        // Happens when the OK button is selected
        private void OnOKClick(object sender, EventArgs e)
        {
            // First, obtain the specific mode number we are manipulating if possible (it could be default, DCSP)
            try
            {
                // The SMAW check looks only at the first process. The category value is the mode
                // number, and that mode's row gives the real process, which names the category CAG
                // or SMAW.
                if (processTypes.First() == WeldProcessType.SMAW)
                {
                    this.MatchingWeldMode = (int)comboCategoryType.SelectedValue;
                    // First throws when no row has that mode; the catch below swallows it and
                    // leaves the properties as they were.
                    var data = processWeldModes.First(x => x.modeNumber == MatchingWeldMode);
                    this.SelectedProcessType = (WeldProcessType)data.processType;
                    if (SelectedProcessType == WeldProcessType.CAG)
                    {
                        this.SelectedCategoryType = "CAG";
                    }
                    else
                    {
                        this.SelectedCategoryType = "SMAW";
                    }
                }
                else if (processTypes.First() == WeldProcessType.RMD)
                {
                    this.MatchingWeldMode = (int)comboCategoryType.SelectedValue;
                }
                else
                {
                    // GMAW search: legacy passes the gas as a GasType with no mix ID, and
                    // otherwise passes the mix ID. FirstOrDefault gives 0 when nothing is found,
                    // which becomes null.
                    if (processTypes.Contains(WeldProcessType.GMAW))
                    {
                        if (UsesLegacyGasType)
                        {
                            MatchingWeldMode = Convert.ToInt32(FlexibleWeldTableSearchRequest.WeldModeSearch(
                                GARSAREXHelper.BLConnection,
                                wcObj,
                                WeldProcessType.GMAW,
                                null,
                                (WireType)comboWireType.SelectedValue,
                                (WireSize)comboWireDiameter.SelectedValue,
                                Convert.ToInt32(comboCategoryType.SelectedValue),
                                null,
                                null,
                                (GasType)comboGasType.SelectedValue
                                ).FirstOrDefault());
                            if (MatchingWeldMode == 0)
                            {
                                MatchingWeldMode = null;
                            }
                        }
                        else
                        {
                            MatchingWeldMode = Convert.ToInt32(FlexibleWeldTableSearchRequest.WeldModeSearch(
                                GARSAREXHelper.BLConnection,
                                wcObj,
                                WeldProcessType.GMAW,
                                Convert.ToInt32(Convert.ToUInt16(comboGasType.SelectedValue)),
                                (WireType)comboWireType.SelectedValue,
                                (WireSize)comboWireDiameter.SelectedValue,
                                (int)comboCategoryType.SelectedValue
                                ).FirstOrDefault());
                            if (MatchingWeldMode == 0)
                            {
                                MatchingWeldMode = null;
                            }
                        }
                        SelectedProcessType = WeldProcessType.GMAW;
                    }
                    else if (!IsSelfShieldedFCAW)
                    {
                        // Processes are tried in list order, such as FCAW, then SST, then SSC, and
                        // the first one with a mode wins. Legacy gas filters the local rows
                        // instead of querying.
                        foreach (WeldProcessType processType in processTypes)
                        {
                            List<ushort> mode;
                            if (UsesLegacyGasType)
                            {
                                mode = processWeldModes
                                    .Where(x =>
                                        x.processType == (int)processType &&
                                        (int)x.gasType == Convert.ToUInt16(comboGasType.SelectedValue) &&
                                        x.wireType == (WireType)comboWireType.SelectedValue &&
                                        x.wireSize == (WireSize)comboWireDiameter.SelectedValue)
                                    .Select(j => j.modeNumber)
                                    .ToList();
                            }
                            else
                            {
                                mode = FlexibleWeldTableSearchRequest.WeldModeSearch(
                                    GARSAREXHelper.BLConnection,
                                    wcObj,
                                    processType,
                                    Convert.ToInt32(Convert.ToUInt16(comboGasType.SelectedValue)),
                                    (WireType)comboWireType.SelectedValue,
                                    (WireSize)comboWireDiameter.SelectedValue,
                                    (int)comboCategoryType.SelectedValue);
                            }
                            if (mode.Count > 0)
                            {
                                MatchingWeldMode = Convert.ToInt32(mode[0]);
                                SelectedProcessType = processType;
                                break;
                            }
                        }
                    }
                    else
                    {
                        // A self-shielded search uses only SST and the category. An empty result
                        // makes modes[0] throw, which the catch swallows.
                        var modes = FlexibleWeldTableSearchRequest.WeldModeSearch(
                            GARSAREXHelper.BLConnection,
                            wcObj,
                            WeldProcessType.SST,
                            null,
                            null,
                            null,
                            (int)comboCategoryType.SelectedValue);
                        MatchingWeldMode = Convert.ToInt32(modes[0]);
                        SelectedProcessType = WeldProcessType.SST;
                    }
                    // Selections are copied only when a mode was found. Hidden wire rows set their
                    // properties to null, while a hidden gas row leaves the gas properties
                    // untouched.
                    if (MatchingWeldMode != null)
                    {
                        if (this.comboWireType.Visible)
                        {
                            SelectedWireType = (WireType)comboWireType.SelectedValue;
                        }
                        else
                        {
                            SelectedWireType = null;
                        }
                        if (this.comboWireDiameter.Visible)
                        {
                            SelectedWireSize = (WireSize)comboWireDiameter.SelectedValue;
                        }
                        else
                        {
                            SelectedWireSize = null;
                        }
                        if (this.comboGasType.Visible)
                        {
                            if (UsesLegacyGasType)
                            {
                                SelectedLegacyGasType = (GasType)comboGasType.SelectedValue;
                            }
                            else
                            {
                                // Non-legacy clears SelectedLegacyGasType; the legacy path leaves
                                // SelectedGasMix as it was.
                                SelectedGasMix = Convert.ToUInt16(comboGasType.SelectedValue);
                                SelectedLegacyGasType = null;
                            }
                        }
                        if (this.comboCategoryType.Visible)
                        {
                            SelectedCategoryType = comboCategoryType.Text;
                        }
                    }
                }
            }
            catch (Exception)
            {
                //ignore
            }
        }

        /// <summary>
        /// Wire processes only. The selected item is a KeyValuePair, and reflection reads its Value
        /// to get the category name.
        /// </summary>
        private void comboCategoryType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (processTypes.Contains(WeldProcessType.RMD) ||
                processTypes.Contains(WeldProcessType.SMAW))
            {
                // no need to respond to this event, as it only applies to GMAW/FCAW (not GTAW or SMAW)
            }
            else
            {
                this.Cursor = Cursors.WaitCursor;
                ComboBox c = (ComboBox)sender;

                this.SelectedCategoryType = (string)c.SelectedItem.GetType().GetProperty("Value").GetValue(c.SelectedItem, null);

                SetIsSelfShieldedFCAW();

                ShowWireType();
                ShowWireSize();
                ShowGasType();

                if (!IsSelfShieldedFCAW)
                {
                    PopulateWireTypeCombo();
                    PopulateWireSizeCombo();
                    // Not awaited, so the cursor resets before the gas lookup ends. The version
                    // counter drops superseded results.
                    PopulateGasCombo();
                }
                this.Cursor = Cursors.Default;
            }
        }

        private void comboWireType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // The size must be refilled first, because the gas lookup reads the selected diameter.
            PopulateWireSizeCombo();
            PopulateGasCombo();
            this.Cursor = Cursors.Default;
        }

        private void comboWireDiameter_SelectionChangeCommitted(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            PopulateGasCombo();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Locks every control that a background gas load could change, plus OK.
        /// </summary>
        private void DisableSelections()
        {
            this.buttonOK.Enabled = this.comboGasType.Enabled =
                this.comboWireType.Enabled = this.comboWireDiameter.Enabled = false;
        }

        private void EnableSelections()
        {
            this.buttonOK.Enabled =
                this.comboGasType.Enabled = this.comboWireType.Enabled =
                this.comboWireDiameter.Enabled = true;
        }

        /// <summary>
        /// Rebuilds processTypes for the chosen family and rebuilds every combo from scratch.
        /// </summary>
        private void comboProcess_SelectionChangeCommitted(object sender, EventArgs e)
        {
            InitializeWireProcessTypes((WeldProcessType)comboProcess.SelectedValue);
            ConfigureCombos();
        }

        /// <summary>
        /// Sets processTypes when the selected item is the string GMAW or FCAW, reloads the rows,
        /// selects the first category, then fills the wire and gas combos unless the category is
        /// self-shielded.
        /// </summary>
        private void InitializeForWireModes()
        {
            switch (comboProcess.SelectedItem as string)
            {
                case "GMAW":
                    this.processTypes = new List<WeldProcessType>()
                    {
                        WeldProcessType.GMAW
                    };
                    break;

                case "FCAW":
                    this.processTypes = new List<WeldProcessType>()
                    {
                        WeldProcessType.FCAW,
                        WeldProcessType.SST,
                        WeldProcessType.SSC
                    };
                    break;
            }

            processWeldModes = weldSetHelper.GetWeldProcedureData(wcObj, processTypes, true);

            // Unlike ConfigureCombos, this only warns and continues with an empty row list.
            if (processWeldModes.Count == 0)
            {
                MessageBox.Show(
                    "No matching weld modes found.",
                    "Weld Mode Search",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }

            PopulateCategoryCombo();
            this.labelCategoryType.Text = string.Format(
                " " + processTypes[0].ToString() +
                " " + Localizer.GetLocalizedUIString("msg_Type") + ":");
            this.comboCategoryType.Visible = this.labelCategoryType.Visible = true;
            this.comboCategoryType.SelectedIndex = 0;

            SetIsSelfShieldedFCAW();
            if (!IsSelfShieldedFCAW)
            {
                SetWireModeCombos();
            }
            else
            {
                HideWireAndGasSelections();
            }
        }
    }
}
