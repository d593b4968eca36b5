// Stand-in for the power source's weld sequencer groups, on the weld system object (class 0, as
// the observer finds it) or the weld sequencer: triggering group A starts the weld and
// untriggering it ends it, as REMOTE_OUTPUT does (CommandCenter/SimulatedMachine.Sequence.cs: the
// objects take their "Arcing." or "Idle." values); the object then reports the sequencer welding
// and group A active. It reports group A's trigger and schedule select under the numbers (512,
// 516) and the names (GRP1_TRIG, Group1Trigger, Group1Schedule) that the suite uses for them.
// The other groups' write numbers are other attributes in the stand-in.
using GARSAREX.ArcLink;
using WeldSequencer = GARSAREX.ArcLink.Attributes.WeldSequencer;

namespace GARSAREX
{
    public partial class GARSAREX_Connection
    {
        public void WriteBooleanAttribute(int objectId, int alid, bool value)
        {
            ObjectClass cls = Obj(objectId).Class;
            bool sequencer = cls == ObjectClass.WeldSequencer || (ushort)cls == 0;
            if (sequencer && (alid == (int)WeldSequencer.WS_GROUPA_TRIGGER_RW || alid == (int)WeldSequencer.GRP1_TRIG))
            {
                WriteBooleanAttribute(objectId, WeldSequencer.WS_GROUPA_TRIGGER_RW, value);
                WriteBooleanAttribute(objectId, WeldSequencer.GRP1_TRIG, value);
                WriteBooleanAttribute(objectId, (object)512, value);
                WriteBooleanAttribute(objectId, WeldSequencer.Group1Trigger, value);
                WriteByteAttribute(objectId, WeldSequencer.GetWeldSequencerState, (byte)(value ? WeldSeqState.Weld : WeldSeqState.Idle));
                WriteByteAttribute(objectId, WeldSequencer.ActiveGroup, (byte)(value ? 1 : 0));
                WriteBooleanAttribute(objectId, WeldSequencer.REMOTE_OUTPUT, value);
            }
            else if (sequencer && alid == (int)WeldSequencer.WS_GROUPA_SCHEDULE_SELECT_RW)
            {
                WriteBooleanAttribute(objectId, WeldSequencer.WS_GROUPA_SCHEDULE_SELECT_RW, value);
                WriteBooleanAttribute(objectId, (object)516, value);
                WriteBooleanAttribute(objectId, WeldSequencer.Group1Schedule, value);
            }
            else
                WriteBooleanAttribute(objectId, (object)alid, value);
        }
    }
}
