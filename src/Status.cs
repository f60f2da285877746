/*
 * Two-state off/on value, used by the focus sensor status and communication calls.
 */
namespace TALTALOR.Common.Equipment
{
    public enum Status
    {
        OFF = 0,
        ON = 1
    }
}
