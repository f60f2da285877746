/*
 * Connects to a PLC and reads a sensor value back as a string.
 */
namespace TALTALOR.Common.Equipment
{
    public interface OmronPLCDriverInterface
    {
        bool ConnectServer();

        void DisConnectServer();

        string ReadSensor(string dbAdress, string datatype);
    }
}
