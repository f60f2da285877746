/*
 * Selects which temperature GetTemperature reads: Laser or Head.
 */
namespace TALTALOR.Common.Equipment
{
    public enum TemperatureTarget
    {
        Laser = 0,
        Head = 1
    }
}
