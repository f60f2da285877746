namespace TALTALOR.Common.Equipment
{
    /// <summary>
    /// Values start at 1, so 0 is not a defined state.
    /// </summary>
    public enum SEState
    {
        //
        // Summary:
        //     The state is unknown.
        Unknown = 1,
        //
        // Summary:
        //     The SE Server is terminated.
        Terminated = 2,
        //
        // Summary:
        //     The SE Server has been initialized and is idle.
        Idle = 3,
        //
        // Summary:
        //     The SE Server is busy measuring.
        Busy = 4,
    }
}
