/*
 * Light tower control over a server connection. ChangeSignal takes either a bool for on or off, or
 * a SignalStatus that also allows Blink.
 */
namespace TALTALOR.Common.Equipment
{
    public interface LightTowerInterface
    {
        void ConnectServer(string connectstr);

        void DisconnectServer();

        void TurnSignalOn(LightTowerSignal signl);

        void TurnSignalOff(LightTowerSignal signl);

        void ChangeSignal(LightTowerSignal signl, bool state);

        void ClearAllStatus();

        void ChangeSignal(LightTowerSignal signl, SignalStatus state);
    }
}
