// Stand-in for the GARSAREX library: the Module attributes of a machine object. The names are those the
// suite calls; the numbers are the stand-in's own.
namespace GARSAREX.ArcLink.Attributes
{
    public enum Module
    {
        AverageCPULoad,
        BoardSerialNumber,
        BootCodeChecksum,
        BootCodeRevision,
        Boot_Module_Firmware_Checksum,
        Boot_Module_Firmware_Version,
        CanMessagesLost,
        CpuLoadActual,
        DIPS1,
        DIPS2,
        DIPS4,
        DSPRevision,
        EventLogClearDate,
        FPGARevision,
        FPGA_Firmware_Revision,
        LostEvents,
        MainCodeChecksum,
        MainCodeRevision,
        Main_Module_Firmware_Checksum,
        Main_Module_Firmware_Version,
        MapMode,
        Param_Module_Firmware_Checksum,
        Param_Module_Firmware_Revision,
        PowerupCount,
        Pwr_Sys_DSP_Firmware_Rev,
        REALTIME_DATE_RW,
        REALTIME_TIME_RW,
        ReleaseTag,
        ResetCount,
        Serial_Number,
        SonicsChecksum,
        SonicsRevision,
        UserName,
        logDate,
        uTime_Lo,
    }
}
