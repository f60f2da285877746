/*
 * Component configuration; the machine series starts as InitNull, meaning unconfigured.
 */
namespace TALTALOR.Common.Base
{
    public class ComponentsInfo
    {
        public MachineSeries MachineSeries { get; set; } = MachineSeries.InitNull;
    }
}
