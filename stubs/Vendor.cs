// Stand-ins for the vendor libraries that the driver contracts name: the S7 PLC library (S7.Net),
// the register read/write module (DAS.Module.ReadWrite) and the camera SDK (ThridLibray). Only the
// types the contracts use; their values come from the vendors' libraries.
namespace S7.Net
{
    /// <summary>
    /// The PLC's data areas.
    /// </summary>
    public enum DataType
    {
    }
}

namespace DAS.Module.ReadWrite
{
    /// <summary>
    /// The word order of multi-register values.
    /// </summary>
    public enum RegisterOrder
    {
    }
}

namespace ThridLibray
{
    /// <summary>
    /// The camera SDK's grab event.
    /// </summary>
    public class GrabbedEventArgs : System.EventArgs
    {
    }
}
