/*
 * Temperature sensor reading over a server connection; machiceNo defaults to 0.
 */
namespace TALTALOR.Common.Equipment
{
    public interface TempratureSensorDriverInterface
    {
        double GetMeasurementResult(byte machiceNo = 0);

        void ConnectServer(string connectstr);

        void DisconnectServer();
    }
}
