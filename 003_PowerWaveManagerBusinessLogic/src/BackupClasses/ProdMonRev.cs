/*
 * Records the production-monitoring revision for a backup. ReadFromMachine finds the
 * production-monitoring object, falling back to the INT_SEN class, and stores its revision, or 0
 * when neither object exists. The stream methods save and restore that revision as one 16-bit
 * value.
 */
using NLog;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using System;
using System.IO;
using GARSAREX;
using GARSAREX.ArcLink;

namespace PowerWaveManager.BusinessLogic.BackupClasses
{
    public class ProdMonRev
    {
        public UInt16 ProdMonVersion { get; set; }

        private int objectId;

        private Logger logger = LogManager.GetCurrentClassLogger();

        public void ReadFromMachine()
        {
            try
            {
                objectId = GARSAREXHelper.GetObjectId(ObjectClass.PRODUCTION_MONITORING);
                if (objectId < 0)
                {
                    // Found no ObjectClass.PRODUCTION_MONITORING, let's see if there is 
                    // ObjectClass.PRODUCTION_MONITORING_INT_SEN
                    objectId = GARSAREXHelper.GetObjectId(ObjectClass.PRODUCTION_MONITORING_INT_SEN);
                }

                ProdMonVersion = objectId > -1 ? GARSAREXHelper.CheckProdMonVersion(objectId) : (UInt16)0;
            }
            catch (Exception e)
            {
                // When the lookup throws, ProdMonVersion keeps its previous value.
                logger.Warn(new ApplicationException("Error reading Attributes.ProductionMonitoring.ProdMonRev", e));
            }
        }

        public void WriteToStream(BinaryWriter w)
        {
            // Both directions pass the value through Functions.conv_endian, so ReadFromStream
            // mirrors this write.
            w.Write(Functions.conv_endian(ProdMonVersion));
        }

        public void ReadFromStream(BinaryReader r)
        {
            ProdMonVersion = Functions.conv_endian(r.ReadUInt16());
        }
    }
}
