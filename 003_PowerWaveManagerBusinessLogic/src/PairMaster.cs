/*
 * Extends a pairable module with the pair map that a pair passer or dual-schedule object stores.
 * Read parses the stored map into Pairs and loads the currently paired silicon serials into
 * CurrentPairSSN. SetPairCandidates matches both against the modules found on the network. Write
 * packs each pair's instance, group and chosen module serial back into the paired-info attributes.
 * Read must come before SetPairCandidates, because Read resets the taken flags that keep one
 * paired slot from going to two entries.
 */
using GARSAREX;
using GARSAREX.ArcLink;
using NLog;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace PowerWaveManager.BusinessLogic
{
    public class PairMaster : PairableModule
    {
        /// <summary>
        /// There are four pair slots, and the paired-info attributes are numbered from
        /// PairedInfo1Attribute with one per slot, so slot 2 is attribute 53.
        /// </summary>
        private const int MaxNumberOfPairedItems = 4;
        private const int PairedInfo1Attribute = 51;

        private Logger logger = LogManager.GetCurrentClassLogger();
        public bool PairMapSuccess { get; set; }
        public List<PairInfo> Pairs { get; set; }
        public List<PairableModule> PairCandidates { get; set; }
        public int NumberOfPairedItems { get; set; }
        public ushort[] CurrentPairSSN { get; set; }
        public bool[] CurrentPairSSNTaken { get; set; }

        public PairMaster()
        {
            Pairs = new List<PairInfo>();
            PairCandidates = new List<PairableModule>();
            CurrentPairSSN = new ushort[MaxNumberOfPairedItems];
            CurrentPairSSNTaken = new bool[MaxNumberOfPairedItems];
        }

        public override void Read(int objAddr)
        {
            base.Read(objAddr);
            Pairs.Clear();
            PairCandidates.Clear();
            try
            {
                byte[] data = null;

                // The data has this layout: a 2-byte count, four 8-byte ASCII S-number slots, then
                // one group byte and one instance byte per used pair. With a count of 2, the
                // groups sit at bytes 34-35 and the instances at bytes 36-37.
                data = GARSAREXHelpers.Action.GeneralPairedMapInfo(ObjectId);
                int idx = 0;
                if (data is object && data.Length > 0)
                {
                    // read back PairMapInfoList
                    int mapCount = (int)Functions.conv_endian(BitConverter.ToUInt16(data, idx));
                    idx += 2;
                    for (var i = 0; i < MaxNumberOfPairedItems; i++)
                    {
                        PairInfo curMapInfo = new PairInfo();

                        // Only the first mapCount slots become PairInfo entries, with at most
                        // four. Unused slots are read only to advance idx.
                        if (i < mapCount)
                        {
                            curMapInfo.SNumber = ASCIIEncoding.ASCII.GetString(data, idx, 8);
                            idx += 8;
                            // The text is cut at the first NUL, so "ABC" padded with NULs becomes
                            // "ABC".
                            int nullchar = curMapInfo.SNumber.IndexOf('\0');
                            if (nullchar >= 0)
                            {
                                curMapInfo.SNumber = curMapInfo.SNumber.Substring(0, nullchar);
                            }
                            Pairs.Add(curMapInfo);
                        }
                        else
                        {
                            // filler...ignore
                            curMapInfo.SNumber = ASCIIEncoding.ASCII.GetString(data, idx, 8);
                            idx += 8;
                        }

                    }
                    // set up the groups
                    foreach (var p in Pairs)
                    {
                        p.Group = data[idx++];
                    }

                    // set up the instances
                    foreach (var p in Pairs)
                    {
                        p.Instance = (sbyte)data[idx++];
                    }
                }

                // Only the low 16 bits of each paired-info value, the silicon serial, are kept,
                // and every slot is marked free for SetPairCandidates.
                expectedNumItems = NumberOfPairedItems = ReadGeneral.GetPairedItemCount(ObjectId);
                for (int j = 0; j < NumberOfPairedItems; j++)
                {
                    long pairInfo = ReadGeneral.GetPairedItem(ObjectId, PairedInfo1Attribute + j);
                    CurrentPairSSN[j] = (UInt16)(pairInfo & 0xFFFF);
                    CurrentPairSSNTaken[j] = false;
                }
                PairMapSuccess = ReadGeneral.GetPairedMapSuccess(ObjectId);
            }
            catch (ArcLinkError exc)
            {
                // An ArcLink error ends the read. Pairs may then be partly filled, and
                // PairMapSuccess keeps its previous value.
                logger.Debug(exc.Message);
            }
        }

        /// <summary>
        /// For each pair entry, modules with the same S-number are added as candidates, each only
        /// once. The entry then takes the first module whose silicon serial equals a free current
        /// slot, and claims that slot. Entries earlier in Pairs win a shared slot, and an entry
        /// with no match keeps CurrentModule null.
        /// </summary>
        public void SetPairCandidates(List<PairableModule> pairableModules)
        {
            // select modules for the candidate list that match pair info s number
            foreach (PairInfo pi in Pairs)
            {
                foreach (var module in pairableModules)
                {
                    if (module.SNumber == pi.SNumber || module.SNumber == ArclinkClass.M4UsbSNumber)
                    {
                        if (!PairCandidates.Contains(module))
                        {
                            PairCandidates.Add(module);
                        }
                    }
                }

                // time to do the currentmodule set...
                pi.CurrentModule = null;

                for (int midx = 0; midx < NumberOfPairedItems; midx++)
                {
                    // check all the pairable modules
                    foreach (var module in pairableModules)
                    {
                        if (module.Ssn == CurrentPairSSN[midx] && !CurrentPairSSNTaken[midx])
                        {
                            if (pi.CurrentModule == null && (pi.SNumber == module.SNumber || module.SNumber == ArclinkClass.M4UsbSNumber))
                            {
                                pi.CurrentModule = module;
                                CurrentPairSSNTaken[midx] = true;
                            }
                        }
                    }
                } //end for
            }
        }

        /// <summary>
        /// Each used pair is packed with the instance in bits 24-31, the group in bits 16-23 and
        /// the chosen module's silicon serial in bits 0-15. For example, instance 1, group 2 and
        /// serial 0x1234 give 0x01021234. Without a chosen module the low 16 bits are 0, and slots
        /// after the last pair are written as 0.
        /// </summary>
        public void Write()
        {


            int i = 0;

            for (; i < Pairs.Count; i++)
            {
                uint pairedInfo = 0;
                pairedInfo |= ((uint)Pairs[i].Instance) << 24;
                pairedInfo |= ((uint)Pairs[i].Group) << 16;
                if (Pairs[i].CurrentModule != null)
                {
                    pairedInfo |= Pairs[i].CurrentModule.Ssn;
                }
                GARSAREXHelper.BLConnection.WriteLongAttribute(ObjectId, PairedInfo1Attribute + i, pairedInfo);
            }

            // set the rest to zero
            for (; i < MaxNumberOfPairedItems; i++)
            {
                GARSAREXHelper.BLConnection.WriteLongAttribute(ObjectId, PairedInfo1Attribute + i, 0u);
            }
        }

    }
}
