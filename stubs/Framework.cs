// Stand-in for the rest of the equipment-control framework that the library names: the service
// locator (Cimetrix.Library), alarms, operating modes and configuration branches.
namespace Cimetrix.Library
{
    /// <summary>
    /// One shared TImplementation, made on first use and handed out as TService.
    /// </summary>
    public static class ServiceLocator<TService, TImplementation>
        where TImplementation : TService, new()
    {
        public static TService Service { get; } = new TImplementation();
    }
}

namespace Cimetrix.CimControlFramework.Alarms
{
    public interface INotificationAlarm
    {
    }
}

namespace Cimetrix.CimControlFramework.Equipment.Modules
{
    public enum OperatingModes
    {
        Auto,
        Manual
    }
}

namespace Cimetrix.CimControlFramework.Configuration
{
    public class Branch
    {
    }
}
