/*
 * Channel-addressed open, close and brightness control, plus connecting to a server given a
 * connection string.
 */
namespace TALTALOR.Common.Equipment
{
    public interface DPPMDriverInterface
    {
        void Open(int channel);

        void Close(int channel);

        void SetBrightness(int channel, int brightness);

        int GetBrightness(int channel);

        void ConnectServer(string connectstr);

        void DisconnectServer();
    }
}
