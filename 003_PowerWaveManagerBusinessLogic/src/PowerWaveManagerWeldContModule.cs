/*
 * Reads identity and capability details of a weld controller module over
 * GARSAREXHelper.BLConnection. ReadFromMachine takes the weld sequencer object, derives the weld
 * controller object from it and reads model, architecture, calibration type, development version
 * and the smart cooler fault setting. ReadFromMachineinBootstrap fills the same fields from the
 * single object available in bootstrap, leaving wcObj at -1 and fixing the calibration type.
 */
using System;
using GARSAREX;
using GARSAREX.ArcLink;
using GARSAREX.UserInterface;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;

namespace PowerWaveManager.BusinessLogic
{
    public class PowerWaveManagerWeldContModule
    {
        private ushort ssn;
        private string modelName;
        private bool g4800;
        private double weldDevVersion = -1d;

        public string moduleName { get; set; }

        public bool isAcDc { get; set; }

        public CalibrationType calibrationType { get; set; }

        public bool hasSmartFault { get; set; }

        public bool faultIfNoSmartCooler { get; set; }

        public int wsObj { get; set; } = -1;

        public int wcObj { get; set; } = -1;

        public int eNetObj { get; set; } = -1;

        public void ReadFromMachine(int obj)
        {
            this.wsObj = obj;
            // The weld controller object is taken to be the object numbered one above the
            // sequencer object passed in.
            this.wcObj = this.wsObj + 1;
            this.moduleName = ReadGeneral.GetModuleModelName(this.wcObj);
            this.modelName = GARSAREXHelper.BLConnection.ReadStringAttribute(this.wcObj, Attributes.General.Model);
            // True only when the upper-cased model name contains both "AC" and "DC" in any
            // position, e.g. a name containing "ACDC".
            this.isAcDc = this.modelName.ToUpper().Contains("AC") && this.modelName.ToUpper().Contains("DC");
            this.ssn = GARSAREXHelper.BLConnection.ReadShortAttribute(obj, Attributes.General.Ssn);
            this.g4800 = GARSAREXHelper.BLConnection.GetArchitecture(this.wcObj) == PowerWaveArchitecture.Power4800;
            this.calibrationType = GARSAREXHelper.BLConnection.GetCalibrationType(this.wcObj);
            // On ArcLinkError the version keeps its previous value, which is -1 on a fresh
            // instance.
            try
            {
                int attr = (int)GARSAREXHelper.BLConnection.ReadLongAttribute(this.wcObj, Attributes.WeldController.DevVersion);
                int num = GARSAREXHelper.BLConnection.ReadAttributeDecimal(this.wcObj, Attributes.WeldController.DevVersion, false);
                this.weldDevVersion = attr / Functions.powersOfTen[num];
            }
            catch (ArcLinkError)
            {
            }
            if (this.wcObj == -1)
                return;
            // Whether the FaultIfNoSmartCooler attribute can be read decides hasSmartFault: any
            // exception from the read marks the module as lacking the feature and clears both
            // flags.
            try
            {
                this.faultIfNoSmartCooler = GARSAREXHelper.BLConnection.ReadBooleanAttribute(this.wcObj, Attributes.WeldController.FaultIfNoSmartCooler);
                this.hasSmartFault = true;
            }
            catch
            {
                this.faultIfNoSmartCooler = false;
                this.hasSmartFault = false;
            }
        }

        public void ReadFromMachineinBootstrap(int obj, ObjectClass objClass)
        {
            this.wsObj = obj;
            this.wcObj = -1;
            this.moduleName = ReadGeneral.GetModuleModelName(obj);
            this.modelName = GARSAREXHelper.BLConnection.ReadStringAttribute(obj, Attributes.General.Model);
            this.isAcDc = this.modelName.ToUpper().Contains("AC") && this.modelName.ToUpper().Contains("DC");
            this.ssn = GARSAREXHelper.BLConnection.ReadShortAttribute(obj, Attributes.General.Ssn);
            this.g4800 = GARSAREXHelper.BLConnection.GetArchitecturewhileInBootstrap(obj) == PowerWaveArchitecture.Power4800;
            // Bootstrap mode does not query the calibration type from the machine.
            this.calibrationType = CalibrationType.BootstrapCalibrationType;
            try
            {
                int attr = (int)GARSAREXHelper.BLConnection.ReadLongAttribute(this.wcObj, Attributes.WeldController.DevVersion);
                int num = GARSAREXHelper.BLConnection.ReadAttributeDecimal(this.wcObj, Attributes.WeldController.DevVersion, false);
                this.weldDevVersion = attr / Functions.powersOfTen[num];
            }
            catch (ArcLinkError)
            {
            }
        }
    }
}
