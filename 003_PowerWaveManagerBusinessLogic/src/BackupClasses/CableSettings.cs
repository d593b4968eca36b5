/*
 * Holds three weld controller boolean settings plus the module info of the primary power supply,
 * and moves them between the machine and a backup stream. ReadFromMachine and WriteToMachine
 * address the attributes on objectId + 1, the object after the power supply found in the
 * constructor, while the module info is read from objectId itself. WriteToStream and
 * ReadFromStream use the same field order, so a change to one must be mirrored in the other.
 */
using System;
using System.Collections.Generic;
using NLog;
using System.IO;
using GARSAREX;
using GARSAREX.ArcLink;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;

namespace PowerWaveManager.BusinessLogic.BackupClasses
{
    public class CableSettings
    {
        private int objectId;
        private Logger logger = LogManager.GetCurrentClassLogger();

        public CableSettings()
        {
            // The id is looked up once at construction among the two primary power supply classes;
            // later reads and writes reuse it.
            objectId = GARSAREXHelper.GetObjectId(new List<ObjectClass> { ObjectClass.PRIMARYPOWERSUPPLY_COOLARC69, ObjectClass.PRIMARYPOWERSUPPLY });
        }
        public ModuleInfo CurrentModule { get; set; }
        public bool AutoEnableRemoteSenseLeads { get; set; }
        public bool ForceNegativeWeldPolarity { get; set; }
        public bool AutoHWVoltageSensedLocation { get; set; }
        
        public void WriteToMachine(bool enableSenseLead)
        {
            // With enableSenseLead false nothing is written, not even the polarity and sense
            // location settings.
            if (!enableSenseLead)
            {
                return;
            }
            // Each attribute has its own try, so a failed write is logged as a warning and the
            // remaining writes are still attempted.
            try
            {
                GARSAREXHelper.BLConnection.WriteBooleanAttribute(objectId + 1, Attributes.WeldController.EnableRemoteSenseLeads, AutoEnableRemoteSenseLeads);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error writing Attributes.WeldController.EnableRemoteSenseLeads", ex));
            }
            try
            {
                GARSAREXHelper.BLConnection.WriteBooleanAttribute(objectId + 1, Attributes.WeldController.ForceNegWeldPolarity, ForceNegativeWeldPolarity);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error writing Attributes.WeldController.ForceNegWeldPolarity", ex));
            }
            try
            {
                GARSAREXHelper.BLConnection.WriteBooleanAttribute(objectId + 1, Attributes.WeldController.AutoHWSenseLeadSel, AutoHWVoltageSensedLocation);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error writing Attributes.WeldController.AutoHWSenseLeadSel", ex));
            }
        }
        
        
        public void ReadFromMachine()
        {
            CurrentModule = new ModuleInfo();
            CurrentModule.ReadFromMachine(objectId);
            // On a failed read the property keeps its previous value, which is false on a fresh
            // instance, and only a warning is logged.
            try
            {
                AutoEnableRemoteSenseLeads = GARSAREXHelper.BLConnection.ReadBooleanAttribute(objectId + 1, Attributes.WeldController.EnableRemoteSenseLeads);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error reading Attributes.WeldController.EnableRemoteSenseLeads", ex));
            }
            try
            {
                ForceNegativeWeldPolarity = GARSAREXHelper.BLConnection.ReadBooleanAttribute(objectId + 1, Attributes.WeldController.ForceNegWeldPolarity);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error reading Attributes.WeldController.ForceNegWeldPolarity", ex));
            }
            try
            {
                AutoHWVoltageSensedLocation = GARSAREXHelper.BLConnection.ReadBooleanAttribute(objectId + 1, Attributes.WeldController.AutoHWSenseLeadSel);
            }
            catch (Exception ex)
            {
                logger.Warn(new ApplicationException("Error reading Attributes.WeldController.AutoHWSenseLeadSel", ex));
            }
        }
        
        public void WriteToStream(BinaryWriter binaryWriter)
        {
            // This needs ReadFromMachine or ReadFromStream to have run first, since CurrentModule
            // is null until one of them does. Each bool takes one byte after the module info.
            CurrentModule.WriteToStream(binaryWriter);
            binaryWriter.Write(AutoEnableRemoteSenseLeads);
            binaryWriter.Write(ForceNegativeWeldPolarity);
            binaryWriter.Write(AutoHWVoltageSensedLocation);
        }
        
        public void ReadFromStream(BinaryReader r)
        {
            CurrentModule = new ModuleInfo();
            CurrentModule.ReadFromStream(r);
            AutoEnableRemoteSenseLeads = r.ReadBoolean();
            ForceNegativeWeldPolarity = r.ReadBoolean();
            AutoHWVoltageSensedLocation = r.ReadBoolean();
        }
    }
}
