/*
 * Plain min and max pair; nothing enforces that Min does not exceed Max.
 */
namespace TALTALOR.Common.Equipment
{
    public class Range
    {
        public double Min { get; set; }
        public double Max { get; set; }
    }
}
