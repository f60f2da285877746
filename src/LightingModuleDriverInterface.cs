/*
 * Single-channel lighting module control: open, close and brightness, plus connection, uptime,
 * temperature by TemperatureTarget and a list of error strings.
 */
using System.Collections.Generic;

namespace TALTALOR.Common.Equipment
{
    public interface LightingModuleDriverInterface
    {
        void Open();

        void Close();

        void SetBrightness(int brightness);

        int GetBrightness();

        void ConnectServer(string connection_string);

        void DisconnectServer();

        double GetUpTime();

        double GetTemperature(TemperatureTarget target);

        List<string> GetError();
    }
}
