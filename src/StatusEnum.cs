namespace TALTALOR.Common.Base
{
    /// <summary>
    /// Result of a door, fan, vacuum, pressure, robot or PCW check.
    /// </summary>
    public enum StatusEnum
    {
        Unknown = 0,
        Normal = 1,
        Abnormal = 2
    }
}
