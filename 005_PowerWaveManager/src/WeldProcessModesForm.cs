/*
 * Shows the weld modes of one machine object in a list and, when favorites support is on, lets the
 * user tick favourite modes, switch the favorites feature on or off, write both to the machine,
 * and archive or restore them as files. InitializeModes, or RefreshModes(int), must run first: it
 * creates the WeldModeHelper that fills listViewModes, and until it exists RefreshModes() does
 * nothing. Selecting a row fills lstModeDetails for that mode, and in popup use a double-click or
 * Enter copies the row's fields into the Selected* properties and closes the form with OK. The
 * Modified flag is set by any tick or combo change and cleared after each refresh, apply or
 * restore.
 */
using GARSAREX.ArcLink;
using GarroRix;
using PowerWaveManager.BusinessLogic;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GARSAREXHelpers = PowerWaveManager.BusinessLogic.GARSAREXHelpers;

namespace PowerWaveManager
{
	public sealed class WeldProcessModesForm : Form
	{
		/// <summary>
		/// Object number passed to every helper and controller call; InitializeModes and
		/// RefreshModes(int) replace it, and selection handling does nothing while it is -1.
		/// </summary>
		private int myObject = 1;
		/// <summary>
		/// Size in bytes of the favorites bitmap sent to the machine: 128 bytes of 8 bits cover
		/// mode numbers 0 to 1023.
		/// </summary>
		const UInt16 WeldLength = 128;
		private WeldModeListClass formController;
		private Form1 myParent;
		private List<ushort> modes;
		/// <summary>
		/// Kept across column clicks so its LastSort can tell a repeated click on the same column
		/// from a click on a new one.
		/// </summary>
		private ListViewSorter listViewSorter;
		private bool supportsFavorites;
		private bool hideMyTestModes;
		/// <summary>
		/// Determines if Form is intended to be displayed in a popup window
		/// </summary>
		private bool popupWindow;
		/// <summary>
		/// Null until InitializeModes creates it; RefreshModes() returns at once while it is null.
		/// </summary>
		private WeldModeHelper weldModeHelper;
		/// <summary>
		/// The initial weld mode number to display in the list. 
		/// The weld mode line will be highlighted in the weld mode list.
		/// </summary>
		private ushort initialMode;
		/// <summary>
		/// Null lists every process type; a value puts the type in the title and hides the process
		/// type column.
		/// </summary>
		private WeldProcessType? processType;
		private Dictionary<ColumnHeader, int> columns;

		private IContainer components;
		private ToolStrip toolStrip1;
		private Panel panel1;
		private Splitter splitter1;
		private ListViewDblBuf lstModeDetails;
		private ColumnHeader columnWeldMode;
		private ColumnHeader columnProcName;
		private ToolStripButton btnRefresh;
		private ColumnHeader columnProcDesc;
		private ImageList theImageList;
		private ColumnHeader columnProcType;
		private ColumnHeader columnWireType;
		private ColumnHeader columnWireSize;
		private ColumnHeader ch_ctlName;
		private ColumnHeader ch_ctlDisp;
		private ColumnHeader ch_ctlLim;
		public ListViewDblBuf listViewModes;
		private ColumnHeader columnProcWaveform;
		private ColumnHeader columnHeader1;
		private ColumnHeader columnGasType;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripComboBox weldModeFavoritesComboBox;
		private ToolStripButton btnApply;
		private ToolStripLabel lblWeldModeFavorites;
		private ToolStripLabel lblFavortiesHelp;
		private ToolTip toolTip1;
		private ToolStripButton btnBackup;
		private ToolStripButton btnLoad;

		/// <summary>
		/// Only sets up the window and its columns; no weld mode data is read until InitializeModes
		/// or RefreshModes(int) is called. As a popup the form is a centred top-level tool window,
		/// otherwise it is a child form to be hosted inside another control.
		/// </summary>
		public WeldProcessModesForm(Form1 parentForm, bool popupWindow, WeldProcessType? processType = null, ushort initialModeNum = 0, bool favorites = false, bool hideTestModes = false)
		{
			InitializeComponent();
			GARSAREXFunctions.FixDialogFont(this);
			GARSAREXFunctions.FixWindowTheme(listViewModes);
			GARSAREXFunctions.FixWindowTheme(lstModeDetails);
			
			this.supportsFavorites = favorites;
			this.hideMyTestModes = hideTestModes;

			this.processType = processType;
			if (processType != null)
			{
				this.Text = processType.ToString() + " Weld Modes";
				this.columnProcType.Width = 0;
			}
			// The weld mode and description columns are hidden by width 0, but the weld mode
			// number is still each item's Text, which the selection, double-click and apply code
			// convert to a number.
			this.columnWeldMode.Width = 0;
			this.columnProcDesc.Width = 0;
			btnRefresh.Text = Localizer.GetLocalizedUIString("msg_Refresh");
			columnWeldMode.Text = Localizer.GetLocalizedUIString("modelist_weldMode");
			columnProcWaveform.Text = Localizer.GetLocalizedUIString("modelist_procWaveform");
			columnProcName.Text = Localizer.GetLocalizedUIString("modelist_procName");
			columnProcDesc.Text = Localizer.GetLocalizedUIString("modelist_procDesc");
			columnProcType.Text = Localizer.GetLocalizedUIString("modelist_procType");
			columnWireType.Text = Localizer.GetLocalizedUIString("modelist_wireType");
			columnWireSize.Text = Localizer.GetLocalizedUIString("modelist_wireSize");
			columnGasType.Text = Localizer.GetLocalizedUIString("modelist_gasType");
			ch_ctlName.Text = Localizer.GetLocalizedUIString("modelist_ctlName");
			ch_ctlDisp.Text = Localizer.GetLocalizedUIString("modelist_ctlDisp");
			ch_ctlLim.Text = Localizer.GetLocalizedUIString("modelist_ctlLim");

			this.popupWindow = popupWindow;
			myParent = parentForm;

			if (popupWindow)
			{
				TopLevel = true;
				FormBorderStyle = FormBorderStyle.SizableToolWindow;
				StartPosition = FormStartPosition.CenterParent;
			}
			else
				TopLevel = false;

			initialMode = initialModeNum;
			modes = null;
			if (supportsFavorites)
			{
				EnableFavoritesSupport();
			}
			listViewSorter = new ListViewSorter();

			// Starts clean; loading the list later can raise ItemChecked, which is why each
			// refresh clears the flag again at its end.
			Modified = false;
			formController = new WeldModeListClass();
		}

		/// <summary>
		/// Adds "Disable" at index 0 and "Enable" at index 1, so Convert.ToBoolean on SelectedIndex
		/// gives false for 0 and true for 1. Turns on list checkboxes, which mark the favourite
		/// modes, and shows the favorites toolbar items that the designer leaves hidden and
		/// disabled.
		/// </summary>
		void EnableFavoritesSupport()
		{
			weldModeFavoritesComboBox.Items.Add(Localizer.GetLocalizedUIString("msg_Disable"));
			weldModeFavoritesComboBox.Items.Add(Localizer.GetLocalizedUIString("msg_Enable"));
			lblWeldModeFavorites.Text = Localizer.GetLocalizedUIString("modelist_lblFav") + ":";
			btnApply.Text = Localizer.GetLocalizedUIString("msg_ApplySettings");
			weldModeFavoritesComboBox.Enabled = weldModeFavoritesComboBox.Visible = true;
			lblWeldModeFavorites.Visible = lblWeldModeFavorites.Enabled = true;
			lblFavortiesHelp.Enabled = lblFavortiesHelp.Visible = true;
			btnApply.Enabled = btnApply.Visible = true;
			listViewModes.CheckBoxes = true;
			toolStripSeparator1.Visible = true;
			lblFavortiesHelp.ToolTipText = Localizer.GetLocalizedUIString("msg_hlpFavorites");
			btnBackup.Enabled = btnBackup.Visible = true;
			btnBackup.Text = Localizer.GetLocalizedUIString("misc_btnArchive");
			btnLoad.Enabled = btnLoad.Visible = true;
			btnLoad.Text = Localizer.GetLocalizedUIString("backup_btnRestore");
		}
		public bool Modified { get; private set; }

		public UInt16 SelectedMode { get; private set; }

		public string SelectedWireType { get; set; }

		public string SelectedWireSize { get; set; }

		public string SelectedGasType { get; set; }

		public string SelectedMIGType { get; set; }

		private void btnRefresh_Click(object sender, EventArgs e)
		{
			Cursor = Cursors.WaitCursor;
			RefreshModes();
			Cursor = Cursors.Default;
		}

		private void lstModes_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (myObject == -1)  // object hasn't been opened yet
				return;

			if (listViewModes?.SelectedItems == null)
				return;

			if (listViewModes.SelectedItems.Count == 0)
				return;

			string currSelect = listViewModes.SelectedItems[0].Text;

			if (currSelect == null)
				return;

			if (currSelect.Length == 0)
				return;

			// The row's Text holds the weld mode number that UpdateModeDetails uses to fill the
			// details list for that mode.
			UInt16 selectedModeNum = Convert.ToUInt16(currSelect);

			try
			{
				myParent.Cursor = Cursors.WaitCursor;

				// Refresh the current weld mode details list.
				weldModeHelper.UpdateModeDetails(myObject, selectedModeNum, ref listViewModes, ref lstModeDetails, false);
			}
			catch (GARSAREX.ServerException ex)
			{
				myParent.HandleError(ex, true);
			}
			catch (GARSAREX.ArcLinkError err)
			{
				myParent.HandleError(err, true, false);
			}
			catch (Exception ex)
			{
				myParent.HandleError(ex, true);
			}
			finally
			{
				myParent.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// A click on the column sorted last flips the direction; a click on any other column
		/// starts descending. Example: two clicks on column 2 give descending, then ascending.
		/// </summary>
		private void lstModes_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			listViewModes.BeginUpdate();

			// Determine if clicked column is already the column that is being sorted.
			listViewModes.ListViewItemSorter = listViewSorter;
			listViewSorter = (ListViewSorter)listViewModes.ListViewItemSorter;
			if (listViewSorter.LastSort == e.Column)
			{
				// Reverse the current sort direction for this column.
				listViewModes.Sorting = (listViewModes.Sorting == SortOrder.Ascending)? SortOrder.Descending : SortOrder.Ascending;
			}
			else
			{
				// Set the column to be sorted; default to descending.
				listViewModes.Sorting = SortOrder.Descending;
			}

			// Perform the sort with these new sort options.
			listViewSorter.ColumnToSort = e.Column;
		
			listViewSorter.LastSort = e.Column;

			listViewModes.Sort();

			// Sorting changes each item's Index, so the row stripes must be recomputed afterwards.
			SetAlternatingColorForListItems();

			listViewModes.EndUpdate();
		}

		/// <summary>
		/// Set the alternating background color on the ListViewItems
		/// </summary>
		private void SetAlternatingColorForListItems()
		{
			for (int i=0; i < listViewModes.Items.Count; i++)
			{
				ListViewItem item = listViewModes.Items[i];
				for (int cnt = 0; cnt < item.SubItems.Count; cnt++)
				{
					// Uses the item's position after sorting: even rows get the system window
					// colour, odd rows the fixed colour.
					item.SubItems[cnt].BackColor = (item.Index % 2 == 0) ? SystemColors.Window : Color.FromArgb(15395562);
				}
			}
		}

		/// <summary>
		/// Does nothing when no row is selected or when the form is embedded rather than a popup.
		/// The sub-item indexes follow the column order set in InitializeComponent: 2 is wire type,
		/// 3 wire size, 4 waveform (stored as SelectedMIGType) and 7 gas type. A failed conversion
		/// or lookup is shown in a message box, yet the popup still closes with OK.
		/// </summary>
		private void lstModes_DoubleClick(object sender, EventArgs e)
		{
			if (listViewModes.SelectedItems.Count == 0)
				return;	// nothing selected

			if (!popupWindow)
				return;  // no need to set the indexes because we are not saving.

			// find the previously selected weld mode to make sure there is only 1 item selected
			ListViewItem itemFound = listViewModes.FindItemWithText(initialMode.ToString());

			int index = listViewModes.Items.IndexOf(itemFound);

			if (index > -1)
				listViewModes.Items[index].ImageIndex = 0;

			try
			{
				this.SelectedMode = Convert.ToUInt16(listViewModes.SelectedItems[0].Text);
				this.SelectedWireType = listViewModes.SelectedItems[0].SubItems[2].Text;
				this.SelectedWireSize = listViewModes.SelectedItems[0].SubItems[3].Text;
				this.SelectedMIGType = listViewModes.SelectedItems[0].SubItems[4].Text;
				this.SelectedGasType = listViewModes.SelectedItems[0].SubItems[7].Text;
				// Set the initial mode to be the selected mode
				initialMode = this.SelectedMode;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}

			if (popupWindow)
			{
				// Setting DialogResult on a form shown with ShowDialog closes it and returns this
				// result to the caller.
				DialogResult = DialogResult.OK;
			}

		}

		/// <summary>
		/// Enter goes through the same path as a double-click; Escape closes a popup as Cancel and
		/// is ignored when embedded.
		/// </summary>
		private void lstModes_KeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Enter:
					lstModes_DoubleClick(null, null);
					break;
				case Keys.Escape:
					if (popupWindow)
						DialogResult = DialogResult.Cancel;
					break;
			}
		}

		/// <summary>
		/// User can only modify Favorites, for now, so we only need to update the Favorites.
		/// </summary>
		void AddToFavorites(ref byte[] favorites, UInt16 modeNum)
		{
			// Finds the byte as modeNum / 8 by repeated subtraction and the bit as the remainder.
			// Example: mode 19 becomes 11, then 3, with whichByte 2, so bit value 8 is ORed into
			// favorites[2]. Mode numbers of 1024 or more give an index past the 128-byte array and
			// throw IndexOutOfRangeException.
			uint y = modeNum;
			uint whichByte = 0;
			while (y > 7)
			{
				y -= 8;
				whichByte++;
			}
			favorites[whichByte] |= Convert.ToByte(Math.Pow(2, y));
		}

		private void btnApply_Click(object sender, EventArgs e)
		{
			ApplyWeldModeFavorites();
		}

		/// <summary>
		/// Shows the reset dialog modally, so the caller waits until it is closed.
		/// </summary>
		private void Reset()
		{
			ResetConnectionForm frmReset = new ResetConnectionForm(myParent);
			frmReset.StartPosition = FormStartPosition.CenterParent;
			frmReset.ShowDialog();
		}

		private void lstModes_ItemChecked(object sender, ItemCheckedEventArgs e)
		{
			Modified = true;
		}

		private void weldModeFavoritesComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			Modified = true;
		}

		/// <summary>
		/// With unapplied changes the user must confirm; Yes applies and then archives, No does
		/// neither. Archiving saves what the machine holds, so changes must be applied first to be
		/// included.
		/// </summary>
		private void btnBackup_Click(object sender, EventArgs e)
		{
			if (Modified == true)
			{
				string message = Localizer.GetLocalizedUIString("warning_FavoritesNotApplied");
				if (MessageBox.Show(this, message, Application.ProductName, 
					MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					ApplyWeldModeFavorites();
					ArchiveFavorites();
				}
			}
			else
			{
				ArchiveFavorites();
			}
		}

		/// <summary>
		/// Checks the save directory, lets the user pick a file, and asks for confirmation when
		/// favorites are already enabled on the machine, because loading then needs a machine
		/// reset. The file is loaded asynchronously; errors go to the parent's handler.
		/// </summary>
		private async void btnLoad_Click(object sender, EventArgs e)
		{
			string dirstr = PreferencesForm.GetSaveDirectory();
			if (!CommonHelpers.IsValidSaveDirectory(dirstr))
			{
				MessageBox.Show(Localizer.GetLocalizedUIString("msg_preferencesSaveDirectoryEmpty"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			OpenFileDialog openDialog = new OpenFileDialog
			{
				InitialDirectory = dirstr,
				RestoreDirectory = true,
				Title = Localizer.GetLocalizedUIString("msg_Open"),
				Filter = "Weld Mode Favorites files (*.weldmodefavorites)|*.weldmodefavorites|All Files (*.*)|*.*"
			};

			if (openDialog.ShowDialog() != DialogResult.OK)
				return;

			try
			{
				bool restartRequired = false;

				if (GARSAREXHelpers.ReadWeldController.GetFavoritesEnable(myObject))
				{
					string message = Localizer.GetLocalizedUIString("warning_MachineReset");

					if (MessageBox.Show(this, message, Application.ProductName,
						MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
					{
						// Returning here still runs the finally block, so the list is refreshed
						// even when the user declines.
						return;
					}

					restartRequired = true;
				}

				string filename = openDialog.FileName;

				// Any path that contains the extension text anywhere is accepted.
				if (!filename.Contains(".weldmodefavorites"))
					throw new Exception(Localizer.GetLocalizedUIString("err_weldmodefavfile"));

				Cursor = Cursors.WaitCursor;

				await formController.SetFavoritesFromFile(filename, myObject);
				Modified = false;

				if (restartRequired)
					Reset();
			}
			catch (Exception ex)
			{
				myParent.HandleError(ex, true);
			}
			finally
			{
				// Runs on success, failure and early return alike, and refreshes only while the
				// connection is up.
				if (GARSAREXHelpers.GARSAREXHelper.BLConnection.Connected)
				{
					RefreshModes();
				}
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Clears the list and fills it again through the existing helper for the current object,
		/// then shows the machine's favorites enable state in the combo box.
		/// </summary>
		public void RefreshModes()
		{
			ColumnHeader sortColumn = null;

			if (weldModeHelper == null)
				return;

			myParent.Cursor = Cursors.WaitCursor;
			try
			{
				// Populate the ListView control with the received weld mode data.
				listViewModes.BeginUpdate();
				listViewModes.Items.Clear();

				weldModeHelper.UpdateProcessData(myObject, processType, initialMode, Font, ref listViewModes, ref columnProcName, ref columnProcType,
					ref columnProcDesc, ref columnProcWaveform, ref columnWireSize, ref columnWireType, 
					ref columnGasType, ref sortColumn, true, 0, supportsFavorites, hideMyTestModes);

			}
			catch (GARSAREX.ServerException ex)
			{
				myParent.HandleError(ex, true);
			}
			catch (GARSAREX.ArcLinkError err)
			{
				myParent.HandleError(err, true, false);
			}
			catch (Exception ex)
			{
				myParent.HandleError(ex, true);
			}
			finally
			{
				listViewModes.EndUpdate();
			}

			myParent.Cursor = Cursors.Default;

			try
			{
				// The combo box keeps its previous value if the read throws, as it does when the
				// machine lacks favorites.
				weldModeFavoritesComboBox.SelectedIndex = GARSAREXHelpers.ReadWeldController.GetFavoritesEnable(myObject) ? 1 : 0;
			}
			catch
			{
				// weld mode Favorites not supported
			}

			// Cleared last because setting SelectedIndex above raises SelectedIndexChanged, which
			// marks the form modified.
			Modified = false;
		}

		/// <summary>
		/// Switches to another object before refilling. When no helper exists yet, InitializeModes
		/// fills the list once and the code below clears and fills it again.
		/// </summary>
		public void RefreshModes(int obj)
		{
			ColumnHeader sortColumn = null;
			myObject = obj;

			if (weldModeHelper == null)
			{
				InitializeModes(obj, modes);
			}

			myParent.Cursor = Cursors.WaitCursor;
			try
			{
				// Populate the ListView control with the received weld mode data.
				listViewModes.BeginUpdate();
				listViewModes.Items.Clear();

				weldModeHelper.UpdateProcessData(obj, processType, initialMode, Font, ref listViewModes, ref columnProcName, ref columnProcType,
					ref columnProcDesc, ref columnProcWaveform, ref columnWireSize, ref columnWireType,
					ref columnGasType, ref sortColumn, true, 0, supportsFavorites, hideMyTestModes);

			}
			catch (GARSAREX.ServerException ex)
			{
				myParent.HandleError(ex, true);
			}
			catch (GARSAREX.ArcLinkError err)
			{
				myParent.HandleError(err, true, false);
			}
			catch (Exception ex)
			{
				myParent.HandleError(ex, true);
			}
			finally
			{
				listViewModes.EndUpdate();
			}

			myParent.Cursor = Cursors.Default;

			try
			{
				weldModeFavoritesComboBox.SelectedIndex = GARSAREXHelpers.ReadWeldController.GetFavoritesEnable(myObject) ? 1 : 0;
			}
			catch
			{
				// weld mode Favorites not supported
			}

			Modified = false;
		}

		/// <summary>
		/// Replaces any earlier helper with one built from the given mode numbers and fills the
		/// list. It has no try block, so errors from UpdateProcessData reach the caller instead of
		/// HandleError.
		/// </summary>
		public void InitializeModes(int obj, List<ushort> modes)
		{
			ColumnHeader sortColumn = null;
			myObject = obj;
			weldModeHelper = new WeldModeHelper();
			weldModeHelper.modeNumbers = modes;

			myParent.Cursor = Cursors.WaitCursor;

			weldModeHelper.UpdateProcessData(obj, processType, initialMode, Font, ref listViewModes, ref columnProcName, ref columnProcType,
				 ref columnProcDesc, ref columnProcWaveform, ref columnWireSize, ref columnWireType, 
				 ref columnGasType, ref sortColumn, false, 0, supportsFavorites, hideMyTestModes);

			myParent.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Does nothing without favorites support. When the enable setting is changing, or
		/// favorites are already enabled, the user must accept a machine reset; declining writes
		/// nothing and leaves Modified set. The bitmap is built from the ticked rows, and the
		/// enable flag is written before the favorite IDs.
		/// </summary>
		public void ApplyWeldModeFavorites()
		{
			if (!supportsFavorites)
				return;

			bool restartRequired = false;

			// check if weld mode being enabled/disabled
			if (EnableDifferent() || GARSAREXHelpers.ReadWeldController.GetFavoritesEnable(myObject))
			{
				string message = Localizer.GetLocalizedUIString("warning_MachineReset");

				if (MessageBox.Show(this, message, Application.ProductName, 
					MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				{
					return;
				}

				restartRequired = true;
			}

			byte[] favorites = new byte[WeldLength];
			Array.Clear(favorites, 0, favorites.Length);

			// go through the listview to get data
			foreach (ListViewItem item in listViewModes.Items)
			{
				if (item.Checked)
				{
					// put checked items in Favorites
					AddToFavorites(ref favorites, Convert.ToUInt16(item.Text));
				}
			}

			try
			{
				// send new Favorites up the arclink
				GARSAREXHelpers.WriteWeldController.SetFavoritesEnable(myObject, Convert.ToBoolean(weldModeFavoritesComboBox.SelectedIndex));
				GARSAREXHelpers.Action.SetFavoritesID(myObject, favorites);
			}
			catch (GARSAREX.ServerException ex)
			{
				myParent.HandleError(ex, true);
			}
			catch (GARSAREX.ArcLinkError err)
			{
				myParent.HandleError(err, true, false);
			}
			catch (Exception ex)
			{
				myParent.HandleError(ex, true);
			}

			// Reached even when a write failed: the flag is cleared, the UI thread sleeps one
			// second, the reset dialog shows if confirmed, and the list is reloaded while still
			// connected.
			Cursor = Cursors.WaitCursor;
			Modified = false;
			System.Threading.Thread.Sleep(1000);
			if (restartRequired)
				Reset();

			// update list after resetting
			if (GARSAREXHelpers.GARSAREXHelper.BLConnection.Connected)
			{
				RefreshModes();
			}
			Cursor = Cursors.Default;

		}

		/// <summary>
		/// Does nothing without favorites support or a valid save directory. The controller gets
		/// only the file name and object, not the list, so the file holds what the machine reports.
		/// </summary>
		public void ArchiveFavorites()
		{
			if (!supportsFavorites)
				return;

			string dirstr = PreferencesForm.GetSaveDirectory();
			if (!CommonHelpers.IsValidSaveDirectory(dirstr))
			{
				MessageBox.Show(Localizer.GetLocalizedUIString("msg_preferencesSaveDirectoryEmpty"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			SaveFileDialog saveDialog = new SaveFileDialog();
			saveDialog.DefaultExt = ".weldmodefavorites";
			saveDialog.ShowHelp = true;
			saveDialog.OverwritePrompt = true;
			saveDialog.CreatePrompt = false;
			saveDialog.Title = Localizer.GetLocalizedUIString("msg_save_file");

			saveDialog.Filter = "Weld Mode Favorites files (*.weldmodefavorites)|*.weldmodefavorites|All Files (*.*)|*.*";

			saveDialog.InitialDirectory = dirstr;
			saveDialog.RestoreDirectory = true;

			if (saveDialog.ShowDialog() != DialogResult.OK)
				return;

			try
			{
				formController.SaveFavoritiesToFile(saveDialog.FileName, myObject);
			}
			catch (Exception ex)
			{
				myParent.HandleError(ex, true);
			}
		}

		//-- Check if enable selection different
		public bool EnableDifferent()
		{
			// Always false without favorites support. A combo SelectedIndex of -1 converts to
			// true, as index 1 does, so with no selection it compares as Enable.
			bool retval = false;

			if (supportsFavorites)
			{
				retval = (Convert.ToBoolean(weldModeFavoritesComboBox.SelectedIndex) != GARSAREXHelpers.ReadWeldController.GetFavoritesEnable(myObject));
			}

			return retval;
		}

		private void lstModes_Resize(object sender, EventArgs e)
		{
			listViewModes.ExtendLastColumn();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the controls. The order of listViewModes' columns fixes the sub-item indexes the
		/// double-click handler reads, and the favorites toolbar items start hidden and disabled
		/// until EnableFavoritesSupport shows them.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(WeldProcessModesForm));
			this.panel1 = new Panel();
			this.listViewModes = new ListViewDblBuf();
			this.columnWeldMode = new ColumnHeader();
			this.columnProcType = new ColumnHeader();
			this.columnWireType = new ColumnHeader();
			this.columnWireSize = new ColumnHeader();
			this.columnProcWaveform = new ColumnHeader();
			this.columnProcName = new ColumnHeader();
			this.columnProcDesc = new ColumnHeader();
			this.columnGasType = new ColumnHeader();
			this.theImageList = new ImageList(this.components);
			this.splitter1 = new Splitter();
			this.lstModeDetails = new ListViewDblBuf();
			this.ch_ctlName = new ColumnHeader();
			this.ch_ctlDisp = new ColumnHeader();
			this.ch_ctlLim = new ColumnHeader();
			this.columnHeader1 = new ColumnHeader();
			this.toolStrip1 = new ToolStrip();
			this.btnRefresh = new ToolStripButton();
			this.toolStripSeparator1 = new ToolStripSeparator();
			this.lblFavortiesHelp = new ToolStripLabel();
			this.lblWeldModeFavorites = new ToolStripLabel();
			this.weldModeFavoritesComboBox = new ToolStripComboBox();
			this.btnApply = new ToolStripButton();
			this.btnBackup = new ToolStripButton();
			this.btnLoad = new ToolStripButton();
			this.toolTip1 = new ToolTip(this.components);
			this.panel1.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.listViewModes);
			this.panel1.Controls.Add(this.splitter1);
			this.panel1.Controls.Add(this.lstModeDetails);
			this.panel1.Dock = DockStyle.Fill;
			this.panel1.Location = new Point(0, 25);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(800, 525);
			this.panel1.TabIndex = 0;
			// 
			// listViewModes
			// 
			this.listViewModes.AllowColumnReorder = true;
			this.listViewModes.Columns.AddRange(new ColumnHeader[] {
				this.columnWeldMode,
				this.columnProcType,
				this.columnWireType,
				this.columnWireSize,
				this.columnProcWaveform,
				this.columnProcName,
				this.columnProcDesc,
				this.columnGasType});
			this.listViewModes.Dock = DockStyle.Fill;
			this.listViewModes.FullRowSelect = true;
			this.listViewModes.HideSelection = false;
			this.listViewModes.Location = new Point(0, 0);
			this.listViewModes.Name = "listViewModes";
			this.listViewModes.Size = new Size(800, 378);
			this.listViewModes.SmallImageList = this.theImageList;
			this.listViewModes.TabIndex = 0;
			this.listViewModes.UseCompatibleStateImageBehavior = false;
			this.listViewModes.View = View.Details;
			this.listViewModes.ColumnClick += new ColumnClickEventHandler(this.lstModes_ColumnClick);
			this.listViewModes.ItemChecked += new ItemCheckedEventHandler(this.lstModes_ItemChecked);
			this.listViewModes.SelectedIndexChanged += new EventHandler(this.lstModes_SelectedIndexChanged);
			this.listViewModes.DoubleClick += new EventHandler(this.lstModes_DoubleClick);
			this.listViewModes.KeyDown += new KeyEventHandler(this.lstModes_KeyDown);
			this.listViewModes.Resize += new EventHandler(this.lstModes_Resize);
			// 
			// columnWeldMode
			// 
			this.columnWeldMode.Tag = "1";
			this.columnWeldMode.Text = "Weld mode";
			this.columnWeldMode.Width = 80;
			// 
			// columnProcType
			// 
			this.columnProcType.Tag = "0";
			this.columnProcType.Text = "Process type";
			this.columnProcType.Width = 84;
			// 
			// columnWireType
			// 
			this.columnWireType.Tag = "0";
			this.columnWireType.Text = "Wire type";
			this.columnWireType.Width = 80;
			// 
			// columnWireSize
			// 
			this.columnWireSize.Tag = "0";
			this.columnWireSize.Text = "Wire size";
			this.columnWireSize.Width = 80;
			// 
			// columnProcWaveform
			// 
			this.columnProcWaveform.Tag = "0";
			this.columnProcWaveform.Text = "Waveform";
			this.columnProcWaveform.Width = 120;
			// 
			// columnProcName
			// 
			this.columnProcName.Tag = "0";
			this.columnProcName.Text = "Process name";
			this.columnProcName.Width = 103;
			// 
			// columnProcDesc
			// 
			this.columnProcDesc.Tag = "0";
			this.columnProcDesc.Text = "Description";
			this.columnProcDesc.Width = 88;
			// 
			// columnGasType
			// 
			this.columnGasType.Text = "Gas type";
			// 
			// theImageList
			// 
			this.theImageList.ImageStream = (ImageListStreamer)resources.GetObject("theImageList.ImageStream");
			this.theImageList.TransparentColor = Color.Transparent;
			this.theImageList.Images.SetKeyName(0, "settings");
			this.theImageList.Images.SetKeyName(1, "page");
			this.theImageList.Images.SetKeyName(2, "information");
			// 
			// splitter1
			// 
			this.splitter1.BackColor = SystemColors.ControlDark;
			this.splitter1.Dock = DockStyle.Bottom;
			this.splitter1.Location = new Point(0, 378);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new Size(800, 4);
			this.splitter1.TabIndex = 3;
			this.splitter1.TabStop = false;
			// 
			// lstModeDetails
			// 
			this.lstModeDetails.AllowColumnReorder = true;
			this.lstModeDetails.Columns.AddRange(new ColumnHeader[] {
				this.ch_ctlName,
				this.ch_ctlDisp,
				this.ch_ctlLim});
			this.lstModeDetails.Dock = DockStyle.Bottom;
			this.lstModeDetails.FullRowSelect = true;
			this.lstModeDetails.HideSelection = false;
			this.lstModeDetails.Location = new Point(0, 382);
			this.lstModeDetails.Name = "lstModeDetails";
			this.lstModeDetails.Size = new Size(800, 143);
			this.lstModeDetails.SmallImageList = this.theImageList;
			this.lstModeDetails.TabIndex = 2;
			this.lstModeDetails.UseCompatibleStateImageBehavior = false;
			this.lstModeDetails.View = View.Details;
			// 
			// ch_ctlName
			// 
			this.ch_ctlName.Text = "Control name";
			this.ch_ctlName.Width = 120;
			// 
			// ch_ctlDisp
			// 
			this.ch_ctlDisp.Text = "Display name";
			this.ch_ctlDisp.Width = 120;
			// 
			// ch_ctlLim
			// 
			this.ch_ctlLim.Text = "Limits";
			this.ch_ctlLim.Width = 140;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Tag = "1";
			this.columnHeader1.Text = "Weld mode";
			this.columnHeader1.Width = 80;
			// 
			// toolStrip1
			// 
			this.toolStrip1.BackgroundImage = Properties.Resources.toolbarback;
			this.toolStrip1.BackgroundImageLayout = ImageLayout.Stretch;
			this.toolStrip1.Items.AddRange(new ToolStripItem[] {
				this.btnRefresh,
				this.toolStripSeparator1,
				this.lblFavortiesHelp,
				this.lblWeldModeFavorites,
				this.weldModeFavoritesComboBox,
				this.btnApply,
				this.btnBackup,
				this.btnLoad});
			this.toolStrip1.Location = new Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new Size(800, 25);
			this.toolStrip1.TabIndex = 1;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// btnRefresh
			// 
			this.btnRefresh.AutoToolTip = false;
			this.btnRefresh.Image = Properties.Resources.view_refresh;
			this.btnRefresh.ImageTransparentColor = Color.Magenta;
			this.btnRefresh.Name = "btnRefresh";
			this.btnRefresh.Size = new Size(66, 22);
			this.btnRefresh.Text = "Refresh";
			this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new Size(6, 25);
			this.toolStripSeparator1.Visible = false;
			// 
			// lblFavortiesHelp
			// 
			this.lblFavortiesHelp.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.lblFavortiesHelp.Enabled = false;
			this.lblFavortiesHelp.Image = Properties.Resources.help;
			this.lblFavortiesHelp.Name = "lblFavortiesHelp";
			this.lblFavortiesHelp.Size = new Size(16, 22);
			this.lblFavortiesHelp.Visible = false;
			// 
			// lblWeldModeFavorites
			// 
			this.lblWeldModeFavorites.Enabled = false;
			this.lblWeldModeFavorites.Name = "lblWeldModeFavorites";
			this.lblWeldModeFavorites.Size = new Size(121, 22);
			this.lblWeldModeFavorites.Text = "Weld Mode Favorites:";
			this.lblWeldModeFavorites.Visible = false;
			// 
			// weldModeFavoritesComboBox
			// 
			this.weldModeFavoritesComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.weldModeFavoritesComboBox.Enabled = false;
			this.weldModeFavoritesComboBox.FlatStyle = FlatStyle.Standard;
			this.weldModeFavoritesComboBox.Name = "weldModeFavoritesComboBox";
			this.weldModeFavoritesComboBox.Size = new Size(121, 25);
			this.weldModeFavoritesComboBox.Visible = false;
			this.weldModeFavoritesComboBox.SelectedIndexChanged += new EventHandler(this.weldModeFavoritesComboBox_SelectedIndexChanged);
			// 
			// btnApply
			// 
			this.btnApply.BackColor = SystemColors.Control;
			this.btnApply.BackgroundImageLayout = ImageLayout.None;
			this.btnApply.DisplayStyle = ToolStripItemDisplayStyle.Text;
			this.btnApply.Enabled = false;
			this.btnApply.ImageTransparentColor = Color.Magenta;
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new Size(98, 22);
			this.btnApply.Text = "Apply Selections";
			this.btnApply.Visible = false;
			this.btnApply.Click += new EventHandler(this.btnApply_Click);
			// 
			// btnBackup
			// 
			this.btnBackup.Enabled = false;
			this.btnBackup.Image = Properties.Resources.media_floppy;
			this.btnBackup.ImageTransparentColor = Color.Magenta;
			this.btnBackup.Name = "btnBackup";
			this.btnBackup.Size = new Size(67, 22);
			this.btnBackup.Text = "Archive";
			this.btnBackup.ToolTipText = "Backup Weld Mode Favorites";
			this.btnBackup.Visible = false;
			this.btnBackup.Click += new EventHandler(this.btnBackup_Click);
			// 
			// btnLoad
			// 
			this.btnLoad.Enabled = false;
			this.btnLoad.Image = Properties.Resources.folder;
			this.btnLoad.ImageTransparentColor = Color.Magenta;
			this.btnLoad.Name = "btnLoad";
			this.btnLoad.Size = new Size(66, 22);
			this.btnLoad.Text = "Restore";
			this.btnLoad.ToolTipText = "Restore Weld Mode Favorites";
			this.btnLoad.Visible = false;
			this.btnLoad.Click += new EventHandler(this.btnLoad_Click);
			// 
			// WeldProcessModesForm
			// 
			this.AutoScaleMode = AutoScaleMode.Inherit;
			this.AutoScroll = true;
			this.ClientSize = new Size(800, 550);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.toolStrip1);
			this.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = FormBorderStyle.None;
			this.Name = "WeldProcessModesForm";
			this.ShowInTaskbar = false;
			this.Text = "Weld Modes";
			this.panel1.ResumeLayout(false);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}


}
