/*
 * Named output registers for WriteOutput; Max equals the count, four.
 */
namespace TALTALOR.Common.Equipment
{
    public enum OutReg
    {
        TableVac1 = 0,
        TableVac2 = 1,
        TableVac3 = 2,
        SysVac = 3,
        Max = 4
    }
}
