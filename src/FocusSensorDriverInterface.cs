/*
 * Declares the focus sensor driver contract. It covers connection, parameter and sensing values
 * addressed by strings, and settings for measuring object, background removal, edge threshold,
 * offset, smoothing and status. It also covers buffered data collection. Most calls take a
 * machineNo that defaults to 1, while the buffered count, stress data, communication status and
 * data collection calls take none.
 */
namespace TALTALOR.Common.Equipment
{
    public interface FocusSensorDriverInterface
    {
        string GetParameterAreaValue(string parameterType, byte machineNo = 1);

        void SetParameterAreaValue(string parameterType, string value, byte machineNo = 1);

        void OperateCommand(OperateCommand command, byte machineNo = 1);

        double MeasurementResult(byte machineNo = 1);

        void SetSensingValue(string unitNo, string dataNo, string value, byte machineNo = 1);
        string GetSensingValue(string unitNo, string dataNo, byte machineNo = 1);

        MeasuringObject GetMeasuringObject(byte machineNo = 1);

        void SetMeasuringObject(MeasuringObject measuringObject, byte machineNo = 1);

        int GetBackgroundRemovingLevelBeforeAddition(byte machineNo = 1);

        void SetBackgroundRemovingLevelBeforeAddition(int removingLevel, byte machineNo = 1);

        int GetEdgeThreshold(byte machineNo = 1);

        void SetEdgeThreshold(int edgeThreshold, byte machineNo = 1);

        void SetOffsetAtZeroReset(int offset, byte machineNo = 1);

        /// <summary>
        /// Unlike the per-machine setters, this returns a bool and takes no machineNo.
        /// </summary>
        bool SetCommunicationStatus(Status status);

        int GetOffsetAtZeroReset(byte machineNo = 1);

        Status GetStatus(byte machineNo = 1);

        void SetStatus(Status status, byte machineNo = 1);

        int GetSmoothingLevel(byte machineNo = 1);

        void SetSmoothingLevel(int smoothingLevel, byte machineNo = 1);

        void ConnectServer(string connectstr);

        void DisconnectServer();

        void TimerOperation(int operation, byte machiceNo = 1);

        /// <summary>
        /// GetBufferedDataCount takes no machine number, while GetBufferedData takes one that
        /// defaults to 1.
        /// </summary>
        int GetBufferedDataCount();

        double[] GetBufferedData(byte machiceNo = 1);

        /// <summary>
        /// All three arguments have defaults: machine 1, filter 0 and mode 0.
        /// </summary>
        void SetMeasureMode(byte machiceNo = 1, byte filter = 0,
          byte mode = 0);
        double[] GetStressData();
        void DataCollectionOperation(string opCode);
    }

    /// <summary>
    /// Values passed to SetMeasuringObject and returned by GetMeasuringObject.
    /// </summary>
    public enum MeasuringObject
    {
        Normal = 0,
        PCB = 1,
        Mirror = 2,
        Glass = 3,
        GlassThickness = 4
    }

    /// <summary>
    /// Commands passed to the OperateCommand method.
    /// </summary>
    public enum OperateCommand
    {
        SetComMode = 0,
        DataSave = 1,
        Clear = 2
    }
}
