/*
 * Log categories that Log.SetEnabled can switch off one at a time.
 */
namespace TALTALOR.Common.Logging
{
    public enum LogCategory
    {
        General = 0,
        Inspection = 1
    }
}
