/*
 * Module states; Unknown is 0, so it is the default.
 */
namespace TALTALOR.Common.Base
{
    public enum CustomModuleState
    {
        Unknown = 0,
        Idle = 1,
        Busy = 2,
        Error = 3,
        Shutdown = 4
    }
}
