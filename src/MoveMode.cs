/*
 * Motion modes passed to SetMoveMode; Max is one past StressHighProductivity.
 */
namespace TALTALOR.Common.Equipment
{
    public enum MoveMode
    {
        Home = 0,
        Normal = 1,
        UnLoad = 2,
        StressHighSpeed = 3,
        StressHighAccuary = 4,
        StressHighProductivity = 5,
        Max = 6
    }
}
