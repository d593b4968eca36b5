/*
 * Hosts a borderless form whose single tab page holds a WeldModeListForm showing the machine's
 * weld modes. The constructor reads the weld controller modules over BLConnection and docks the
 * list form into the tab. It then forwards the list form's cursor, error, exception and reset
 * events to the matching PowerWaveManagerForm handlers. When the form is shown, the list is filled
 * from the first module read. On closing, the user is asked whether to apply unapplied changes.
 */
using GARSAREX;
using PowerWaveManager.BusinessLogic;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace PowerWaveManager
{
    /// <summary>
    /// display all the weld modes 
    /// </summary>
    public class WeldModeSettings : PowerWaveManagerForm
    {
        private System.ComponentModel.IContainer components = null;
        private TabControl tabControl1;
        private TabPage tabWeldModeFavorites;
        private WeldModeListForm weldModeForm;
        /// <summary>
        /// Filled once in the constructor and only read in the Shown handler. It is empty when
        /// there is no connection or no module could be read.
        /// </summary>
        private List<PowerWaveManagerWeldContModule> wcModules;

        /// <summary>
        /// Constructor
        /// </summary>
        public WeldModeSettings(bool supportsFavorites)
        {
            InitializeComponent();

            wcModules = ReadListOfWeldControllers();

            // Without favourites support, the designer text "Weld Mode Favorites" is replaced by a
            // fixed, non-localized title.
            tabWeldModeFavorites.Text = supportsFavorites ? Localizer.GetLocalizedUIString("modelist_lblFav") : "Weld Modes";
            // Created after InitializeComponent because the tab page it is parented to must
            // already exist.
            weldModeForm = new WeldModeListForm(false, 0, supportsFavorites, false, GARSAREXHelper.UsesGUIDisplay, null)
            {
                Parent = tabWeldModeFavorites,
                Dock = DockStyle.Fill,
                Visible = true
            };
            // Each handler below only passes its argument on to the base form, so errors raised
            // inside the list form are handled the same way as the form's own.
            weldModeForm.SetCursor += OnWeldModeFormOnSetCursor;
            weldModeForm.ArclinkError += OnWeldModeFormOnArclinkError;
            weldModeForm.ServerException += OnWeldModeFormOnServerException;
            weldModeForm.Exception += OnWeldModeFormOnException;
            weldModeForm.ThreadException += OnWeldModeFormOnThreadException;
            weldModeForm.ResetSystem += OnWeldModeFormOnResetSystem;
        }

        private void OnWeldModeFormOnResetSystem(object o, EventArgs args)
        {
            OnResetConnection();
        }

        private void OnWeldModeFormOnThreadException(object o, Exception exception)
        {
            OnThreadException(exception);
        }

        private void OnWeldModeFormOnException(object o, Exception exception)
        {
            OnException(exception);
        }

        private void OnWeldModeFormOnServerException(object o, ServerException exception)
        {
            OnServerException(exception);
        }

        private void OnWeldModeFormOnArclinkError(object o, ArclinkErrorEventArgs args)
        {
            OnArclinkError(args.Error, false, false, null);
        }

        private void OnWeldModeFormOnSetCursor(object o, Cursor cursor)
        {
            OnSetCursor(cursor);
        }

        private List<PowerWaveManagerWeldContModule> ReadListOfWeldControllers()
        {
            var returnValue = new List<PowerWaveManagerWeldContModule>();
            // With no connection, an empty list is returned, and the Shown handler then leaves the
            // modes unpopulated.
            if (GARSAREXHelper.BLConnection == null) return returnValue;
            for (int i = 0; i < GARSAREXHelper.BLConnection.SearchObjects().Length; i++)
            {
                ushort classId = ReadGeneral.GetClassId(i);
                // Only objects whose class id is 0 or 0x8000 are read as weld controller modules;
                // all others are skipped.
                if (classId == 0 ||
                    classId == 0x8000)
                {
                    PowerWaveManagerWeldContModule powerWavemodule = new PowerWaveManagerWeldContModule();
                    try
                    {
                        powerWavemodule.ReadFromMachine(i);
                        returnValue.Add(powerWavemodule);
                    }
                    catch (Exception ex)
                    {
                        Program.Log(ex, TraceEventType.Error);
                    }
                }
            }
            return returnValue;
        }

        /// <summary>
        /// populates the screen after the form is shown, in the event that a previous screen failed to load
        /// </summary>
        private void WeldModeSettings_Shown(object sender, EventArgs e)
        {
            // Only the first module's modes are shown, even when several modules were read.
            if (wcModules.Count > 0)
                weldModeForm.PopulateModes(wcModules[0].wcObj, true, null);
        }

        private void WeldModeSettings_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Without a live connection, changes cannot be applied, so the form closes without
            // prompting.
            if (GARSAREXHelper.BLConnection != null && GARSAREXHelper.BLConnection.Connected)
            {
                if (weldModeForm.Modified)
                {
                    var warning = Localizer.GetLocalizedUIString("warning_NotApplied");
                    // Yes applies the favourites before closing. No discards them. In both cases
                    // the close goes ahead, since e.Cancel is never set.
                    if (MessageBox.Show(this, warning,
                                        Application.ProductName,
                                        MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        weldModeForm.ApplyWeldModeFavorites();
                    }
                    // The forwarding handlers attached in the constructor are detached here, after
                    // the prompt.
                    weldModeForm.SetCursor -= OnWeldModeFormOnSetCursor;
                    weldModeForm.ArclinkError -= OnWeldModeFormOnArclinkError;
                    weldModeForm.ServerException -= OnWeldModeFormOnServerException;
                    weldModeForm.Exception -= OnWeldModeFormOnException;
                    weldModeForm.ThreadException -= OnWeldModeFormOnThreadException;
                    weldModeForm.ResetSystem -= OnWeldModeFormOnResetSystem;
                }
            }
        }

        /// <summary>
        /// Dispose of resources at the end of the form being disposed
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initializes the component
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabWeldModeFavorites = new System.Windows.Forms.TabPage();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabWeldModeFavorites);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(800, 550);
            this.tabControl1.TabIndex = 0;
            // 
            // tabWeldModeFavorites
            // 
            this.tabWeldModeFavorites.Location = new System.Drawing.Point(4, 22);
            this.tabWeldModeFavorites.Name = "tabWeldModeFavorites";
            this.tabWeldModeFavorites.Padding = new System.Windows.Forms.Padding(3);
            this.tabWeldModeFavorites.Size = new System.Drawing.Size(792, 524);
            this.tabWeldModeFavorites.TabIndex = 0;
            this.tabWeldModeFavorites.Text = "Weld Mode Favorites";
            this.tabWeldModeFavorites.UseVisualStyleBackColor = true;
            // 
            // WeldModeSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 550);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "WeldModeSettings";
            this.Text = "WeldModeSettings";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WeldModeSettings_FormClosing);
            this.Shown += new System.EventHandler(this.WeldModeSettings_Shown);
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
