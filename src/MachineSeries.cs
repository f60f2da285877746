namespace TALTALOR.Common.Base
{
    /// <summary>
    /// InitNull means no series is configured yet; the others name the exchange-stage type.
    /// </summary>
    public enum MachineSeries
    {
        InitNull = 0,
        EFEM = 1,
        ACS = 2
    }
}
