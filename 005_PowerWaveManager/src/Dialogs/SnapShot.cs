/*
 * Turns each module that SystemInfoClass reports into one fixed-width text line, shows the lines
 * and writes the same text to a .wss file. If preferredName is empty, a save dialog picks the
 * file. Otherwise that name is used directly, and a relative name goes into the save directory.
 * Cursor and status changes reach the host through base-class events. Each error kind goes to its
 * own base-class handler.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using GARSAREX;
using PowerWaveManager.BusinessLogic;

namespace PowerWaveManager
{
    /// <summary>
    /// Takes a snapshot of the connected power source: each module with its model, serial number
    /// and versions, saved as a snapshot file (.wss). "-snapshot name" on the command line saves
    /// it as name in the save directory without asking.
    /// </summary>
    public class SnapShot : PowerWaveManagerForm
    {
        /// <summary>The file name to save to without asking, as the command line gives it.</summary>
        public string preferredName;

        private readonly TextBox txtSnapshot;

        public SnapShot()
        {
            Name = "SnapShot";
            FormBorderStyle = FormBorderStyle.None;
            // Not top-level, so the host can place the form inside one of its panels.
            TopLevel = false;
            var btnGet = new Button { Text = Localizer.GetLocalizedUIString("sysinfo_btnSnapShot"), AutoSize = true, Dock = DockStyle.Top };
            btnGet.Click += btnGet_Click;
            // A monospaced font keeps the padded columns lined up.
            txtSnapshot = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, Font = new System.Drawing.Font("Courier New", 9F) };
            Controls.Add(txtSnapshot);
            Controls.Add(btnGet);
        }

        public void btnGet_Click(object sender, EventArgs e)
        {
            try
            {
                OnSetCursor(Cursors.WaitCursor);
                var sb = new StringBuilder();
                List<SystemInfoClass> modules = new SystemInfoClass(false).GetInfoList(new SystemInfoClass(false));
                foreach (SystemInfoClass module in modules)
                {
                    // The alignments pad each field to a fixed width: {0,4} right-aligns the id,
                    // so ObjectId 3 gives "   3". {1,-28} left-aligns the model name in 28
                    // characters.
                    sb.AppendLine(string.Format("{0,4}  {1,-28} SN {2,-14} SW {3,-12} HW {4}", module.ObjectId, module.ModelName, module.SerialNumber, module.SoftwareVersion, module.HardwareVersion));
                }
                txtSnapshot.Text = sb.ToString();

                string fileName = preferredName;
                if (string.IsNullOrEmpty(fileName))
                {
                    using (var dlg = new SaveFileDialog { DefaultExt = ".wss", Filter = "Snapshot (*.wss)|*.wss|All Files (*.*)|*.*", InitialDirectory = PreferencesForm.GetSaveDirectory() })
                    {
                        // Cancelling returns without writing a file; the text box keeps the
                        // snapshot and finally still restores the cursor.
                        if (dlg.ShowDialog(this) != DialogResult.OK)
                            return;
                        fileName = dlg.FileName;
                    }
                }
                else if (!Path.IsPathRooted(fileName))
                {
                    // ChangeExtension replaces any extension, so "unit.txt" becomes "unit.wss"
                    // under the save directory; a rooted name is written as given and keeps its
                    // own extension.
                    fileName = Path.Combine(PreferencesForm.GetSaveDirectory(), Path.ChangeExtension(fileName, ".wss"));
                }
                // WriteAllText creates the file or overwrites an existing one.
                File.WriteAllText(fileName, sb.ToString());
                OnSetStatusLabel(fileName);
            }
            catch (ServerException ex)
            {
                OnServerException(ex);
            }
            catch (ArcLinkError ex)
            {
                OnArclinkError(ex);
            }
            catch (Exception ex)
            {
                OnException(ex);
            }
            finally
            {
                // Runs on every path, including the early return after a cancelled dialog.
                OnSetCursor(Cursors.Default);
            }
        }
    }
}
