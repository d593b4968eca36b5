/*
 * Shows a machine's modules in three tabs: a status tree built from live reads over
 * GARSAREXHelper.BLConnection, one property list per module, and a log tab, hidden by default,
 * that shows the text of Logging.LogFile. When the constructor receives a list of saved SystemInfo
 * records, the form shows that backup data instead: it drops the status tab and disables the
 * buttons that need a live machine. On load, the module tabs are built from infoList. In live
 * mode, choosing a display style runs one of two passes. The diagnostics pass looks for the first
 * fault that explains why the machine is not ready. The detailed pass lists every object with its
 * events, fatal logs and DIP switches. Tree nodes whose Tag holds an error code open the error
 * lookup on double-click, and the saved module report is built from the same infoList the tabs
 * show.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;

using NLog;

using GARSAREX;
using GarroRix;

using PowerWaveManager.BusinessLogic;
using PowerWaveManager.BusinessLogic.BackupClasses;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using PowerWaveManager.CustomControls;
using ArcLink = GARSAREX.ArcLink;

namespace PowerWaveManager
{
    public partial class SystemInfoForm : PowerWaveManagerForm
    {
        #region UI String Constants

        /// <summary>
        /// These keys name images in theImageList by the key names set in InitializeComponent; a
        /// key that is not in that list leaves the tree node without an icon.
        /// </summary>
        private const string Information = "information";
        private const string ErrorStr = "error";
        private const string Card = "card";
        private const string Check = "check";
        private const string Exclamation = "exclamation";

        /// <summary>
        /// Also image keys: "book_event" marks every branch that lists events, and "pw455m" is the
        /// root icon of the detailed tree only.
        /// </summary>
        private const string BookEvent = "book_event";
        private const string Pw455M = "pw455m";

        #endregion UI String Constants

        #region Logger

        /// <summary>
        /// NLog logger for this class; in the shown code it is used only when loading the log file
        /// fails.
        /// </summary>
        private readonly Logger logger = LogManager.GetCurrentClassLogger();

        #endregion Logger

        #region Private members

        /// <summary>
        /// Saved records passed to the constructor for a backup view; only the backup branch of
        /// SystemInfoFormLoad reads them.
        /// </summary>
        private List<SystemInfo> sysInfoList;
        /// <summary>
        /// One entry per module; it feeds both the module tab pages and the text report, and load
        /// replaces the list rather than adding to it.
        /// </summary>
        private List<SystemInfoClass> infoList;

        /// <summary>
        /// True when the form shows backup data; set in the constructor, it decides which branch
        /// load takes and whether the toolbar is enabled.
        /// </summary>
        private bool lookingAtBackup;
        /// <summary>
        /// When true, module timestamps are treated as UTC and converted to local time before
        /// display; the value is also passed to each new SystemInfoClass.
        /// </summary>
        private bool usingUtc;

        /// <summary>
        /// Helper for module reads and log clearing; every status refresh replaces it with a new
        /// instance built with the current usingUtc value.
        /// </summary>
        private SystemInfoClass systemInfo;

        /// <summary>
        /// For when generating module Configuration Report
        /// </summary>
        StringBuilder moduleInformationReport;

        /// <summary>
        /// Preferred name based on power source.
        /// </summary>
        private string PreferredName { get; set; } = string.Empty;

        #endregion Private members

        #region Constructor

        /// <summary>
        /// Passing null opens the live view; any non-null list, even an empty one, switches the
        /// form to backup mode.
        /// </summary>
        public SystemInfoForm(List<SystemInfo> sysInfoList)
        {
            InitializeComponent();

            GARSAREXFunctions.FixDialogFont(this);

            GARSAREXFunctions.FixWindowTheme(treeViewSystem);

            //The logging tab is hidden by default, it can be added via the keyboard
            if (tabControlMain.TabPages.Contains(pageLog))
            {
                tabControlMain.TabPages.Remove(pageLog);
            }

            //Localize UI Control strings
            btnRefresh.Text = Localizer.GetLocalizedUIString("msg_Refresh");
            // These lines overwrite the designer texts with localized strings, so editing the
            // designer text does not change what users see.
            btnClearLogs.Text = Localizer.GetLocalizedUIString("sysinfo_btnClearLogs");
            btnSnapShot.Text = Localizer.GetLocalizedUIString("form1_nodeSnapShot");
            btnSaveModuleInfo.Text = Localizer.GetLocalizedUIString("sysinfo_pageInfo");
            pageStatus.Text = Localizer.GetLocalizedUIString("sysinfo_pageStatus");
            pageInfo.Text = Localizer.GetLocalizedUIString("sysinfo_pageInfo");
            pageLog.Text = Localizer.GetLocalizedUIString("sysinfo_pageLog");

            lblDisplay.Text = Localizer.GetLocalizedUIString("sysinfo_lblDisplay");
            // The designer items are replaced. The order must stay diagnostics first, then
            // detailed, because CbDisplayStyleSelectedIndexChanged switches on index 0 and 1.
            cbDisplayStyle.Items.Clear();
            cbDisplayStyle.Items.Add(Localizer.GetLocalizedUIString("sysinfo_diagnostics"));
            cbDisplayStyle.Items.Add(Localizer.GetLocalizedUIString("sysinfo_detStatus"));

            // Starts as an empty list, so code that runs before load, such as the report button,
            // finds a list rather than null.
            infoList = new List<SystemInfoClass>();
            if (sysInfoList != null)
            {
                this.sysInfoList = sysInfoList;
                lookingAtBackup = true;
                // The status tab needs live reads, so it is disposed in backup mode; disposing a
                // control also removes it from its parent tabControlMain.
                pageStatus.Dispose();
            }

            // Chained assignment: all four toolbar controls share one enabled state, which is off
            // for backups because each of them triggers live reads or writes.
            btnClearLogs.Enabled =
                btnSnapShot.Enabled =
                btnRefresh.Enabled =
                cbDisplayStyle.Enabled = !lookingAtBackup;

            // Built with the usingUtc value current at construction; the status refresh methods
            // replace this instance later.
            systemInfo = new SystemInfoClass(usingUtc);
        }

        #endregion Constructor

        /// <summary>
        /// In live mode this stops with an information message when there is no connection;
        /// otherwise it fills the module tabs and the status tree. In backup mode it fills only the
        /// module tabs.
        /// </summary>
        private void SystemInfoFormLoad(object sender, EventArgs e)
        {
            try
            {
                if (!lookingAtBackup)
                {
                    if (GARSAREXHelper.BLConnection == null)
                    {
                        OnDisplayError(Localizer.GetLocalizedUIString("error_ConnectionRequired"), SystemIcons.Information);
                        return;
                    }

                    Cursor = Cursors.WaitCursor;

                    // The old contents are cleared first, then replaced by the list GetInfoList
                    // builds from the connection.
                    infoList.Clear();
                    infoList = systemInfo.GetInfoList(systemInfo);

                    // Adds one tab page per module; it must run after infoList is filled, because
                    // it only walks that list.
                    DisplaySystemInfo();

                    // Setting the index raises SelectedIndexChanged, which runs
                    // UpdateSystemStatusDiagnostics; this is what first fills the status tree.
                    cbDisplayStyle.SelectedIndex = 0;

                    // Applies the toolbar visibility for the status tab, which
                    // tabControlMain_Selected otherwise applies only when the user changes tabs.
                    ConfigureForTabPage(pageStatus);
                }
                else
                {
                    // Backup view: module data comes from the saved records, and no status tree is
                    // built because the status page was disposed.
                    infoList = systemInfo.GetInfoListForBackup(sysInfoList);

                    DisplaySystemInfo();
                }
            }
            catch (ServerException ex)
            {
                // Server and ArcLink errors go to the base form's handlers; other exception types
                // are not caught here.
                OnServerException(ex);
            }
            catch (ArcLinkError ex)
            {
                OnArclinkError(ex, false, false);
            }
            finally
            {
                // Runs on every path, including the early return when there is no connection, so
                // the wait cursor never stays on.
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Loads the whole log file as plain text and replaces what the box held; a missing file
        /// leaves the old text in place, and any read error is only logged.
        /// </summary>
        private void RefreshSystemLog()
        {
            try
            {
                if (File.Exists(Logging.LogFile))
                {
                    richTextBoxSystemLog.LoadFile(Logging.LogFile, RichTextBoxStreamType.PlainText);
                }
            }
            catch (Exception x)
            {
                logger.Error(x);
            }
        }

        /// <summary>
        /// Adds a page to the TabControl that displays the System's module information
        /// </summary>
        private void DisplaySystemInfo()
        {
            // Multiline lets many module tabs wrap into rows instead of scrolling sideways.
            tabControlModules.Multiline = true;

            // Adds pages without clearing existing ones, so each call appends one more page per
            // entry in infoList.
            foreach (SystemInfoClass info in infoList)
            {
                // A new double-buffered list view for each module; CreateModulePageListView fills
                // this same instance and returns it.
                ListView moduleListView = new ListViewDblBuf
                {
                    View = View.Details,
                    FullRowSelect = true
                };

                // Setting Parent adds the page to tabControlModules; the tab text is the module's
                // model name.
                var modulePageTab = new TabPage
                {
                    Text = info.ModelName, Parent = tabControlModules
                };
                
                moduleListView = CreateModulePageListView(moduleListView, info);
                moduleListView.Parent = modulePageTab;

                // The right-click handler records which list view was clicked, so the shared Copy
                // menu knows where to copy from.
                moduleListView.MouseClick += LvMouseClick;
                // The icons come from the same image list the status tree uses.
                moduleListView.SmallImageList = theImageList;
            }
        }

        #region Event handlers

        /// <summary>
        /// Reloads the log only while its tab is showing, then re-runs whichever status view is
        /// selected by calling the combo handler directly.
        /// </summary>
        private void BtnRefreshClick(object sender, EventArgs e)
        {
            if(pageLog.Visible == true)
            {
                RefreshSystemLog();
            }
            // When nothing is selected (index -1), as in backup mode, the handler matches no case
            // and the tree is left as it is.
            CbDisplayStyleSelectedIndexChanged(cbDisplayStyle, new EventArgs()
            );
        }

        /// <summary>
        /// Only right clicks open the menu. Tag keeps the sender so that
        /// CopyToolStripMenuItem1Click can cast it back to a ListView.
        /// </summary>
        private void LvMouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right) return;
            LVcontextMenuStrip.Tag = sender;
            LVcontextMenuStrip.Show(Cursor.Position);
        }

        /// <summary>
        /// Index 0 is the diagnostics view and index 1 the detailed view, in the order the
        /// constructor adds the items.
        /// </summary>
        private void CbDisplayStyleSelectedIndexChanged(object sender, EventArgs e)
        {
            switch (cbDisplayStyle.SelectedIndex)
            {
                case 0:
                    UpdateSystemStatusDiagnostics();
                    break;
                case 1:
                    UpdateSystemStatusDetailed();
                    break;
            }
        }

        /// <summary>
        /// Creates a treeview node for the latest module events
        /// </summary>
        /// <param name="obj">The object id of the module</param>
        /// <returns>a list of treeview nodes with an image based on the error code</returns>
        public List<TreeNode> GetLatestEvents(int obj, bool getAll)
        {
            // Returns an empty list when the read throws, returns null or returns no entries;
            // callers check Count before adding an events branch.
            var retVal = new List<TreeNode>();

            List<GARSAREX.EventLogEntry> eventObj = null;
            try
            {
                // Read errors are logged through Program.Log and then treated like an empty log.
                eventObj = GARSAREXHelper.BLConnection.ReadEventLog(obj);
            }
            catch (Exception ex)
            {
                Program.Log(ex, TraceEventType.Error);
            }

            if (eventObj == null)
                return retVal;

            if (eventObj.Count == 0)
                return retVal;

            // The first entry is taken as the newest. With getAll false, only entries within 3
            // timestamp units of it are kept: if the newest is 1000, entries at 997 to 1000 stay
            // and 996 is dropped.
            var mostRecentEventTimeStamp = eventObj[0].TimeStamp;
            foreach (var eve in eventObj)
            {
                if (!getAll && mostRecentEventTimeStamp - eve.TimeStamp > 3) continue;

                var eventStr = string.Empty;
                // Converted to a calendar date; when the year is after 2000, the node shows a
                // localized date and time.
                DateTime dateTime = Functions.GetEventDateStamp(eve.TimeStamp);

                if (usingUtc)
                {
                    // When usingUtc is set, the value is marked as UTC and converted to local
                    // time.
                    dateTime = DateTime.SpecifyKind(dateTime, DateTimeKind.Utc).ToLocalTime();
                }

                // Uses the application's chosen culture, so the date format follows
                // Localizer.CultureName rather than the system settings.
                var cultureInfo = new CultureInfo(Localizer.CultureName);

                // For years up to 2000, the raw timestamp is shown as a running clock in hours,
                // minutes and seconds instead of a date.
                if (dateTime.Year > 2000)
                {
                    eventStr = "[" + dateTime.ToString("d", cultureInfo) + ", " + dateTime.ToString("T", cultureInfo) + "] ";
                }
                else
                {
                    // Builds the time from right to left. For 3725: 3725 % 60 = 5 gives ":05"; 62
                    // % 60 = 2 gives ":02:05"; 1 % 24 = 1 gives "[01:02:05] ". Hours wrap at 24,
                    // so whole days are dropped.
                    uint  tempTimeStamp = eve.TimeStamp;
                    eventStr = ":" + (tempTimeStamp % 60).ToString("00");
                    tempTimeStamp /= 60;
                    eventStr = ":" + (tempTimeStamp % 60).ToString("00") + eventStr;
                    tempTimeStamp /= 60;
                    eventStr = "[" + (tempTimeStamp % 24).ToString("00") + eventStr + "] ";
                }

                // The code is shown in uppercase hex without a prefix, followed by its localized
                // name and, in parentheses, any decoded event data.
                eventStr += eve.Code.ToString("X");
                eventStr += " - " + GARSAREX.Localizer.GetEventName(eve.Code);
                var retEvent = Functions.ParseEventData(eve.Code, eve.Data);
                if (retEvent != string.Empty) eventStr = eventStr + " (" + retEvent + ")";

                // Tag holds the hex code so that TreeView1DoubleClick can open the error lookup
                // for this entry.
                var treeNode = new TreeNode(eventStr)
                {
                    ImageKey = Information,
                    SelectedImageKey = Information,
                    Tag = eve.Code.ToString("X")
                };

                retVal.Add(treeNode);
            }
            return retVal;
        }

        /// <summary>
        /// Add the list of latest FATAL log messages to the specified TreeNode
        /// </summary>
        /// <param name="baseNode">The TreeNode to which to add the results</param>
        /// <param name="obj">The object id of the module</param>
        private void AddFatalLogs(TreeNode baseNode, int obj)
        {
            // Fatal entries for one module; when there are none, nothing at all is added under
            // baseNode.
            List<FatalLogEntry> fatalLog = systemInfo.GetFatalLogEntries(obj);

            if (fatalLog.Count == 0)
                return;

            // baseNode is reassigned to the new Fatal Log branch, so everything below is added
            // under that branch rather than under the caller's node.
            baseNode = baseNode.Nodes.Add(Localizer.GetLocalizedUIString("diag_fatalLog"));
            baseNode.ImageKey = "book_fatal";
            baseNode.SelectedImageKey = "book_fatal";

            // The "All" branch walks the entries from last to first, so the last list entry
            // appears at the top.
            var list = baseNode.Nodes.Add(Localizer.GetLocalizedUIString("diag_fatalAll"));
            list.ImageKey = "book_open";
            list.SelectedImageKey = "book_open";
            for (var n = fatalLog.Count - 1; n >= 0; n--)
            {
                var tempStr = string.Empty;

                // uint.MaxValue marks an entry with no timestamp; such entries get no date prefix.
                if (fatalLog[n].TimeStamp != uint.MaxValue)
                {
                    var when = Functions.GetEventDateStamp(fatalLog[n].TimeStamp);

                    if (usingUtc)
                    {
                        when = DateTime.SpecifyKind(when, DateTimeKind.Utc).ToLocalTime();
                    }

                    tempStr = tempStr + "[" + when.ToShortDateString() + ", " + when.ToLongTimeString() + "] ";
                }

                // The code is shown as four hex digits, so 0x1A becomes "0x001A", while Tag keeps
                // the unpadded "X" form used for the lookup.
                tempStr = tempStr + Localizer.GetLocalizedUIString("msg_error") + " 0x" + fatalLog[n].Code.ToString("X4") +
                          " - " + GARSAREX.Localizer.GetFatalName(fatalLog[n].Code);
                var faults = list.Nodes.Add(tempStr);
                faults.ImageKey = "page";
                faults.SelectedImageKey = "page";
                faults.Tag = fatalLog[n].Code.ToString("X");
            }
            // Inserted at index 0, so the "Latest" branch sits above "All" even though it is
            // created after it.
            list = baseNode.Nodes.Insert(0, Localizer.GetLocalizedUIString("diag_fatalLatest"));
            list.ImageKey = "book_open";
            list.SelectedImageKey = "book_open";

            var tempStr1 = string.Empty;

            // The last list entry is treated as the latest one and is formatted the same way as in
            // the loop above.
            if (fatalLog[fatalLog.Count - 1].TimeStamp != uint.MaxValue)
            {
                var when = Functions.GetEventDateStamp(fatalLog[fatalLog.Count - 1].TimeStamp);
                if (usingUtc)
                {
                    when = DateTime.SpecifyKind(when, DateTimeKind.Utc).ToLocalTime();
                }
                tempStr1 = tempStr1 + "[" + when.ToShortDateString() + ", " + when.ToLongTimeString() + "] ";
            }

            tempStr1 = tempStr1 + Localizer.GetLocalizedUIString("msg_error") + " 0x" + fatalLog[fatalLog.Count - 1].Code.ToString("X4") +
                         " - " + GARSAREX.Localizer.GetFatalName(fatalLog[fatalLog.Count - 1].Code);
            var messageList = list.Nodes.Add(tempStr1);
            messageList.ImageKey = "page";
            messageList.SelectedImageKey = "page";
            messageList.Tag = fatalLog[fatalLog.Count - 1].Code.ToString("X");
        }

        /// <summary>
        /// Add the Weld Sequencer state information to the specified TreeNode
        /// </summary>
        /// <param name="baseNode">The TreeNode to which to add the results</param>
        /// <param name="obj">The object id of the Weld Sequencer object</param>
        private void AddSequencerStateStatus(TreeNode baseNode, int obj, bool alwaysDisplay)
        {
            // The state is read first; with alwaysDisplay false, only a faulted sequencer produces
            // any nodes.
            var wsStateEnum = (ArcLink.WeldSeqState)ReadWeldSequencer.GetWeldSequencerState(obj);
            if (wsStateEnum != ArcLink.WeldSeqState.Faulted && alwaysDisplay== false)
                return;

            // Faulted gets an error icon; any other state gets a check icon and appears only in
            // the detailed view.
            if (wsStateEnum == ArcLink.WeldSeqState.Faulted)
            {
                var state = baseNode.Nodes.Add(Localizer.GetLocalizedUIString("diag_seqFaulted"));
                state.ImageKey = ErrorStr;
                state.SelectedImageKey = ErrorStr;
            }
            else
            {
                var state = baseNode.Nodes.Add(Localizer.GetLocalizedUIString("diag_seqNotFaulted"));
                state.ImageKey = Check;
                state.SelectedImageKey = Check;
            }

            // Once the method gets this far, the previous state and the exit condition are always
            // added, both as information nodes with localized enum names.
            var prevExit = (ArcLink.WeldSeqExitCondition)ReadWeldSequencer.GetWelsSequencerExitCondition(obj);
            var seqState = (ArcLink.WeldSeqState)ReadWeldSequencer.GetWeldSequencerPreviousState(obj);

            var prevState = baseNode.Nodes.Add(
                string.Format(Localizer.GetLocalizedUIString("diag_seqPrevState"),
                    GARSAREX.Localizer.GetLocalizedEnumString(seqState)));
            prevState.ImageKey = Information;
            prevState.SelectedImageKey = Information;

            var exState = baseNode.Nodes.Add(
                string.Format(Localizer.GetLocalizedUIString("diag_seqExitCond"),
                     GARSAREX.Localizer.GetLocalizedEnumString(prevExit)));
            exState.ImageKey = Information;
            exState.SelectedImageKey = Information;
        }

        /// <summary>
        /// Add the specified Weld Squencer's latched error messages and previous event messages to the 
        /// specified TreeNode
        /// </summary>
        /// <param name="baseNode">The TreeNode to which to add the results</param>
        /// <param name="obj">The object id of the Welder Sequencer object</param>
        private void AddSequencerLatchedErrors(TreeNode baseNode, int obj, bool alwaysDisplay)
        {
            // A controlled status of zero means no module is reported, so nothing is added.
            var status = ReadWeldSequencer.GetWeldSeqControlledStatus(obj);
            if (status == 0) return;

            // The low byte is used as the object id of the reporting module: status 0x0105 gives
            // object 5.
            var value = Convert.ToByte(status & 0xFF);
            ushort vendor = 0; ArcLink.ObjectClass objClass = 0;
            try
            {
                // If the vendor or class of that object cannot be read, the method returns without
                // adding nodes.
                vendor = ReadGeneral.GetVendorId(value, false);
                objClass = (ArcLink.ObjectClass)ReadGeneral.GetClassId(value);
            }
            catch { return; }

            List<string> latchedErrors = new List<string>();
            // Latched error text is fetched only for vendor 1 weld controller or wire drive
            // classes; other classes still get the "error in" node, but with no latched branch.
            if (vendor == 1)
            {
                if ((objClass == ArcLink.ObjectClass.WeldController) ||
                    ((int) objClass == 0x00008001))
                {
                    latchedErrors = systemInfo.GetWaterCoolerLatchedErrors(value);
                }
                else if ((objClass == ArcLink.ObjectClass.WireDrive) ||
                    (objClass == ArcLink.ObjectClass.I41Drive))
                {
                    latchedErrors = systemInfo.GetWireDriveLatchedErrors(value);
                }
            }

            // The node names the reporting module by its class name; its latched errors and recent
            // events become children of this node.
            var moduleName = ReadGeneral.GetClassName(value);
            var error = baseNode.Nodes.Add(string.Format(Localizer.GetLocalizedUIString("diag_seqErrorIn"), moduleName));
            error.ImageKey = Card;
            error.SelectedImageKey = Card;

            if (latchedErrors.Count>0)
            {
                var latchNode = error.Nodes.Add(Localizer.GetLocalizedUIString("diag_latchedErrors"));
                latchNode.ImageKey = ErrorStr;
                latchNode.SelectedImageKey = ErrorStr;

                foreach (var err in latchedErrors)
                {
                    var each = latchNode.Nodes.Add(err);
                    each.ImageKey = Information;
                    each.SelectedImageKey = Information;
                }
            }

            // Recent events are read from the reporting module, not from the sequencer object.
            var messageList = GetLatestEvents(value, false);
            if (messageList.Count<=0)
                return;

            var eventNode = error.Nodes.Add(Localizer.GetLocalizedUIString("diag_eventLatest"));
            eventNode.ImageKey = BookEvent;
            eventNode.SelectedImageKey = BookEvent;
            foreach (var mesg in messageList)
            {
                eventNode.Nodes.Add(mesg);
            }
        }

        /// <summary>
        /// Add the Weld Controller's latched error messages and previous event messages to the specified
        /// TreeNode
        /// </summary>
        /// <param name="baseNode">The TreeNode to which to add the results</param>
        /// <param name="obj">The object id of the Weld Controller object</param>
        private void AddWeldControllerLatchedErrors(TreeNode baseNode, int obj, bool alwaysDisplay)
        {
            ulong latchedMask = ReadHelpers.GetFirstLatchFault(obj, ArcLink.Attributes.WeldController.FaultsLatch);
            ushort vendorId = ReadGeneral.GetVendorId(obj, false);
            ArcLink.ObjectClass classId = (ArcLink.ObjectClass)ReadGeneral.GetClassId(obj);
            List<string> latchedErrors = new List<string>();
            List<TreeNode> messageList = new List<TreeNode>();
 
            // Only vendor 1 weld controller classes are handled; anything else returns before any
            // node is added.
            if (vendorId == 1 &&
                ((classId == ArcLink.ObjectClass.WeldController) ||
                 ((int) classId == 0x00008001)))
            {
                latchedErrors = systemInfo.GetWaterCoolerLatchedErrors(obj);
                messageList = GetLatestEvents(obj, false);
            }
            else
            {
                return;
            }

            // When there are no latched errors, a check node is added only in the detailed view,
            // and recent events are not shown either way.
            if (latchedErrors.Count == 0)
            {
                if (alwaysDisplay == false)
                    return;

                var noErrors = baseNode.Nodes.Add(Localizer.GetLocalizedUIString("diag_wcNoError"));
                noErrors.ImageKey = Check;
                noErrors.SelectedImageKey = Check;
                return;
            }

            // The header receives the number of latched errors as its format argument, so three
            // errors fill the placeholder with 3.
            var error = baseNode.Nodes.Add(string.Format(Localizer.GetLocalizedUIString("diag_wcLatch"), latchedErrors.Count));
            error.ImageKey = Card;
            error.SelectedImageKey = Card;
            
            var latchNode = error.Nodes.Add(Localizer.GetLocalizedUIString("diag_latchedErrors"));
            latchNode.ImageKey = ErrorStr;
            latchNode.SelectedImageKey = ErrorStr;
            foreach (var err in latchedErrors)
            {
                var each = latchNode.Nodes.Add(err);
                each.ImageKey = Information;
                each.SelectedImageKey = Information;
            }
            
            // The recent events branch is added only when the read returned at least one entry.
            if (messageList.Count <= 0)
                return;

            var eventNode = error.Nodes.Add(Localizer.GetLocalizedUIString("diag_eventLatest"));
            eventNode.ImageKey = BookEvent;
            eventNode.SelectedImageKey = BookEvent;
            foreach (var mesg in messageList)
            {
                eventNode.Nodes.Add(mesg);
            }
        }

        private void AddArcObjectLatchedErrors(TreeNode baseNode, int obj, bool alwaysDisplay)
        {
            // Raw fault bits for the arc object; each set bit in the checked range becomes one
            // message below.
            uint latchValue = ReadHelpers.GetFaultsLatch(obj, ArcLink.Attributes.ArcObject.FaultsLatch);
            ushort vendorId = ReadGeneral.GetVendorId(obj, false);
            ArcLink.ObjectClass classId = (ArcLink.ObjectClass)ReadGeneral.GetClassId(obj);
            List<string> latchedErrors = new List<string>();
            List<TreeNode> messageList = new List<TreeNode>();

            // Only a vendor 1 arc object is handled; for any other object nothing is added.
            if (vendorId == 1 && classId == ArcLink.ObjectClass.ArcObject)
            {
                if (latchValue != 0)
                {
                    // Bits 0 to 20 are read as seven groups of three. Group 0 is the master and
                    // group k is slave k, and the position within the group picks the fault text.
                    // For example, bit 4 is group 1, position 1, giving "Slave 1 communication
                    // fault - lost connection with slave".
                    for (var n = 0; n < 21; n++)
                    {
                        var errStr = n >= 0x03 ? "Slave " + Convert.ToInt32(n / 0x03)
                                : "Master ";
                        if ((latchValue & (1 << n)) != 0)
                        {
                            var bitNum = n % 0x03;
                            switch (bitNum)
                            {
                                case 0x00:
                                    errStr += " system fault";
                                    break;

                                case 0x01:
                                    errStr += " communication fault - lost connection with slave";
                                    break;

                                case 0x02:
                                    errStr += " session ID error - slave reset connection";
                                    break;
                            }
                            latchedErrors.Add(errStr);
                        }
                    }
                    // Bit 30 is checked separately and adds the mode change message.
                    if ((latchValue & 0x40000000) != 0)
                    {
                        latchedErrors.Add("Mode change fault - Failed to change the weld mode");
                    }
                }
                // Recent events are read even when no bit is set, but they are shown only when
                // there are latched errors.
                messageList = GetLatestEvents(obj, false);
            }
            else
            {
                return;
            }

            // With no messages, the check node appears only in the detailed view.
            if (latchedErrors.Count == 0)
            {
                if (alwaysDisplay == false) return;

                var noErrors = baseNode.Nodes.Add(Localizer.GetLocalizedUIString("diag_aoNoError"));
                noErrors.ImageKey = Check;
                noErrors.SelectedImageKey = Check;
                return;
            }

            TreeNode error = baseNode.Nodes.Add(Localizer.GetLocalizedUIString("diag_aoLatch"));
            error.ImageKey = Card;
            error.SelectedImageKey = Card;
            
            var latchNode = error.Nodes.Add(Localizer.GetLocalizedUIString("diag_latchedErrors"));
            latchNode.ImageKey = ErrorStr;
            latchNode.SelectedImageKey = ErrorStr;

            foreach (var err in latchedErrors)
            {
                var each = latchNode.Nodes.Add(err);
                each.ImageKey = Information;
                each.SelectedImageKey = Information;
            }

            if (messageList.Count <= 0) return;

            var eventNode = error.Nodes.Add(Localizer.GetLocalizedUIString("diag_eventLatest"));
            eventNode.ImageKey = BookEvent;
            eventNode.SelectedImageKey = BookEvent;

            foreach (var mesg in messageList)
            {
                eventNode.Nodes.Add(mesg);
            }
        }

        /// <summary>
        /// Add the specified WireDrive's latched error messages and previous event messages to the 
        /// specified TreeNode.  
        /// </summary>
        /// <param name="baseNode">The TreeNode to which to add the results</param>
        /// <param name="obj">The object id of the WireDrive object</param>
        /// <param name="wcobj">The object id of the Weld Controller object</param>
        private void AddWireDriveLatchedErrors(TreeNode baseNode, int obj, int wcobj, bool alwaysDisplay)
        {
            ulong latchedMask;
            try { latchedMask = ReadHelpers.GetFirstLatchFault(obj, ArcLink.Attributes.WireDrive.FaultsLatch); }
            catch (ArcLinkError) { latchedMask = 0; }

            ushort vendorId = ReadGeneral.GetVendorId(obj, false);
            ArcLink.ObjectClass classId = (ArcLink.ObjectClass)ReadGeneral.GetClassId(obj);
            List<string> latchedErrors = null;
            List<TreeNode> messageList = null;
            SByte autoDriveServosDetected = 0;

            // Only vendor 1 wire drive classes are processed; any other object returns before the
            // auto-drive check runs.
            if (vendorId == 1 &&
                (classId == ArcLink.ObjectClass.WireDrive ||
                 classId == ArcLink.ObjectClass.I41Drive))
            {
                latchedErrors = systemInfo.GetWireDriveLatchedErrors(obj);
                messageList = GetLatestEvents(obj, false);
            }
            else
            {
                return;
            }

            // The servo check runs before the latched-error test and, in the detailed view, adds
            // its own servo-count node to baseNode.
            bool isAutoDriveBad = ProcessAutoDriveSaStatus(baseNode, wcobj, out autoDriveServosDetected, alwaysDisplay);

            // With no latched errors, the method ends here unless the servo count is off. In that
            // case it goes on and builds a header with a count of 0 and an empty latched branch.
            if(latchedErrors.Count == 0)
            {
                if (alwaysDisplay == true)
                {
                    var noErrors = baseNode.Nodes.Add(Localizer.GetLocalizedUIString("diag_wdNoError"));
                    noErrors.ImageKey = Check;
                    noErrors.SelectedImageKey = Check;
                }

                if(isAutoDriveBad == false)
                    return;
            }

            // The header, latched branch and events branch follow the same layout as in
            // AddWeldControllerLatchedErrors.
            var error = baseNode.Nodes.Add(string.Format(Localizer.GetLocalizedUIString("diag_wdLatch"), latchedErrors.Count));
            error.ImageKey = Card;
            error.SelectedImageKey = Card;
            
            var latchNode = error.Nodes.Add(Localizer.GetLocalizedUIString("diag_latchedErrors"));
            latchNode.ImageKey = ErrorStr;
            latchNode.SelectedImageKey = ErrorStr;
            foreach (var err in latchedErrors)
            {
                var each = latchNode.Nodes.Add(err);
                each.ImageKey = Information;
                each.SelectedImageKey = Information;
            }

            if (messageList.Count <= 0)
                return;

            var eventNode = error.Nodes.Add(Localizer.GetLocalizedUIString("diag_eventLatest"));

            eventNode.ImageKey = BookEvent;
            eventNode.SelectedImageKey = BookEvent;
            foreach (var mesg in messageList)
            {
                eventNode.Nodes.Add(mesg);
            }
        }

        /// <summary>
        /// Reports only the auto-drive servo count for a wire drive, with no latched errors; the
        /// diagnostics pass uses it when a controller latch is set but no wire drive is both
        /// latched and not ready.
        /// </summary>
        private void AddAutoDriveSaErrors(TreeNode baseNode, int obj, int wcobj, bool alwaysDisplay)
        {
            ushort vendorId = ReadGeneral.GetVendorId(obj, false);
            ArcLink.ObjectClass classId = (ArcLink.ObjectClass)ReadGeneral.GetClassId(obj);

            // Any object other than a vendor 1 wire drive class returns without adding nodes.
            if (vendorId == 1)
            {
                if ((classId != ArcLink.ObjectClass.WireDrive) &&
                    (classId != ArcLink.ObjectClass.I41Drive))
                {
                   return;
                }
            }
            else
            {
                return;
            }

            SByte servosDetected = 0;
            var isAutoDriveBad = ProcessAutoDriveSaStatus(baseNode, wcobj, out servosDetected, alwaysDisplay);
            // In the detailed view, a good servo count adds a check node; a bad count falls
            // through to the error node.
            if (alwaysDisplay && (!isAutoDriveBad))
            {
                var noErrors = baseNode.Nodes.Add(Localizer.GetLocalizedUIString("diag_wdNoError"));
                noErrors.ImageKey = Check;
                noErrors.SelectedImageKey = Check;
            }
            if (isAutoDriveBad == false) return;

            // A bad count adds an error node named after the module's class.
            string modName = ReadGeneral.GetClassName(obj);
            TreeNode error = baseNode.Nodes.Add(modName);
            error.ImageKey = ErrorStr;
            error.SelectedImageKey = ErrorStr;
            // In the detailed view, ProcessAutoDriveSaStatus has already added the servo-count
            // node, so only the diagnostics view adds it here, as a child of the error node.
            if (alwaysDisplay == true) return;

            string message = string.Format(Localizer.GetLocalizedUIString("diag_wdNumberOfConnectedServos"), servosDetected);
            var messageNd = error.Nodes.Add(message);
            messageNd.ImageKey = ErrorStr;
            messageNd.SelectedImageKey = ErrorStr;
       }

        /// <summary>
        /// Add the Weld Controller's latched error messages and previous event messages to the specified
        /// TreeNode
        /// </summary>
        /// <param name="baseNode">The TreeNode to which to add the results</param>
        /// <param name="wcobj">The object id of the Weld Controller object</param>
        /// <param name="servosDetected">Returns the number of servos detected</param>
        /// <returns>true if the number of scanned autoDrive devices is not the same
        /// as the number of specified devices. false if they are the same</returns>
        private bool ProcessAutoDriveSaStatus(TreeNode baseNode, int wcobj, out SByte servosDetected,
            bool alwaysDisplay)
        {
            // enableFlag records whether the enable read succeeded, and enabled holds the value
            // that was read.
            bool enableFlag = false;
            bool enabled = false;
            SByte expectedServos = 0;
            SByte foundServos = 0;
            var foundServosStr = Localizer.GetLocalizedUIString("msg_NA");
            var badFlag = false;

            // A negative wcobj means no weld controller was found, so the check is skipped and the
            // method returns false.
            if (wcobj > -1)
            {
                try
                {
                    // If this read throws, the catch below clears enableFlag and the method
                    // returns false without adding a node.
                    enabled = ReadWeldController.GetEnableAutoDrive(wcobj);
                    enableFlag = true;

                    if (enabled)
                    {
                        // A failed read becomes -1. For a non-negative found count this never
                        // matches, so the result is bad: expected -1 and found 2 gives true.
                        try { expectedServos = Convert.ToSByte(ReadWeldController.GetAutoDriveSAControllersExpected(wcobj)); }
                        catch (ArcLinkError) { expectedServos = -1; }

                        try
                        {
                            foundServos = Convert.ToSByte(ReadWeldController.GetNumberOfAutoDriveControllers(wcobj));
                        }
                        catch (ArcLinkError)
                        {
                            foundServos = -1;
                        }
                    }
                    else
                    {
                        expectedServos = 0;
                        foundServos = 0;
                    }

                    // A found count of -1 is shown as the localized N/A text; any other count is
                    // shown as its number.
                    foundServosStr = foundServos > -1 ? foundServos.ToString() : Localizer.GetLocalizedUIString("msg_NA");
                }
                catch (ArcLinkError)
                {
                    enableFlag = false;
                    foundServosStr = 0.ToString();
                }
            }
            else
            {
                enableFlag = false;
                foundServosStr = 0.ToString();
            }

            // When auto-drive is off or unreadable, the method reports zero servos and not bad,
            // and adds no node.
            if ((!enableFlag) || (!enabled))
            {
                servosDetected = 0;
                return false;
            }

            // Bad means the found count differs from the expected count: expected 2 and found 1
            // returns true with servosDetected set to 1.
            badFlag = foundServos != expectedServos;
            servosDetected = foundServos;

            // Only the detailed view adds the count node, with an error icon when bad and a check
            // icon otherwise.
            if (alwaysDisplay == false) return badFlag;

            var message = string.Format(Localizer.GetLocalizedUIString("diag_wdNumberOfConnectedServos"), foundServosStr);
            var messageNode = baseNode.Nodes.Add(message);
            if (badFlag == true)
            {
                messageNode.ImageKey = ErrorStr;
                messageNode.SelectedImageKey = ErrorStr;
            }
            else
            {
                messageNode.ImageKey = Check;
                messageNode.SelectedImageKey = Check;
            }
            return badFlag;
        }

        #region Overloaded System Status Interfaces

        /// <summary>
        /// Updates the UI of the TreeView System Status with specified system status
        /// </summary>
        private void UpdateSystemStatusDiagnostics()
        {
            // Diagnostics view: one pass over the module list collects fault state. Then the first
            // cause is reported in priority order: modules in boot mode, then sequencer faults,
            // then controller, arc object and wire drive latches. Only when none of these apply
            // are the modules that are not ready listed.
            try
            {
                Cursor = Cursors.WaitCursor;

                treeViewSystem.BeginUpdate();
                // The tree is rebuilt from scratch between BeginUpdate and EndUpdate; the finally
                // block calls EndUpdate only if the handle exists.
                treeViewSystem.Nodes.Clear();

                // A new helper for each refresh, so the fatal log and latched error reads use the
                // current usingUtc value.
                systemInfo = new SystemInfoClass(usingUtc);

                // Object 0 supplies the machine model shown on the root node.
                string modelName = ReadGeneral.GetModelNumber(0);
                TreeNode baseNode = treeViewSystem.Nodes.Add(string.Format(Localizer.GetLocalizedUIString("diag_machName"), modelName));

                // The root icon is the "S350_16.png" image, taken from theImageList by its key.
                baseNode.TreeView.ImageList.Images.Add("S350_16.png", theImageList.Images["S350_16.png"]);
                baseNode.ImageKey = "S350_16.png";
                baseNode.SelectedImageKey = "S350_16.png";

                // All objects on the connection; both passes below walk this same array in its
                // order.
                int[] moduleList = GARSAREXHelper.BLConnection.SearchObjects();

                // Every weld sequencer object is collected here for the sequencer report, even
                // when its reads fail.
                List<int> soundingSource = new List<int>();
                List<int> weldControllerobjList = new List<int>();
                List<int> wireDriveList = new List<int>();
                var weldObj = -1;
                List<uint> latchWD = new List<uint>();

                // Summary values: the first non-zero sequencer controlled status, a sequencer
                // state that stays Faulted once seen, the first non-zero controller latch, and the
                // latch of the last arc object found.
                ushort wsCtrlStatus = 0;
                ArcLink.WeldSeqState wsState = 0;
                uint wcLatched = 0;
                uint aoLatched = 0;
                bool bootModeFlag = false;

                foreach (var obj in moduleList)
                {
                   
                    // Only vendor 1 objects are classified; all others are ignored in this pass.
                    if (ReadGeneral.GetVendorId(obj, false) != 1) continue;
                    var classId = (ArcLink.ObjectClass)ReadGeneral.GetClassId(obj);
                    switch (classId)
                    {
                        case ArcLink.ObjectClass.WeldSequencer:
                        case ArcLink.ObjectClass.WeldSequencerEx:

                            soundingSource.Add(obj);
                            // Read errors from one sequencer are swallowed, so they do not stop
                            // the scan of the other objects.
                            try
                            {
                                if (wsCtrlStatus == 0)
                                    wsCtrlStatus = ReadWeldSequencer.GetWeldSeqControlledStatus(obj);

                                // Once a sequencer reports Faulted, later sequencers are no longer
                                // read, so the Faulted state cannot be overwritten.
                                if (wsState != ArcLink.WeldSeqState.Faulted)
                                    wsState = (ArcLink.WeldSeqState)ReadWeldSequencer.GetWeldSequencerState(obj);
                            }
                            catch (ArcLinkError)
                            {
                            }
                            break;

                        case ArcLink.ObjectClass.WeldController:
                        case (ArcLink.ObjectClass)0x00008001:
                            weldControllerobjList.Add(obj);
                            // The latch is read only until a non-zero value is found; later
                            // controllers are still listed but not read. An ArcLinkError here is
                            // not caught locally and ends the refresh.
                            if (wcLatched == 0)
                                wcLatched = ReadHelpers.GetFirstLatchFault(obj, ArcLink.Attributes.WeldController.FaultsLatch);
                            break;

                        case ArcLink.ObjectClass.WireDrive:
                        case ArcLink.ObjectClass.I41Drive:

                            // wireDriveList and latchWD are filled together, so index i in one
                            // matches index i in the other; a failed read stores 0.
                            wireDriveList.Add(obj);
                            var latchedMask = (UInt32)0;
                            try
                            {
                                latchedMask = ReadHelpers.GetFirstLatchFault(obj, ArcLink.Attributes.WireDrive.FaultsLatch);
                            }
                            catch (ArcLinkError)
                            {
                                latchedMask = 0;
                            }
                            latchWD.Add(latchedMask);
                            break;

                        case ArcLink.ObjectClass.ArcObject:
                            // With several arc objects, the last one overwrites weldObj and
                            // aoLatched.
                            weldObj = obj;
                            aoLatched = ReadHelpers.GetFaultsLatch(obj, ArcLink.Attributes.ArcObject.FaultsLatch);
                            break;

                        // These class ids are treated as a module in boot mode: it gets an
                        // exclamation node with its fatal logs, and the flag stops all later
                        // checks.
                        case (ArcLink.ObjectClass)0x0000FFFC:
                        case (ArcLink.ObjectClass)0x0000FFFD:
                        case (ArcLink.ObjectClass)0x0000FFFE:
                        case (ArcLink.ObjectClass)0x0000FFFF:

                            var moduleModelName = string.Empty;
                            var className = string.Empty;
                            try
                            {
                                className = ReadGeneral.GetClassName(obj);
                                moduleModelName = ReadGeneral.GetModuleModelName(obj);
                            }
                            catch (Exception ex)
                            {
                                Program.Log(ex, TraceEventType.Error);
                            }
                            // Falls back to the class name when the model name is empty or could
                            // not be read.
                            if (moduleModelName == string.Empty) moduleModelName = className;

                            var modNode = baseNode.Nodes.Add(string.Format(Localizer.GetLocalizedUIString("diag_inBoot"), moduleModelName));
                            modNode.ImageKey = Exclamation;
                            modNode.SelectedImageKey = Exclamation;
                            AddFatalLogs(modNode, obj);
                            bootModeFlag = true;
                            break;
                    }
                }

                // Returning here still runs the finally block; the root already has children, so
                // no "ready" node is added.
                if (bootModeFlag)
                    return;

                //We already made sure that nothing is still in boot loader, make sure that we have something
                //to check, then check it out!
                var badAutoDriveState = false;
                // A wire drive counts as bad only when it has a latched fault and its ready status
                // is not 0xff.
                for (int i = 0; i < wireDriveList.Count; i++)
                {
                    if ((latchWD[i] != 0) 
                        && (ReadGeneral.GetReadyStatus(wireDriveList[i])!=0xff))
                    {
                        badAutoDriveState = true;
                    }
                }

                // Any collected fault means the latched reports are shown and the not-ready
                // listing below is skipped.
                if ((wsCtrlStatus != 0) || (wcLatched != 0) || (aoLatched != 0) || badAutoDriveState || (wsState == ArcLink.WeldSeqState.Faulted))
                {
                    // Sequencer faults take priority: when one is set, only sequencer nodes are
                    // added, even if controllers or drives are also latched.
                    if ((wsCtrlStatus != 0) || (wsState == ArcLink.WeldSeqState.Faulted))
                    {
                        foreach (var number in soundingSource)
                        {
                            AddSequencerStateStatus(baseNode, number, false);
                            AddSequencerLatchedErrors(baseNode, number, false);
                        }
                    }
                    else
                    {
                        if (weldControllerobjList.Count > 0)
                        {
                            foreach (var each in weldControllerobjList)
                            {
                                AddWeldControllerLatchedErrors(baseNode, each, false);
                            }
                        }
                        // The arc object report is added only when its latch is non-zero, and it
                        // uses the last arc object found.
                        if (aoLatched != 0)
                        {
                            AddArcObjectLatchedErrors(baseNode, weldObj, false);
                        }
                        if (badAutoDriveState)
                        {
                            // Wire drives are checked against the first weld controller, or
                            // against -1 when there is none, in which case the servo check reports
                            // nothing.
                            var wcNumber = weldControllerobjList.Count > 0 ? weldControllerobjList[0] : -1;
                            foreach (var wdObj in wireDriveList)
                            {
                                AddWireDriveLatchedErrors(baseNode, wdObj, wcNumber, false);
                            }
                        }
                        else if(wcLatched != 0)
                        {
                            // This branch runs only when no wire drive is bad and a controller
                            // latch is set; each drive then gets only the servo-count check.
                            var wcNumber = weldControllerobjList.Count > 0 ? weldControllerobjList[0] : -1;
                            foreach (var wdObj in wireDriveList)
                            {
                                AddAutoDriveSaErrors(baseNode, wdObj, wcNumber, false);
                            }
                        }
                    }
                    // In the fault case, the not-ready listing below is skipped.
                    return;
                }

                //Nothing is latched, so report every module that is not ready
                foreach (var obj in moduleList)
                {
                    // Nothing is latched, so every vendor 1 object whose ready status is not 0xff
                    // gets a "not ready" node.
                    var readyState = ReadGeneral.GetReadyStatus(obj);
                    var vendorId = ReadGeneral.GetVendorId(obj, false);
                    if (vendorId != 1) continue;
                    var classId = (ArcLink.ObjectClass)ReadGeneral.GetClassId(obj);
                    if (readyState ==0xff) continue;
                    var objModName = string.Empty;
                    var className = string.Empty;
                    try
                    {
                        className = ReadGeneral.GetClassName(obj);
                        objModName = ReadGeneral.GetModuleModelName(obj);
                    }
                    catch (Exception ex)
                    {
                        Program.Log(ex, TraceEventType.Error);
                    }
                    if (objModName == string.Empty) objModName = className;
                    // For class ids 3 and 14, a clear 0x08 bit gives a plain not-ready node with
                    // no events; with the bit set, these classes fall through to the general case.
                    if (((int)classId == 3) ||
                        ((int)classId == 14))
                    {
                        if ((readyState & 0x08)==0)
                        {
                            var modNode = baseNode.Nodes.Add(string.Format(Localizer.GetLocalizedUIString("diag_notReady"), className));
                            modNode.ImageKey = ErrorStr;
                            modNode.SelectedImageKey = ErrorStr;
                            continue;
                        }
                    }

                    // General case: a not-ready node named by class, followed by that module's
                    // latest events.
                    var modNode2 = baseNode.Nodes.Add(string.Format(Localizer.GetLocalizedUIString("diag_notReady"), className));
                    modNode2.ImageKey = ErrorStr;
                    modNode2.SelectedImageKey = ErrorStr;

                    var messageList = GetLatestEvents(obj, false);
                    if (messageList.Count <= 0)
                        continue;

                    var eventNode = modNode2.Nodes.Add(Localizer.GetLocalizedUIString("diag_eventLatest"));
                    eventNode.ImageKey = BookEvent;
                    eventNode.SelectedImageKey = BookEvent;

                    foreach (var mesg in messageList)
                    {
                        eventNode.Nodes.Add(mesg);
                    }
                }
            }
            catch (ServerException x)
            {
                OnServerException(x);
            }
            catch (ArcLinkError x)
            {
                OnArclinkError(x, false, false);
            }
            finally
            {
                // Runs on every path, including early returns and errors. When the root has no
                // children, it adds a "ready" node, so a check that finds nothing reads as ready.
                // Then it expands the whole tree.
                if (treeViewSystem != null && !treeViewSystem.IsDisposed)
                {
                    if (treeViewSystem.Nodes.Count > 0)
                    {
                        var node = treeViewSystem.Nodes[0];

                        if (node.Nodes.Count == 0)
                        {
                            var readyNode = node.Nodes.Add(Localizer.GetLocalizedUIString("diag_ready"));
                            readyNode.ImageKey = Check;
                            readyNode.SelectedImageKey = Check;
                        }

                        node.ExpandAll();
                        node.EnsureVisible();
                    }

                    // Matches the BeginUpdate above; the handle check avoids calling EndUpdate on
                    // a control that has no window yet.
                    if (treeViewSystem.IsHandleCreated)
                        treeViewSystem.EndUpdate();
                }
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Detailed view: one node per object with a ready icon. For vendor 1 objects it then adds
        /// class details with alwaysDisplay true, the full event log, the log clear date and fatal
        /// logs, and the DIP switch banks.
        /// </summary>
        private void UpdateSystemStatusDetailed()
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                treeViewSystem.BeginUpdate();
                treeViewSystem.Nodes.Clear();

                systemInfo = new SystemInfoClass(usingUtc);

                string modelName = ReadGeneral.GetModelNumber(0);
                var baseNode = treeViewSystem.Nodes.Add(string.Format(
                    Localizer.GetLocalizedUIString("diag_machName"), modelName));
                baseNode.ImageKey = Pw455M;
                baseNode.SelectedImageKey = Pw455M;

                int[] moduleList = GARSAREXHelper.BLConnection.SearchObjects();

                List<int> weldControllerobjList = new List<int>();

                foreach (var obj in moduleList)
                {
                    // These reads are outside any local try, so a failure here ends the whole
                    // refresh through the outer catch, and the tree keeps only the nodes added so
                    // far.
                    var vendor = ReadGeneral.GetVendorId(obj, false);
                    var classId = (ArcLink.ObjectClass)ReadGeneral.GetClassId(obj);
                    var deviceName = ReadGeneral.GetClassName(obj);

                    var node = baseNode.Nodes.Add(deviceName);
                    try
                    {
                        // A status of 0xff (255) is shown as ready with a check, any other value
                        // as an error, and a failed read as an exclamation.
                        var readyState = ReadGeneral.GetReadyStatus(obj);
                        if (readyState != Convert.ToByte(255))
                        {
                            node.ImageKey = ErrorStr;
                            node.SelectedImageKey = ErrorStr;
                        }
                        else
                        {
                            node.ImageKey = Check;
                            node.SelectedImageKey = Check;
                        }
                    }
                    catch
                    {
                        node.ImageKey = Exclamation;
                        node.SelectedImageKey = Exclamation;
                    }

                    if (vendor == 1)
                    {
                        switch (classId)
                        {
                            case ArcLink.ObjectClass.WeldSequencer:
                            case ArcLink.ObjectClass.WeldSequencerEx:
                                AddSequencerStateStatus(node, obj, true);
                                AddSequencerLatchedErrors(node, obj, true);
                                break;

                            case ArcLink.ObjectClass.WeldController:
                            case (ArcLink.ObjectClass)0x00008001:
                                AddWeldControllerLatchedErrors(node, obj, true);
                                weldControllerobjList.Add(obj);
                                break;

                            case ArcLink.ObjectClass.WireDrive:
                            case ArcLink.ObjectClass.I41Drive:
                                // Uses the first weld controller already seen in this loop; a
                                // drive listed before any controller gets -1 and no servo check.
                                var wcObj = -1;
                                if (weldControllerobjList.Count > 0)
                                    wcObj = weldControllerobjList[0];
                                AddWireDriveLatchedErrors(node, obj, wcObj, true);
                                break;

                            case ArcLink.ObjectClass.ArcObject:
                                AddArcObjectLatchedErrors(node, obj, true);
                                break;

                            case (ArcLink.ObjectClass)0x0000FFFC:
                            case (ArcLink.ObjectClass)0x0000FFFD:
                            case (ArcLink.ObjectClass)0x0000FFFE:
                            case (ArcLink.ObjectClass)0x0000FFFF:
                                // Boot mode classes only change the icon here; the event log and
                                // the other branches are still added.
                                node.ImageKey = Exclamation;
                                node.SelectedImageKey = Exclamation;
                                break;
                        }

                        // With getAll true, the whole event log is listed, not just the entries
                        // near the newest one.
                        var messageList = GetLatestEvents(obj, true);
                        if (messageList.Count > 0)
                        {
                            var eventNode = node.Nodes.Add(Localizer.GetLocalizedUIString("diag_eventLog"));
                            eventNode.ImageKey = BookEvent;
                            eventNode.SelectedImageKey = BookEvent;

                            foreach (var mesg in messageList)
                            {
                                eventNode.Nodes.Add(mesg);
                            }
                        }

                        // The log clear date and fatal logs are read only when the embedded object
                        // number is 0.
                        if (ReadGeneral.GetEmbeddedObjectNumber(obj) == 0)
                        {
                            try
                            {
                                var logClear = ReadModule.GetLogClearDate(obj);
                                var logClearDate = "Logs were initialized at module creation";
                                // The default value means the logs were never cleared. If the
                                // conversion fails, the error is logged and the default text is
                                // kept.
                                if (logClear != Functions.ClearLogTimeDefault)
                                {
                                    var clearDateTime = new DateTime();

                                    try
                                    {
                                        clearDateTime = Functions.LogClearDateToDateTime(logClear);
                                        // Uses the short date and short time of the current
                                        // culture for the cleared date.
                                        logClearDate = "Logs were previously cleared on " + clearDateTime.ToShortDateString() + ", " +
                                                       clearDateTime.ToShortTimeString();
                                    }
                                    catch (Exception ex)
                                    {
                                        Program.Log(ex, TraceEventType.Warning);
                                    }
                                }

                                var dipNode = node.Nodes.Add(logClearDate);

                                dipNode.ImageKey = Information;
                                dipNode.SelectedImageKey = Information;
                            }
                            catch (ArcLinkError)
                            {
                            }

                            // Outside the try above, so an ArcLinkError on the log clear date
                            // drops only that node, and the fatal logs are still added.
                            AddFatalLogs(node, obj);
                        }

                        // A read error on any bank stops the remaining banks; nodes already added
                        // stay in the tree.
                        try
                        {
                            var dip = ReadModule.GetDipsBank1(obj);

                            var dips = string.Empty;

                            // Eight switches per bank, bit 0 first, with a filled circle for on: a
                            // value of 0x05 gives "●□●□□□□□".
                            for (var m = 0; m < 8; m++)
                            {
                                if ((dip & (0x01 << m)) != 0)
                                {
                                    dips += "●";
                                }
                                else
                                {
                                    dips += "□";
                                }
                            }

                            var dipNode = node.Nodes.Add("DIP switch bank 1: " + dips);

                            dipNode.ImageKey = Information;
                            dipNode.SelectedImageKey = Information;

                            dip = ReadModule.GetDipsBank2(obj);

                            dips = string.Empty;

                            for (var m = 0; m < 8; m++)
                            {
                                if ((dip & (0x01 << m)) != 0)
                                {
                                    dips += "●";
                                }
                                else
                                {
                                    dips += "□";
                                }
                            }

                            dipNode = node.Nodes.Add("DIP switch bank 2: " + dips);

                            dipNode.ImageKey = Information;
                            dipNode.SelectedImageKey = Information;

                            // Bank 4 follows bank 2; no bank 3 is shown.
                            dip = ReadModule.GetDipsBank4(obj);

                            dips = string.Empty;

                            for (var m = 0; m < 8; m++)
                            {
                                if ((dip & (0x01 << m)) != 0)
                                {
                                    dips += "●";
                                }
                                else
                                {
                                    dips += "□";
                                }
                            }

                            dipNode = node.Nodes.Add("DIP switch bank 4: " + dips);

                            dipNode.ImageKey = Information;
                            dipNode.SelectedImageKey = Information;
                        }
                        catch (ArcLinkError)
                        {
                        }
                    }
                }
            }
            catch (ServerException x)
            {
                OnServerException(x);
            }
            catch (ArcLinkError x)
            {
                OnArclinkError(x, false, false);
            }
            finally
            {
                // Only the root is expanded here, unlike the ExpandAll in the diagnostics view,
                // and no "ready" node is added.
                if (treeViewSystem != null && !treeViewSystem.IsDisposed)
                {
                    if (treeViewSystem.Nodes.Count > 0)
                    {
                        TreeNode node = treeViewSystem.Nodes[0];

                        node.Expand();
                        node.EnsureVisible();
                    }

                    if (treeViewSystem.IsHandleCreated)
                        treeViewSystem.EndUpdate();
                }
                Cursor = Cursors.Default;
            }
        }

        #endregion Overloaded System Status Interfaces

        /// <summary>
        /// Asks the host, through the base form, to switch to the snapshot view by its node name.
        /// </summary>
        private void BtnSnapShotClick(object sender, EventArgs e)
        {
            OnChangeSelectedForm("nodeSnapShot");
        }

        /// <summary>
        /// async void: the errors are caught inside the method, because none can reach the caller.
        /// Answering No to the confirmation leaves everything unchanged.
        /// </summary>
        private async void BtnClearLogsClick(object sender, EventArgs e)
        {
            var connected = true;

            if (MessageBox.Show(this, Localizer.GetLocalizedUIString("warning_clearLogs"), Application.ProductName,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            try
            {
                // Keep-alive is paused while the logs are cleared; the finally block resumes it
                // only while the connection is still treated as up.
                OnPauseKeepAlive();

                Cursor = Cursors.WaitCursor;

                await systemInfo.ClearSystemLogs();

                // Rebuilds the current status view after the clear; the success message is shown
                // only after that.
                BtnRefreshClick(null, new EventArgs());

                MessageBox.Show(this, Localizer.GetLocalizedUIString("msg_clearLogsDone"), Application.ProductName,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (ServerException server)
            {
                OnServerException(server);

                // A server error with any code other than 19300 marks the connection as lost, so
                // keep-alive is not resumed.
                if ((int)server.error != 19300)
                    connected = false;
            }
            catch (ArcLinkError arc)
            {
                OnArclinkError(arc, false, false);
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
            finally
            {
                // The cursor is reset on every path, after the keep-alive decision.
                if (connected) OnResumeKeepAlive();

                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Opens a new dialog to look up the error code that was double clicked in the treeView
        /// </summary>
        private void TreeView1DoubleClick(object sender, EventArgs e)
        {
            // Only nodes with a Tag, which hold hex error codes, open the lookup; header and
            // information nodes do nothing.
            if (treeViewSystem.SelectedNode?.Tag == null)
                return;

            // The Tag string is passed as is, for example "1A", without a 0x prefix.
            OnDisplayLookupErrorForm(Convert.ToString(treeViewSystem.SelectedNode.Tag));
        }

        private void TreeViewSystemMouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right) return;
            // A right-click on the tree shows contextMenuStatus at the pointer; its Copy item
            // copies the selected node's text.
            contextMenuStatus.Show(Cursor.Position);
        }

        private void OnStatusToolStripCopy(object sender, EventArgs e)
        {
            if (treeViewSystem.SelectedNode == null) return;
            // Copies only the selected node's own text, not its children.
            Clipboard.SetText(treeViewSystem.SelectedNode.Text);
        }

        private void CopyToolStripMenuItem1Click(object sender, EventArgs e)
        {
            // Tag was set by LvMouseClick to the list view that was right-clicked.
            ListView listView = (ListView) LVcontextMenuStrip.Tag;
            string text = CopyToolStripMenuItem(listView);
            Clipboard.SetText((!string.IsNullOrEmpty(text)) ? text : string.Empty);
        }

        private void btnSaveModuleInfo_Click(object sender, EventArgs e)
        {
            // A new builder on each click: a title, the current local date and time, a blank line,
            // then each module's section in infoList order. WriteReportToFile reads this field, so
            // it must be built first.
            moduleInformationReport = new StringBuilder();
            moduleInformationReport.Append("System Module Information Report");
            moduleInformationReport.Append(Environment.NewLine);
            moduleInformationReport.Append(DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString());
            moduleInformationReport.Append(Environment.NewLine);
            moduleInformationReport.Append(Environment.NewLine);
            foreach (SystemInfoClass info in infoList)
            {
                moduleInformationReport.Append(info.AddModuleInfoToReport(info));
            }
            WriteReportToFile();
        }

        private void WriteReportToFile()
        {
            string saveDirectory = PreferencesForm.GetSaveDirectory();
            // When the save directory from preferences is not valid, a warning is shown and
            // nothing is written.
            if (!CommonHelpers.IsValidSaveDirectory(saveDirectory))
            {
                MessageBox.Show(Localizer.GetLocalizedUIString("msg_preferencesSaveDirectoryEmpty"),
                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            string fileName = PreferredName;

            // The suggested file name comes from CommonHelpers.SaveFileName with a .txt extension.
            fileName = CommonHelpers.SaveFileName(null, ".txt");

            SaveFileDialog saveFile = new SaveFileDialog
            {
                DefaultExt = ".txt",
                ShowHelp = true,
                OverwritePrompt = true,
                CreatePrompt = false,
                Title = Localizer.GetLocalizedUIString("btnPreferencesSave"),
                Filter = "Text Files (*.txt)|*.txt|All Files (*.*)|*.*",
                FilterIndex = 1,
                FileName = fileName,
                InitialDirectory = saveDirectory
            };

            // Cancel writes nothing; otherwise the chosen path gets the whole report, replacing
            // any existing file after the overwrite prompt.
            if (saveFile.ShowDialog(this) == DialogResult.Cancel) return;

            fileName = saveFile.FileName;

            File.WriteAllText(fileName, moduleInformationReport.ToString());
        }

        private ListView CreateModulePageListView(ListView moduleListView, SystemInfoClass systemInfo)
        {
            // Two columns, property and value, with the headers hidden; each row goes in either
            // the Basic or the Advanced group.
            moduleListView.Columns.Add(Localizer.GetLocalizedUIString("msg_Property"), 160);
            moduleListView.Columns.Add(Localizer.GetLocalizedUIString("msg_Value"), 220);
            moduleListView.HeaderStyle = ColumnHeaderStyle.None;

            moduleListView.Groups.Add("grpBasic", Localizer.GetLocalizedUIString("sysinfo_BasicInfo"));
            moduleListView.Groups.Add("grpAdvanced", Localizer.GetLocalizedUIString("sysinfo_AdvInfo"));
            moduleListView.Dock = DockStyle.Fill;

            GARSAREXFunctions.FixWindowTheme(moduleListView);

            moduleListView.Visible = true;

            var li = new ListViewItem
            {
                Group = moduleListView.Groups["grpBasic"],
                Text = Localizer.GetLocalizedUIString("sysinfo_SoftwareVer")
            };
            // The software version row is always added; every other row is skipped when its value
            // is null or empty.
            li.SubItems.Add(systemInfo.SoftwareVersion);
            moduleListView.Items.Add(li);

            if (!string.IsNullOrEmpty(systemInfo.HardwareVersion))
            {
                li = new ListViewItem
                {
                    Group = moduleListView.Groups["grpBasic"],
                    Text = Localizer.GetLocalizedUIString("sysinfo_HardwareVer")
                };
                li.SubItems.Add(systemInfo.HardwareVersion);
                moduleListView.Items.Add(li);
            }

            if (!string.IsNullOrEmpty(systemInfo.SerialNumber))
            {
                li = new ListViewItem
                {
                    Group = moduleListView.Groups["grpBasic"],
                    Text = Localizer.GetLocalizedUIString("sysinfo_SerialNum")
                };
                li.SubItems.Add(systemInfo.SerialNumber);
                moduleListView.Items.Add(li);
            }

            if (!string.IsNullOrEmpty(systemInfo.MainCodeVersion))
            {
                li = new ListViewItem
                {
                    Group = moduleListView.Groups["grpAdvanced"],
                    Text = Localizer.GetLocalizedUIString("sysinfo_MainCodeVer")
                };
                // A version with a checksum shows it as eight uppercase hex digits: 0x1F3 becomes
                // "000001F3".
                li.SubItems.Add(systemInfo.MainCodeVersion + " (" + systemInfo.MainCodeChecksum.ToString("X8") + ")");
                moduleListView.Items.Add(li);
            }

            if (!string.IsNullOrEmpty(systemInfo.BootCodeVersion))
            {
                li = new ListViewItem
                {
                    Group = moduleListView.Groups["grpAdvanced"],
                    Text = Localizer.GetLocalizedUIString("sysinfo_BootCodeVer")
                };
                li.SubItems.Add(systemInfo.BootCodeVersion + " (" + systemInfo.BootCodeChecksum.ToString("X8") + ")");
                moduleListView.Items.Add(li);
            }

            if (!string.IsNullOrEmpty(systemInfo.ParamVersion))
            {
                li = new ListViewItem
                {
                    Group = moduleListView.Groups["grpAdvanced"],
                    Text = Localizer.GetLocalizedUIString("sysinfo_ParamVer")
                };
                li.SubItems.Add(systemInfo.ParamVersion + " (" + systemInfo.ParamChecksum.ToString("X8") + ")");
                moduleListView.Items.Add(li);
            }

            // With select weld set options, each of the three sets can get a row. The set whose
            // index matches TheSelectWeldSet (0, 1 or 2) is marked [ACTIVE].
            if (systemInfo.HasSelectWeldSetOptions)
            {
                if (!string.IsNullOrEmpty(systemInfo.WeldSet1Version))
                {
                    li = new ListViewItem
                    {
                        Group = moduleListView.Groups["grpBasic"],
                        Text = Localizer.GetLocalizedUIString("sysinfo_WeldSet1Ver")
                    };
                    if (systemInfo.TheSelectWeldSet == 0)
                        li.SubItems.Add(systemInfo.WeldSet1Version + " (" + systemInfo.WeldSet1Checksum.ToString("X8") + ") [ACTIVE]");
                    else
                        li.SubItems.Add(systemInfo.WeldSet1Version + " (" + systemInfo.WeldSet1Checksum.ToString("X8") + ")");
                    moduleListView.Items.Add(li);
                }

                if (!string.IsNullOrEmpty(systemInfo.WeldSet2Version))
                {
                    li = new ListViewItem
                    {
                        Group = moduleListView.Groups["grpBasic"],
                        Text = Localizer.GetLocalizedUIString("sysinfo_WeldSet2Ver")
                    };
                    if (systemInfo.TheSelectWeldSet == 1)
                        li.SubItems.Add(systemInfo.WeldSet2Version + " (" + systemInfo.WeldSet2Checksum.ToString("X8") + ") [ACTIVE]");
                    else
                        li.SubItems.Add(systemInfo.WeldSet2Version + " (" + systemInfo.WeldSet2Checksum.ToString("X8") + ")");
                    moduleListView.Items.Add(li);
                }

                if (!string.IsNullOrEmpty(systemInfo.WeldSetUserVersion))
                {
                    li = new ListViewItem
                    {
                        Group = moduleListView.Groups["grpBasic"],
                        Text = Localizer.GetLocalizedUIString("sysinfo_WeldSetUserVer")
                    };
                    if (systemInfo.TheSelectWeldSet == 2)
                        li.SubItems.Add(systemInfo.WeldSetUserVersion + " (" + systemInfo.WeldSetUserChecksum.ToString("X8") + ") [ACTIVE]");
                    else
                        li.SubItems.Add(systemInfo.WeldSetUserVersion + " (" + systemInfo.WeldSetUserChecksum.ToString("X8") + ")");
                    moduleListView.Items.Add(li);
                }

                // The combined weld set row is added only when all four versions are present;
                // without the options, the else branch below can add it on its own.
                if (!string.IsNullOrEmpty(systemInfo.WeldSet1Version) &&
                    !string.IsNullOrEmpty(systemInfo.WeldSet2Version) &&
                    !string.IsNullOrEmpty(systemInfo.WeldSetUserVersion) &&
                    !string.IsNullOrEmpty(systemInfo.WeldSetVersion))
                {
                    li = new ListViewItem
                    {
                        Group = moduleListView.Groups["grpBasic"],
                        Text = Localizer.GetLocalizedUIString("sysinfo_WeldSetVer")
                    };
                    li.SubItems.Add(systemInfo.WeldSetVersion + " (" + systemInfo.WeldSetChecksum.ToString("X8") + ")");
                    moduleListView.Items.Add(li);
                }
            }
            else if (!string.IsNullOrEmpty(systemInfo.WeldSetVersion))
            {
                li = new ListViewItem
                {
                    Group = moduleListView.Groups["grpBasic"],
                    Text = Localizer.GetLocalizedUIString("sysinfo_WeldSetVer")
                };
                li.SubItems.Add(systemInfo.WeldSetVersion + " (" + systemInfo.WeldSetChecksum.ToString("X8") + ")");
                moduleListView.Items.Add(li);
            }

            if (!string.IsNullOrEmpty(systemInfo.WeldSetFormat))
            {
                var str = systemInfo.WeldSetFormat;
                // Parsed with the invariant culture, so a dot is the decimal separator whatever
                // the UI culture is.
                var tempDec = Convert.ToDecimal(str, CultureInfo.InvariantCulture);
                // multiplier counts the digits after the dot: for "2.15", 4 - (1 + 1) = 2.
                var multiplier = str.Length - (str.IndexOf(".", StringComparison.Ordinal) + 1);
                var trunc = decimal.Truncate(tempDec);
                var remind = decimal.Remainder(tempDec, trunc) * (decimal)Functions.powersOfTen[multiplier];
                var formatNum = string.Empty;
                // The Format suffix is added only when the whole part is 2, strictly between 1 and
                // 3. For "2.15", the fractional part 0.15 is scaled by powersOfTen[2] and
                // truncated.
                if (trunc > decimal.One && trunc < 3)
                {
                    formatNum = string.Format(" (Format {0})", decimal.Truncate(remind));
                }
                // The value itself is always shown with two decimals, for example "2.15", with any
                // Format suffix after it.
                var setFormat = string.Format("{0:F2}", tempDec) + formatNum;
                li = new ListViewItem
                {
                    Group = moduleListView.Groups["grpBasic"],
                    Text = Localizer.GetLocalizedUIString("sysinfo_WeldSetFormat")
                };
                li.SubItems.Add(setFormat);
                moduleListView.Items.Add(li);
            }

            // The FPGA, DSP and FGEN rows go in the Advanced group and show the version text
            // without a checksum.
            if (!string.IsNullOrEmpty(systemInfo.FpgaVersion))
            {
                li = new ListViewItem
                {
                    Group = moduleListView.Groups["grpAdvanced"],
                    Text = Localizer.GetLocalizedUIString("sysinfo_fpgaVer")
                };
                li.SubItems.Add(systemInfo.FpgaVersion);
                moduleListView.Items.Add(li);
            }

            if (!string.IsNullOrEmpty(systemInfo.DspVersion))
            {
                li = new ListViewItem
                {
                    Group = moduleListView.Groups["grpAdvanced"],
                    Text = Localizer.GetLocalizedUIString("sysinfo_DspVer")
                };
                li.SubItems.Add(systemInfo.DspVersion);
                moduleListView.Items.Add(li);
            }

            // The last row is optional, so the method returns early without it.
            if (string.IsNullOrEmpty(systemInfo.FgeNversion))
                return moduleListView;

            li = new ListViewItem
            {
                Group = moduleListView.Groups["grpAdvanced"],
                Text = Localizer.GetLocalizedUIString("sysinfo_FGENVer")
            };
            li.SubItems.Add(systemInfo.FgeNversion);
            moduleListView.Items.Add(li);

            return moduleListView;
        }

        #endregion Event handlers

        public string CopyToolStripMenuItem(ListView listView)
        {
            // Each selected row becomes one line: the item text and each sub-item, each followed
            // by a space, then "\n", as in "Serial Number 123 \n". An empty selection returns an
            // empty string.
            var sb = new StringBuilder();
            foreach (ListViewItem itemRow in listView.SelectedItems)
            {
                foreach (ListViewItem.ListViewSubItem list in itemRow.SubItems)
                    sb.Append(list.Text + " ");
                sb.Append("\n");
            }
            return sb.ToString();
        }

        private void tabControlMain_Selected(object sender, TabControlEventArgs e)
        {
            // A tab change adjusts the toolbar for the newly selected page.
            ConfigureForTabPage(e.TabPage);
        }

        private void ConfigureForTabPage(TabPage page)
        {
            // Entering the log tab reloads the file each time.
            if (page == pageLog)
            {
                RefreshSystemLog();
            }

            // The display style box and Clear Logs show only on the status tab, and the report
            // button only on the module tab; on the log tab all of them are hidden.
            btnClearLogs.Visible = 
                cbDisplayStyle.Visible = 
                    lblDisplay.Visible = (page == pageStatus);

            btnSaveModuleInfo.Visible = (page == pageInfo);
        }

        private void copyLogToolStrip_Click(object sender, EventArgs e)
        {
            // Copies the current selection of the log text box to the clipboard.
            richTextBoxSystemLog.Copy();
        }

        private void SystemInfoForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+Alt+Shift+F1 adds the hidden log tab back; further presses do nothing once it
            // is present.
            if (e.Control && e.Alt && e.Shift && e.KeyCode == Keys.F1)
            {
                if (tabControlMain.TabPages.Contains(pageLog) == false)
                {
                    tabControlMain.TabPages.Add(pageLog);
                }
            }
        }
    }
}
