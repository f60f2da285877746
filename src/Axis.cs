/*
 * Stage axes numbered 0 to 3; Max equals the axis count.
 */
namespace TALTALOR.Common.Equipment
{
    public enum Axis
    {
        Y = 0,
        Rz = 1,
        X = 2,
        Z = 3,
        Max = 4
    }
}
