/*
 * Chuck kinds; Ceramic, value 0, is the only one.
 */
namespace TALTALOR.Common.Base
{
    public enum ChuckType
    {
        Ceramic = 0
    }
}
