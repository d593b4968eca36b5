// Stand-in for a CoolArc cooler's factory reset: writing the cooler's FactoryReset puts its
// settings back to the machine's starting values (as SimulatedMachines.ini gives them); the
// reset then reads back as done (false).
using System;
using System.IO;
using System.Linq;
using WaterCooler = GARSAREX.ArcLink.Attributes.WaterCooler;

namespace GARSAREX
{
    public partial class GARSAREX_Connection
    {
        public void WriteBooleanAttribute(int objectId, WaterCooler attribute, bool value)
        {
            WriteBooleanAttribute(objectId, (Enum)attribute, value);
            SimulatedMachine factory;
            if (attribute != WaterCooler.FactoryReset || !value
                || !SimulatedMachine.Load(File.ReadAllLines(SimulatedMachine.SettingsFile)).TryGetValue(machine.Address, out factory))
                return;
            SimulatedObject obj = Obj(objectId);
            lock (obj)
            {
                foreach (string key in obj.Values.Keys.Where(k => k.StartsWith("WaterCooler.")).ToList())
                {
                    object startingValue;
                    if (factory.Object(objectId).Values.TryGetValue(key, out startingValue))
                        obj.Values[key] = startingValue;
                    else
                        obj.Values.Remove(key);
                }
                obj.Values[SimulatedObject.Key(WaterCooler.FactoryReset)] = false;
            }
        }
    }
}
