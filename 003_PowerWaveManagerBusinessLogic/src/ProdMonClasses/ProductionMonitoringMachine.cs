using System.Collections.Generic;
using System.Linq;
using GARSAREX.ArcLink;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;

namespace PowerWaveManager.BusinessLogic.ProdMonClasses
{
    /// <summary>
    /// The production monitoring boards of the connected machine and what they share: the
    /// production monitoring revision, robot and consumable weight support.
    /// </summary>
    public class ProductionMonitoringMachine
    {
        /// <summary>
        /// The serial numbers a production monitoring board keeps; each value is the index of the
        /// number's attribute in class 11 (part 70, operator 89, consumable 90).
        /// </summary>
        public enum SerialNumID : ushort
        {
            PartSerialNumber = 70,
            OperatorSerialNumber = 89,
            ConsumableSerialNumber = 90,
            PartSerialNum = PartSerialNumber,
            OperatorSerialNum = OperatorSerialNumber,
            ConsumableSerialNum = ConsumableSerialNumber,
            PartSerialNumID = PartSerialNumber,
            OperatorSerialNumID = OperatorSerialNumber,
            ConsumableSerialNumID = ConsumableSerialNumber,
        }

        protected string allZeroes = string.Empty;
        protected string allBlanks = string.Empty;

        public List<PowerWaveManagerProdMonModule> ProdMonModules { get; private set; } = new List<PowerWaveManagerProdMonModule>();
        public int ProdMonRev { get; private set; }
        public bool HasRobot { get; private set; }
        public bool SupportsConsumableWeights { get; private set; }

        public ProductionMonitoringMachine()
        {
        }

        /// <summary>Shares the boards and revision of a machine already realized.</summary>
        public ProductionMonitoringMachine(ProductionMonitoringMachine machine)
        {
            ProdMonModules = machine.ProdMonModules;
            ProdMonRev = machine.ProdMonRev;
            HasRobot = machine.HasRobot;
            SupportsConsumableWeights = machine.SupportsConsumableWeights;
        }

        /// <summary>
        /// Searches the machine's objects and fills modules (and ProdMonModules) with one entry for
        /// each production monitoring object, in object order: class 17, or 32785 on a module, as
        /// the restore and WeldScore find it. A board's ProdMon (communication) and WiFi objects
        /// are those with its silicon serial number; the user interface, analog I/O (DeviceNet
        /// interface) and wire drive objects of the machine are given to every board.
        /// </summary>
        public void RealizeObjects(List<PowerWaveManagerProdMonModule> modules)
        {
            modules.Clear();
            ProdMonModules = modules;
            HasRobot = false;
            var classes = new Dictionary<int, ObjectClass>();
            foreach (int obj in GARSAREXHelper.BLConnection.SearchObjects())
            {
                classes[obj] = (ObjectClass)GARSAREXHelper.BLConnection.ReadShortAttribute(obj, Attributes.General.ClassID);
            }
            // The user interfaces include the memory and configuration modules the restore writes the profile selection to.
            List<int> uiObjs = classes.Where(c => c.Value == ObjectClass.UserInterface || c.Value == ObjectClass.UIMemory
                || c.Value == ObjectClass.UIConfiguration || c.Value == ObjectClass.UIMemories_2).Select(c => c.Key).ToList();
            List<int> aiObjs = classes.Where(c => c.Value == ObjectClass.DeviceNetInterface).Select(c => c.Key).ToList();
            List<int> wdObjs = classes.Where(c => c.Value == ObjectClass.WireDrive).Select(c => c.Key).ToList();
            HasRobot = classes.Values.Any(c => c == ObjectClass.RobotCNC || c == ObjectClass.RobotFeeder);

            foreach (var pm in classes.Where(c => c.Value == ObjectClass.ProductMonitoring || c.Value == ObjectClass.ProductMonitoringModule))
            {
                var module = new PowerWaveManagerProdMonModule { PmObj = pm.Key, UiObjs = uiObjs, AiObjs = aiObjs, WdObjs = wdObjs };
                module.Ssn = GARSAREXHelper.BLConnection.ReadShortAttribute(pm.Key, Attributes.General.SiliconSerialNumber);
                foreach (var other in classes)
                {
                    if (GARSAREXHelper.BLConnection.ReadShortAttribute(other.Key, Attributes.General.SiliconSerialNumber) != module.Ssn)
                        continue;
                    if (other.Value == ObjectClass.ProdMon || other.Value == ObjectClass.ProdMonHighSpeed)
                        module.EnObj = other.Key;
                    else if (other.Value == ObjectClass.WiFi || other.Value == ObjectClass.Wifi)
                        module.WifiObj = other.Key;
                }
                module.ReadFromMachine();
                modules.Add(module);
            }
        }

        /// <summary>True when a board's monitoring object is in its bootstrap loader.</summary>
        public bool isInBootStrap()
        {
            return ProdMonModules.Any(m => m.PmObj >= 0 && ReadHelpers.IsModuleBootstrapped(m.PmObj));
        }

        /// <summary>The model name of the first board, or empty with none.</summary>
        public string GetModuleName()
        {
            return ProdMonModules.Select(m => m.ModuleName).FirstOrDefault() ?? string.Empty;
        }

        /// <summary>The board that monitors the welds: the first with production monitoring turned on, else the first with a monitoring object.</summary>
        public PowerWaveManagerProdMonModule GetSelectedProdMonModule()
        {
            var monitored = ProdMonModules.Where(m => m.PmObj >= 0).ToList();
            return monitored.FirstOrDefault(m => GARSAREXHelper.BLConnection.AttributeExists(m.PmObj, Attributes.ProductionMonitoring.ProductionMonitorEnabled)
                                                 && GARSAREXHelper.BLConnection.ReadBooleanAttribute(m.PmObj, Attributes.ProductionMonitoring.ProductionMonitorEnabled))
                   ?? monitored.FirstOrDefault();
        }

        /// <summary>The board on the control board, found first in the object search.</summary>
        public PowerWaveManagerProdMonModule GetMasterProdMonModule()
        {
            return ProdMonModules.FirstOrDefault(m => m.PmObj >= 0);
        }

        /// <summary>The board that carries the WiFi link, else the master board.</summary>
        public PowerWaveManagerProdMonModule GetCommProdMonModule()
        {
            return ProdMonModules.FirstOrDefault(m => m.WifiObj >= 0) ?? GetMasterProdMonModule();
        }

        /// <summary>
        /// Reads the production monitoring revision of the selected board, and whether it keeps
        /// consumable weights; 0 without a board.
        /// </summary>
        public int CheckProdMonVersion()
        {
            PowerWaveManagerProdMonModule selected = GetSelectedProdMonModule();
            if (selected == null)
                return ProdMonRev = 0;
            ProdMonRev = GARSAREXHelper.CheckProdMonVersion(selected.PmObj);
            SupportsConsumableWeights = GARSAREXHelper.BLConnection.AttributeExists(selected.PmObj, Attributes.ProductionMonitoring.InitConsumWeight);
            return ProdMonRev;
        }

        /// <summary>A board with two communication ports asks which one to use.</summary>
        public bool IsCommPortToUseSelectionRequired()
        {
            PowerWaveManagerProdMonModule master = GetMasterProdMonModule();
            return master != null && GARSAREXHelper.BLConnection.AttributeExists(master.PmObj, Attributes.ProductionMonitoring.CommPortUsing);
        }
    }
}
