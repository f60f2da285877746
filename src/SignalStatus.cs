/*
 * Used by LightTowerChangeSignal to set a signal On, Off or Blink.
 */
namespace TALTALOR.Common.Equipment
{
    public enum SignalStatus
    {
        On = 0,
        Off = 1,
        Blink = 2,
    }
}
