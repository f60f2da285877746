/*
 * Defines the abstract wafer stage component that the rest of the equipment layer drives. Every
 * stage operation, from connection and axis motion to gripper, stress measurement and light tower
 * control, is declared as an abstract method that a derived class must implement, and most return
 * an ICommandProxy. The base class runs one check, in its constructor: it rejects a configuration
 * whose machine series is InitNull. Otherwise it only holds published state, meaning data
 * variables, per-axis dictionaries, stress arrays and status fields that derived classes fill
 * through protected setters. MotionParam pairs an axis with a target position for multi-axis
 * moves.
 */
using System;
using System.Collections.Generic;
using Cimetrix.CimControlFramework.Common.Commands;
using Cimetrix.CimControlFramework.Data;
using TALTALOR.Common.BaseComponents;
using TALTALOR.Common.Base;
using Cimetrix.CimControlFramework.Configuration;

namespace TALTALOR.Common.Equipment
{
    /// <summary>
    /// Derived classes pass a name to this constructor. It reads Global.ComponentsConfig at
    /// construction time, so that configuration must already hold a MachineSeries other than
    /// InitNull before any stage is created.
    /// </summary>
    public abstract class BaseWaferStage : BaseComponent
    {
        /// <summary>
        /// Left at InitNull until the constructor copies the configured series; the constructor throws
        /// before this is set if the series is InitNull.
        /// </summary>
        protected MachineSeries machineSeries = MachineSeries.InitNull;

        public bool mRunRecipe { get; set; } = false;
        #region status

        #region Datavariable

        public DataVariable mChuckVacuum { get; protected set; }
        public DataVariable mFactoryVacuum { get; protected set; }
        public DataVariable mFactoryPressure { get; protected set; }
        public DataVariable mLeftDoorOpen { get; protected set; }
        public DataVariable mRightDoorOpen { get; protected set; }
        public DataVariable mPCWLeak { get; protected set; }
        public DataVariable mLeftFan { get; protected set; }
        public DataVariable mRightFan { get; protected set; }
        public DataVariable mRobotExist { get; protected set; }
        public DataVariable mWaferOnStageExist { get; protected set; }
        public DataVariable mLoadPositionExist { get; protected set; }
        public DataVariable mUnloadPositionExist { get; protected set; }
        public DataVariable mGripperOpenStatus { get; protected set; }
        public DataVariable mXEnable { get; protected set; }
        public DataVariable mXSetPosition { get; protected set; }
        public DataVariable mXActualPosition { get; protected set; }
        public DataVariable mXVelocity { get; protected set; }
        public DataVariable mZEnable { get; protected set; }
        public DataVariable mZSetPosition { get; protected set; }
        public DataVariable mZActualPosition { get; protected set; }
        public DataVariable mFSActualPosition { get; protected set; }
        public DataVariable mZVelocity { get; protected set; }
        public DataVariable mRzEnable { get; protected set; }
        public DataVariable mRzSetPosition { get; protected set; }
        public DataVariable mRzActualPosition { get; protected set; }
        public DataVariable mRzVelocity { get; protected set; }
        public DataVariable mYEnable { get; protected set; }
        public DataVariable mYSetPosition { get; protected set; }
        public DataVariable mYActualPosition { get; protected set; }
        public DataVariable mYVelocity { get; protected set; }
        public DataVariable mReadVariable { get; protected set; }
        public DataVariable mReadInput { get; protected set; }
        public DataVariable mReadDigitalInput { get; protected set; }
        public DataVariable mZeroRzOrientation { get; protected set; }
        /// <summary>
        /// Per-axis lookups keyed by Axis. The base constructor assigns none of these four
        /// dictionaries, so they stay null until a derived class sets them.
        /// </summary>
        public Dictionary<Axis, DataVariable> mAxisEnable { get; protected set; }
        public Dictionary<Axis, DataVariable> mAxisSetPosition { get; protected set; }
        public Dictionary<Axis, DataVariable> mAxisActualPosition { get; protected set; }
        public Dictionary<Axis, DataVariable> mAxisVelocity { get; protected set; }
        #endregion  Datavariable

        public WaferStageStatus mWaferStageStatus { get; protected set; }

        /// <summary>
        /// Exposes the protected field. A successfully constructed instance starts with the
        /// configured series, not InitNull.
        /// </summary>
        public MachineSeries MachineSeries
        {
            get { return machineSeries; }
        }

        protected ComponentsInfo mComponetsInfo;
        public int mTurnOffVentSleepTime { get; set; } = 1000;
        /// <summary>
        /// mStartOffSetR and mStartOffSetRz have the type of the two ref doubles that
        /// WaferStageDriverInterface.CalcStartPositionOffSet writes, and both start at zero.
        /// </summary>
        public double mStartOffSetR { get; protected set; } = 0;
        public double mStartOffSetRz { get; protected set; } = 0;
        /// <summary>
        /// mRzIndex, mRzArray and mFsArray have the types of the rzIndex, rzArray and fsArray ref
        /// arguments of WaferStageDriverInterface.StressMeasure. Both lists start empty rather than
        /// null.
        /// </summary>
        public int mRzIndex { get; protected set; } = 0;
        public List<double> mRzArray { get; protected set; } = new List<double>();
        public List<double> mFsArray { get; protected set; } = new List<double>();
        public double mWSSensorZeroRz { get; set; } = 0;

        protected string mConnectStr;

        public ChuckType mChuckType { get; set; } = ChuckType.Ceramic;
        #endregion status

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="name">Reference name of the component.</param>
        public BaseWaferStage(string name)
            : base(name)
        {
            // The series check runs right after the global configuration is read. If it throws,
            // construction fails and no instance with an InitNull series is returned to the
            // caller.
            mComponetsInfo = Global.ComponentsConfig;
            if (mComponetsInfo.MachineSeries == MachineSeries.InitNull)
                throw new ArgumentException("Wafer stage type has to be defined!");
            machineSeries = mComponetsInfo.MachineSeries;
        }

        /// <summary>
        /// The abstract operations below return an ICommandProxy that the derived class builds.
        /// StopAxisJog and CancelStressMeasure are the only ones declared to return an
        /// ICommandResult instead.
        /// </summary>
        public abstract ICommandProxy ConnectServer();

        public abstract ICommandProxy DisconnectServer();

        public abstract ICommandProxy DownloadMC();

        public abstract ICommandProxy DeviceInitialize();

        public abstract ICommandProxy DeviceTerminate();

        public abstract ICommandProxy GetStatus();

        public abstract ICommandProxy GetSafeStatus();

        public abstract ICommandProxy GetWaferStatusWithoutMove();

        /// <summary>
        /// The ExchangeStatus value chooses which of the seven exchange checks is requested. The
        /// driver interface declares a matching method that returns a WaferStageStatus.
        /// </summary>
        public abstract ICommandProxy GetWaferExchangeStatus(ExchangeStatus status);

        public abstract ICommandProxy Move2Point(List<MotionParam> motionParam);

        public abstract ICommandProxy AxisMovePosition(Axis axis, double position);

        public abstract ICommandProxy AxisMoveRelative(Axis axis, double distance);

        public abstract ICommandProxy AxisHome(Axis axis);

        public abstract ICommandProxy AxisEnable(Axis axis);

        public abstract ICommandProxy AxisDisable(Axis axis);

        public abstract ICommandProxy AxisSetVelocity(Axis axis, double velocity);

        public abstract ICommandProxy AxisGetVelocity(Axis axis);

        public abstract ICommandProxy AxisFeedBackPosition(Axis axis);

        public abstract ICommandProxy AxisReferencePosition(Axis axis);

        /// <summary>
        /// Indices and buffer id default to -1 here, while the driver-level ReadVariable and
        /// WriteVariable take them without defaults. mReadVariableContent is typed object, like the
        /// driver's ReadVariable result.
        /// </summary>
        public abstract ICommandProxy ReadVariable(WSVariableType variableType, int startIndex = -1, int endIndex = -1, int bufferID = -1);
        public object mReadVariableContent { get; protected set; }
        public abstract ICommandProxy WriteVariable(WSVariableType variableType, object variableValue, int startIndex = -1, int endIndex = -1, int bufferID = -1);

        /// <summary>
        /// ReadInput and WriteOutput each pair a raw byte-id overload with one taking InReg or
        /// OutReg. ReadDigitalInput instead adds an overload that takes a bit id.
        /// </summary>
        public abstract ICommandProxy ReadInput(byte id);

        public abstract ICommandProxy ReadInput(InReg id);

        public abstract ICommandProxy ReadDigitalInput(byte id);

        public abstract ICommandProxy ReadDigitalInput(byte id, byte bitID);

        public abstract ICommandProxy WriteOutput(byte id, byte bitID, bool value);

        public abstract ICommandProxy WriteOutput(OutReg id, bool value);

        public abstract ICommandProxy GripperOpen();

        public abstract ICommandProxy GripperClose();

        public abstract ICommandProxy CenteringAndOrientation();
        public bool mRealAction { get; protected set; }
        public bool mCheck { get; protected set; }

        public abstract ICommandProxy EdgeAcq();

        public abstract ICommandProxy JogRz(double velocity);

        /// <summary>
        /// Takes two positions, whereas WaferStageDriverInterface.JogZ takes an axis, a velocity
        /// and a single destination.
        /// </summary>
        public abstract ICommandProxy JogZ(double velocity, double FirstPos, double SecondPos);

        public abstract ICommandResult StopAxisJog(Axis axis);

        public abstract ICommandProxy SetMoveMode(MoveMode mode);

        public abstract ICommandProxy EnableFocusOnTheFly();

        public abstract ICommandProxy DisableFocusOnTheFly();

        public abstract ICommandProxy ExecuteBuffer(int bufferNo, int waitMillSeconds, string label = null);

        public abstract ICommandProxy StressMeasure(List<MotionParam> motionParams, double startPos, double interval, double lastPoint);

        public abstract ICommandProxy CalcStartPositionOffSet(double rVel, double rzVel);

        public abstract ICommandResult CancelStressMeasure();

        public abstract ICommandProxy LightTowerClearAlarm();

        /// <summary>
        /// Takes a SignalStatus, so a signal can be set On, Off or Blink rather than only on or
        /// off.
        /// </summary>
        public abstract ICommandProxy LightTowerChangeSignal(LightTowerSignal signal, SignalStatus state);

        public int mLightTowerMode;

        #region Event
        /// <summary>
        /// Declared virtual so that a derived class can override the event and its accessors.
        /// </summary>
        public virtual event Action WaferStageMoved;

        public StatusEnum mLeftDoorStatus;
        public StatusEnum mRightDoorStatus;
        public StatusEnum mLeftFanStatus;
        public StatusEnum mRightFanStatus;
        public StatusEnum mVacuumStatus;
        public StatusEnum mPressureStatus;
        public StatusEnum mRobotStatus;
        public StatusEnum mPCWStatus;
        protected Event mOperateStart;
        #endregion


    }

    /// <summary>
    /// Carries one axis target: Ax names the axis and Pos gives its position. The units are left to
    /// the driver.
    /// </summary>
    public class MotionParam
    {
        public Axis Ax { get; set; }
        public double Pos { get; set; }
    }
}
