// Stand-in for the GARSAREX library: the files a module's firmware keeps in its flash. The names are those the suite calls;
// the numbers are the stand-in's own.
namespace GARSAREX.ArcLink
{
    public enum FirmwareFileType
    {
        JobMemory,
        ActiveJobMemory,
        EMemory,
        // The jobs are kept in the database file: its memories count from 1, as the jobs' do.
        DatabaseMemory = JobMemory,
        DatabaseMemory1 = 4,
        ProcessProperties,
        ProfileLimits,
        WeldScore,
        weld_score = 7,
        UserWeldSet,
        user_preset = 8,
        WUSR = 8,
        EncoreDisplayFile,
        // The procedure memories: the ECO test sends a memory to them as file type 31.
        EncoreProcedureFile = 31,
        EncoreSamplesFile = 11,
        Weld_Memory__30,
    }
}
