/*
 * Represents one named pump-enable flag together with its attribute lookup offsets. It raises
 * PropertyChanged whenever Enabled or Name is assigned.
 */
using System.Linq;
using System.ComponentModel;

namespace PowerWaveManager.BusinessLogic.CoolerClasses
{
    // Allows for update of GUI
    public class CoolerPumpFlags: INotifyPropertyChanged
    {
        bool mEnabled;
        string mName = string.Empty;

        public event PropertyChangedEventHandler PropertyChanged;

        public bool Enabled
        {
            get { return mEnabled; }
            // Raises the event on every assignment, even when the value is unchanged.
            set
            {
                mEnabled = value;
                NotifyPropertyChanged("Enabled");
            }
        }

        public string Name
        {
            get { return mName; }
            set
            {
                mName = value;
                NotifyPropertyChanged("Name");
            }
        }

        /// <summary>
        /// Assigning Lookup raises no notification.
        /// </summary>
        public int[] Lookup { get; set; }
        public CoolerPumpFlags(bool enabled, string name, int[] lookup)
        {
            this.Enabled = enabled;
            this.Name = name;
            this.Lookup = lookup;
        }

        private void NotifyPropertyChanged(string p)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(p));
        }
    }
}
