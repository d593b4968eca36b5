using System.Collections.Generic;
using GARSAREX;
using GARSAREX.ArcLink;
using WeldSequencer = GARSAREX.ArcLink.Attributes.WeldSequencer;
using PowerWaveManager.BusinessLogic.GARSAREXHelpers;

namespace PowerWaveManager.BusinessLogic
{
    /// <summary>
    /// Contains all attributes (including state fanouts) for the current Weld Sequence open in the Weld Sequence Manager
    /// </summary>
    public class WeldSequenceMemoryFormClass
    {
        /// <summary>
        /// [optional] State enable mask
        /// </summary>
        public bool[] StateEnable { get; set; }

        /// <summary>
        /// list to hold attributes that are selected for viewing/editing in the manager
        /// </summary>
        public List<SequencerAttribute> AttributesToRead { get; set; } = new List<SequencerAttribute>();

        public WeldSequenceMemoryFormClass()
        {
            // All 16 states start enabled until a "State Enable" attribute is read.
            StateEnable = new bool[16];
            for (int count = 0; count < StateEnable.Length; ++count)
            {
                StateEnable[count] = true;
            }
        }

        /// <summary>
        /// returns all attributes for the weld sequence
        /// </summary>
        /// <param name="wsObj">WeldSequence object</param>
        /// <returns>ArclinkId's for all attributes on the weld sequence</returns>
        public int[] GetAttributes(int wsObj)
        {
            return GARSAREXHelper.BLConnection.SearchAttributes(wsObj);
        }

        /// <summary>
        /// Returns an attribute and its metadata for a weld sequence
        /// </summary>
        /// <param name="wsObj">weld sequence object</param>
        /// <param name="num">arclinkid of attribute to read</param>
        /// <returns>An attribute object</returns>
        public SequencerAttribute GetSequencerAttribute(int wsObj, int num)
        {
            var att = new SequencerAttribute { ArclinkID = num };
            att.Name = GARSAREXHelper.BLConnection.ReadAttributeName(wsObj, att.ArclinkID);
            att.Class = GARSAREXHelper.BLConnection.ReadAttributeClass(wsObj, att.ArclinkID);
            att.Type = GARSAREXHelper.BLConnection.ReadAttributeType(wsObj, att.ArclinkID);
            return att;
        }

        /// <summary>
        /// Assigns values to each entry in attributesToRead list
        /// </summary>
        /// <param name="weldSeqObject">weld sequence object</param>
        public void SetAttributesToRead(int weldSeqObject)
        {
            foreach (var attrib in AttributesToRead)
            {
                // The decimal count is read before the type switch, so every numeric branch below
                // scales by the same power of ten.
                int dPoint = GARSAREXHelper.BLConnection.ReadAttributeDecimal(weldSeqObject, attrib.ArclinkID);
                if (attrib.Class == AttributeClass.AT_MULTI_STATE || attrib.Class == AttributeClass.AT_META_ATTRIBUTE)
                {
                    switch (attrib.Type)
                    {
                        case PropertyType.BYTE:
                            var values = GARSAREXHelper.BLConnection.ReadByteAttributeStateFanout(weldSeqObject, attrib.ArclinkID, WeldSeqStateMask.WSS_ALL_STATES);
                            for (int count = 0; count < values.Length; ++count)
                            {
                                // Byte values are shown as booleans, so any nonzero state value
                                // becomes True.
                                attrib.Values[count] = (values[count] != 0).ToString();
                            }
                            //we need to get state enable values to show non "dummy" states only
                            if (attrib.Name == "State Enable")
                            {
                                // State Enable is also copied into StateEnable, which marks which
                                // states are real and not dummies.
                                for (int count = 0; count < values.Length; ++count)
                                {
                                    StateEnable[count] = values[count] != 0;
                                }
                            }
                            break;
                        case PropertyType.WORD:
                        case PropertyType.WORD_ROUNDED:
                        case PropertyType.WORD_SIGNED:
                        case PropertyType.WORD_TENTHS_SIGNED_ROUNDED:
                            // Word types are read through the 16-bit short fanout call, so values are
                            // taken from the short reading.
                            var vals = GARSAREXHelper.BLConnection.ReadShortAttributeStateFanout(weldSeqObject, attrib.ArclinkID, WeldSeqStateMask.WSS_ALL_STATES);
                            for (int count = 0; count < vals.Length; ++count)
                            {
                                // With dPoint 1, a raw 125 is shown as 12.5.
                                attrib.Values[count] = (vals[count] / (double)Functions.powersOfTen[dPoint]).ToString(string.Format("F{0}", dPoint));
                            }
                            break;
                        case PropertyType.SHORT:
                        case PropertyType.SHORT_ROUNDED:
                        case PropertyType.SHORT_TENTHS_SIGNED_ROUNDED:
                            var iVals = GARSAREXHelper.BLConnection.ReadShortAttributeStateFanout(weldSeqObject, attrib.ArclinkID, WeldSeqStateMask.WSS_ALL_STATES);
                            for (int count = 0; count < iVals.Length; ++count)
                            {
                                attrib.Values[count] = (iVals[count] / (double)Functions.powersOfTen[dPoint]).ToString(string.Format("F{0}", dPoint));
                            }
                            break;
                        case PropertyType.SHORT_TENTHS:
                            var tVals = GARSAREXHelper.BLConnection.ReadShortAttributeStateFanout(weldSeqObject, attrib.ArclinkID, WeldSeqStateMask.WSS_ALL_STATES);
                            for (int count = 0; count < tVals.Length; ++count)
                            {
                                // Tenths values are reinterpreted as unsigned before scaling, so a
                                // raw -1 becomes 65535.
                                ushort val = (ushort)tVals[count];
                                attrib.Values[count] = (val / (double)Functions.powersOfTen[dPoint]).ToString(string.Format("F{0}", dPoint));
                            }
                            break;
                    }
                }
                else
                {
                    string val = GARSAREXHelper.BLConnection.ReadAttribute(weldSeqObject, attrib.ArclinkID);
                    for (int count = 0; count < attrib.Values.Length; ++count)
                    {
                        attrib.Values[count] = val;
                    }
                }
            }
        }

        /// <summary>
        /// Set the weld mode number on the sequencer
        /// </summary>
        /// <param name="weldSeqObject">weld sequence object</param>
        /// <param name="group">group # (0 to 15)</param>
        /// <param name="value">weld mode number</param>
        public void SetWeldMode(int weldSeqObject, int group, string value, WeldSeqState state)
        {
            // Weld mode attributes for each group are spaced 0x1000 apart, so group 2 writes
            // WS_WM_NUM + 0x2000.
            GARSAREXHelper.BLConnection.WriteAttribute(weldSeqObject, (WeldSequencer)((int)WeldSequencer.WS_WM_NUM + (group * 0x1000)), value, state);
        }

        /// <summary>
        /// sets an attribute on the weld sequence
        /// </summary>
        /// <param name="weldSeqObject">weld sequence object</param>
        /// <param name="alid">arclinkid of attribute</param>
        /// <param name="value">value of attribute</param>
        /// <param name="state">state to write to</param>
        public void SetAttribute(int weldSeqObject, int alid, string value, WeldSeqState state)
        {
            GARSAREXHelper.BLConnection.WriteAttribute(weldSeqObject, alid, value, state);
        }
    }
}
