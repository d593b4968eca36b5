/*
 * Reads the identity of one ArcLink module that can be paired, and lets the user locate the module
 * by lighting its indicators. Read loads the class, model, S-number, silicon serial, group and
 * instance, substituting fallback values when an attribute is missing. PairMaster extends this
 * class with pair-map handling.
 */
using NLog;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using System;

namespace PowerWaveManager.BusinessLogic
{
    public class PairableModule
    {
        /// <summary>
        /// Represents one entry of a master's stored pair map. PairMaster.SetPairCandidates sets
        /// CurrentModule to the module holding a matching serial.
        /// </summary>
        public class PairInfo
        {
            public string SNumber { get; set; } = string.Empty;
            public byte Group { get; set; }

            public sbyte Instance { get; set; }

            public PairableModule CurrentModule { get; set; }
        }


        public string SNumber { get; set; } = string.Empty;

        public PairableModule()
        {

        }

        public int ObjectId { get; protected set; }
        public GARSAREX.ArcLink.ObjectClass ObjectClass { get; protected set; }

        public string ModuleName { get; set; }
        public ushort Ssn { get; set; }

        protected byte group;
        protected sbyte instance;
        protected int expectedNumItems;

        private Logger logger = LogManager.GetCurrentClassLogger();

        public virtual void Read(int objAddr)
        {
            ObjectId = objAddr;
            // The class id read has no catch, so its failure reaches the caller. Each later read
            // falls back to a default value on ArcLinkError.
            ObjectClass = (GARSAREX.ArcLink.ObjectClass)ReadGeneral.GetClassId(ObjectId);
            try
            {
                ModuleName = ReadGeneral.GetModelNumber(ObjectId);
            }
            catch (GARSAREX.ArcLinkError)
            {
                ModuleName = GARSAREX.Localizer.GetLocalizedUIString("msg_Unknown");
            }

            try
            {
                // The S-number is the software version text before the first '-', so "ABC-12"
                // gives "ABC".
                SNumber = ReadGeneral.GetSoftwareVersion(ObjectId).Split('-')[0];
            }
            catch (GARSAREX.ArcLinkError)
            {
                SNumber = GARSAREX.Localizer.GetLocalizedUIString("msg_Unknown");
            }

            try
            {
                Ssn = ReadGeneral.GetSiliconSerialNumber(ObjectId);
            }
            catch (GARSAREX.ArcLinkError)
            {
                Ssn = 0;
            }

            try
            {
                group = ReadGeneral.GetGroupAssignment(ObjectId);
            }
            catch (GARSAREX.ArcLinkError)
            {
                // The values 0xFF and -1 mark the group and instance as unreadable.
                group = 0xFF;
            }

            try
            {
                instance = (sbyte)ReadGeneral.GetInstanceAssign(ObjectId);
            }
            catch (GARSAREX.ArcLinkError)
            {
                instance = -1;
            }
        }

        /// <summary>
        /// Turns the object indicator on or off. Dual-sensing, dual-schedule and pair-passer
        /// objects also get their setup LED set, and failures there are logged rather than thrown.
        /// </summary>
        public void Identify(bool onoff)
        {
            WriteGeneral.SetObjectIndicator(ObjectId, onoff);

            switch (ObjectClass)
            {
                case GARSAREX.ArcLink.ObjectClass.DualSensing:
                case GARSAREX.ArcLink.ObjectClass.DualSchedule:
                case GARSAREX.ArcLink.ObjectClass.PairPasser:
                    try
                    {
                        WriteUserInterface.SetSetupLED(ObjectId, onoff);
                    }
                    catch (Exception e)
                    {
                        logger.Error(e);
                    }
                    break;

                default:
                    break;
            }
        }

    }
}
