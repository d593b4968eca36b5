/*
 * Contract for a wire feeder module: its name, identifier, group, model and board serial texts,
 * the object numbers of its wire drive, gas, sense lead and user interface objects, and
 * ReadFromMachine, which takes an object number and returns a bool.
 */
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;

namespace PowerWaveManager.BusinessLogic
{
    public interface IWireFeederModule
    {
        string ModuleName { get; set; }
        int Identifier { get; set; }
        int Group { get; set; }
        string ModelNumber { get; set; }
        int WireDriveObject{ get; set; }
        int GasObject { get; set; }
        int SenseLeadObject { get; set; }
        int UserInterfaceObject { get; set; }
        string BoardSerialNumber { get; set; }

        /// <summary>
        /// If WF-40-1, WF-1 Remote, or Wire Drive 3.
        /// </summary>
        bool HasConsumableInfo { get; set; }

        bool ReadFromMachine(int obj);
    }
}
