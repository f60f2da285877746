/*
 * Named input registers for ReadInput; Max equals the count, four.
 */
namespace TALTALOR.Common.Equipment
{
    public enum InReg
    {
        TableVac1 = 0,
        TableVac2 = 1,
        TableVac3 = 2,
        SysVac = 3,
        Max = 4
    }
}
