// Stand-in for the power source's weld sequencer groups, on the weld system object (class 0, as
// the observer finds it) or the weld sequencer: a group's trigger or schedule select, given by its
// number, is that group's WeldSequencer attribute; triggering a group starts the weld and
// untriggering it ends it, as REMOTE_OUTPUT does (CommandCenter/SimulatedMachine.Sequence.cs: the
// objects take their "Arcing." or "Idle." values); the object then reports the sequencer welding
// and that group active.
using GARSAREX.ArcLink;
using WeldSequencer = GARSAREX.ArcLink.Attributes.WeldSequencer;

namespace GARSAREX
{
    public partial class GARSAREX_Connection
    {
        public void WriteBooleanAttribute(int objectId, int alid, bool value)
        {
            ObjectClass cls = Obj(objectId).Class;
            int group = alid - (int)WeldSequencer.WS_GROUPA_TRIGGER_RW;
            if ((cls != ObjectClass.WeldSequencer && (ushort)cls != 0) || group < 0 || alid > (int)WeldSequencer.WS_GROUPD_SCHEDULE_SELECT_RW)
            {
                WriteBooleanAttribute(objectId, (object)alid, value);
                return;
            }
            WriteBooleanAttribute(objectId, (WeldSequencer)alid, value);
            if (alid > (int)WeldSequencer.WS_GROUPD_TRIGGER_RW)
                return;
            WriteByteAttribute(objectId, WeldSequencer.GetWeldSequencerState, (byte)(value ? WeldSeqState.Weld : WeldSeqState.Idle));
            WriteByteAttribute(objectId, WeldSequencer.ActiveGroup, (byte)(value ? group + 1 : 0));
            WriteBooleanAttribute(objectId, WeldSequencer.REMOTE_OUTPUT, value);
        }
    }
}
