

/*
 * Numbers eight schedules from zero through seven; A is an alias of Schedule1A, so both equal
 * zero.
 */
namespace PowerWaveManager.BusinessLogic.ObserverClasses
{
    public enum GroupSchedule
    {
        Schedule1A = 0,
        Schedule1B,
        Schedule2A,
        Schedule2B,
        Schedule3A,
        Schedule3B,
        Schedule4A,
        Schedule4B,
        // Names the PowerWaveManager screens use.
        A = Schedule1A,
    }
}
