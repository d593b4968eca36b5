// Stand-in for the GARSAREX library: the WeldSequencer attributes of a machine object. The names are those the
// suite calls; the numbers are the stand-in's own.
namespace GARSAREX.ArcLink.Attributes
{
    public enum WeldSequencer
    {
        ActiveGroup,
        ArmAtStartupEnabled,
        GAS_ENABLE,
        GRP1_TRIG,
        Group1Schedule,
        Group1Trigger,
        REMOTE_OUTPUT,
        STATE_ENABLE_XREF,
        STATE_TIMER_ENABLE_XREF,
        STATE_TIMER_XREF,
        Sleep_Timer,
        SystemHibernationTimeout,
        SystemHibernationTimerEnable,
        TimeStateFieldGroup,
        UISleepTimeout,
        WD_STRT_SPEED,
        WD_WELD_MODE_CYCLE,
        WELD_STATE,
        WELD_STATE_NAMES_INDEX,
        WELD_TIMER,
        WS_GROUPA_SCHEDULE_SELECT_RW,
        WS_GROUPA_TRIGGER_RW,
        WS_HIBERNATE_DELAY_RW,
        WS_HIBERNATE_ENABLE_MASK_RW,
        WS_SLEEP_MODE_RW,
        WS_USER_INACTIVITY_SLEEP_TIMEOUT_RW,
        WS_USER_WORKPOINT_1_RW,
        WS_USER_WORKPOINT_2_RW,
        WS_WELD_MODE_RW,
        WeldSequencerVersion,
        BootParam,
        ExitID,
        LastWSState,
        WSState,
    }
}
