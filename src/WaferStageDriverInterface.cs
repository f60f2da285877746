/*
 * Declares the wafer stage driver contract with the same operations as BaseWaferStage, but
 * returning results directly. Status queries return a WaferStageStatus, axis queries return
 * doubles, and commands return void rather than command proxies.
 */
using System.Collections.Generic;
using Cimetrix.CimControlFramework.Configuration;

namespace TALTALOR.Common.Equipment
{
    public interface WaferStageDriverInterface
    {
        void ConnectServer(string connectstr);

        void DisconnectServer();

        /// <summary>
        /// Takes a Cimetrix configuration Branch to download.
        /// </summary>
        void DownloadMC(Branch mcBranch);

        void Initialize();

        void Terminate();

        WaferStageStatus GetStatus();

        WaferStageStatus GetSafeStatus();

        WaferStageStatus GetWaferStatusWithoutMove();

        WaferStageStatus GetWaferExchangeStatus(ExchangeStatus status);

        void Move2Point(List<MotionParam> motionParam);

        void AxisMovePosition(Axis axis, double position);

        void AxisMoveRelative(Axis axis, double distance);

        void AxisHome(Axis axis);

        void AxisEnable(Axis axis);

        void AxisDisable(Axis axis);

        void AxisSetVelocity(Axis axis, double velocity);

        double AxisGetVelocity(Axis axis);

        double AxisFeedBackPosition(Axis axis);

        double AxisReferencePosition(Axis axis);

        /// <summary>
        /// No index defaults here; callers pass startIndex, endIndex and bufferID explicitly.
        /// </summary>
        object ReadVariable(WSVariableType variableType, int startIndex, int endIndex, int bufferID);

        void WriteVariable(WSVariableType variableType, object variableValue, int startIndex, int endIndex, int bufferID);

        double ReadInput(byte id);

        double ReadInput(InReg id);

        int ReadDigitalInput(byte id);

        int ReadDigitalInput(byte id, byte bitID);

        void WriteOutput(byte id, byte bitID, bool value);

        void WriteOutput(OutReg id, bool value);

        void GripperOpen();

        void GripperClose();


        double OrientationAndStress(string label);

        void EdgeAcq();

        /// <summary>
        /// The jog methods take the axis explicitly, and JogZ takes a single destination.
        /// StopAxisMove stops a given axis.
        /// </summary>
        void JogRz(Axis axis, double velocity);

        void JogZ(Axis axis, double velocity, double Destination);

        void StopAxisMove(Axis axis);

        void SetMoveMode(MoveMode mode);

        void EnableFocusOnTheFly();

        void DisableFocusOnTheFly();

        /// <summary>
        /// wait defaults to true; StopBuffer takes the same kind of buffer number.
        /// </summary>
        void ExecuteBuffer(int bufferNo, int waitMillSeconds, bool wait = true, string label = null);

        /// <summary>
        /// Returns its results through ref: rzIndex plus rzArray and fsArray. Because the lists are
        /// passed by ref, the callee may replace them.
        /// </summary>
        void StressMeasure(List<MotionParam> motionParams, double startPos, double interval, double lastPoint, ref int rzIndex, ref List<double> rzArray, ref List<double> fsArray);

        /// <summary>
        /// Writes the start offsets into r and rz for the given velocities.
        /// </summary>
        void CalcStartPositionOffSet(double rVel, double rzVel, ref double r, ref double rz);

        void StopBuffer(int bufferNo);

        void LightTowerClearAlarm();

        void LightTowerChangeSignal(LightTowerSignal signal, SignalStatus state);
    }
}
