using System;
using System.Windows.Forms;
using GARSAREX;

namespace PowerWaveManager
{
    /// <summary>
    /// A screen that reads a module's settings object when it opens and shows its properties:
    /// the plain form of the cooler, WiFi and VRD screens that no file of the program holds.
    /// </summary>
    public class ModuleSettingsForm : PowerWaveManagerForm
    {
        private readonly Func<object> read;
        protected readonly PropertyGrid propertyGrid;

        protected ModuleSettingsForm(string title, Func<object> read)
        {
            this.read = read;
            FormBorderStyle = FormBorderStyle.None;
            TopLevel = false;
            var header = new Label { Text = title, Dock = DockStyle.Top, Height = 28, Font = new System.Drawing.Font(Font, System.Drawing.FontStyle.Bold) };
            propertyGrid = new PropertyGrid { Dock = DockStyle.Fill, ToolbarVisible = false, HelpVisible = false };
            Controls.Add(propertyGrid);
            Controls.Add(header);
            Load += (s, e) => RefreshSettings();
        }

        protected void RefreshSettings()
        {
            try
            {
                OnSetCursor(Cursors.WaitCursor);
                propertyGrid.SelectedObject = read();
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
                OnSetCursor(Cursors.Default);
            }
        }
    }
}
