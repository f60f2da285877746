/*
 * Drives an equipment light tower through a fixed set of lamp and buzzer patterns, and leaves the
 * hardware commands to subclasses. CreateVariables makes one Boolean status variable per signal,
 * maps each signal enum value to its variable, and also builds and registers a Mode variable.
 * Module states and operating modes arrive through the two ChangeState overloads and the
 * SetLightTower helpers, and all of the pattern changes go through SetLightTowerStatus. That
 * method uses mStaus as a latch: once Alarm is stored, only Idle can replace it, so later Run,
 * Warning, Manual or SingleSMIFRun requests neither clear nor relight the tower.
 */
using System;
using System.Collections.Generic;
using Cimetrix.CimControlFramework.Common.Commands;
using Cimetrix.CimControlFramework.Alarms;
using Cimetrix.CimControlFramework.Data;
using Cimetrix.Library;
using TALTALOR.Common.BaseComponents;
using TALTALOR.Common.Logging;
using Cimetrix.CimControlFramework.Equipment.Modules;
using TALTALOR.Common.Base;

namespace TALTALOR.Common.Equipment
{
    public abstract class BaseLightTower : BaseComponent
    {
        /// <summary>
        /// One Boolean status variable per lamp or buzzer, created in CreateVariables and also
        /// reachable by signal through mSignalMapping.
        /// </summary>
        protected StatusVariable mRedSignal;
        protected StatusVariable mBlueSignal;
        protected StatusVariable mYellowSignal;
        protected StatusVariable mGreenSignal;
        protected StatusVariable mWhiteSignal;
        protected StatusVariable mBuzzer1Signal;
        protected StatusVariable mBuzzer2Signal;

        /// <summary>
        /// Not part of mSignalMapping. It is built directly with the component Name and registered
        /// with the data client service in CreateVariables, rather than made through
        /// CreateStatusVariable.
        /// </summary>
        public StatusVariable mMode { get; set; }

        /// <summary>
        /// Last module state given to ChangeState(CustomModuleState), stored before the tower is
        /// updated.
        /// </summary>
        protected CustomModuleState mCurrentState;

        /// <summary>
        /// Latched status that SetLightTowerStatus reads and writes, starting at Idle. It is
        /// public, so a write from outside changes which branch the next call takes; for example,
        /// writing Idle releases an Alarm latch without touching any lamp.
        /// </summary>
        public LightTowerStatus mStaus = LightTowerStatus.Idle;

        /// <summary>
        /// Filled in CreateVariables. Dictionary.Add throws on a repeated key, so CreateVariables
        /// must run only once per instance.
        /// </summary>
        protected Dictionary<LightTowerSignal, StatusVariable> mSignalMapping;

        public BaseLightTower(string name)
            : base(name)
        {
            // Built in the constructor so the map already exists when CreateVariables adds to it.
            mSignalMapping = new Dictionary<LightTowerSignal, StatusVariable>();
        }

        protected override void CreateVariables()
        {
            mRedSignal = CreateStatusVariable(
                "Red",
                DataType.Boolean,
                "Red light.");
            mSignalMapping.Add(LightTowerSignal.Red, mRedSignal);

            mBlueSignal = CreateStatusVariable(
               "Blue",
               DataType.Boolean,
               "Blue light.");
            mSignalMapping.Add(LightTowerSignal.Blue, mBlueSignal);

            mYellowSignal = CreateStatusVariable(
               "Yellow",
               DataType.Boolean,
               "Yellow light.");
            mSignalMapping.Add(LightTowerSignal.Yellow, mYellowSignal);

            mGreenSignal = CreateStatusVariable(
                "Green",
                DataType.Boolean,
                "Green light.");
            mSignalMapping.Add(LightTowerSignal.Green, mGreenSignal);

            mWhiteSignal = CreateStatusVariable(
               "White",
                DataType.Boolean,
                "White light.");
            mSignalMapping.Add(LightTowerSignal.White, mWhiteSignal);

            mBuzzer1Signal = CreateStatusVariable(
              "Buzzer1",
                DataType.Boolean,
                "Buzzer1.");
            mSignalMapping.Add(LightTowerSignal.Buzzer1, mBuzzer1Signal);

            mBuzzer2Signal = CreateStatusVariable(
              "Buzzer2",
                DataType.Boolean,
                "Buzzer2.");
            mSignalMapping.Add(LightTowerSignal.Buzzer2, mBuzzer2Signal);


            mMode = new StatusVariable(Name, "Mode", DataType.Boolean, "Control Mode.");
            mMode.Value = (short)1;

            // Only Mode is registered explicitly here; the seven signal variables are made through
            // CreateStatusVariable.
            ServiceLocator<IDataClientService, DataClientService>.Service.RegisterVariables(
                new Variable[] { mMode });

            // Called after all signals are created and Mode is registered.
            base.CreateVariables();
        }

        /// <summary>
        /// Records the module state and shows it: Error as an alarm, Idle as idle, Busy as run;
        /// other states leave the tower as it is.
        /// </summary>
        public void ChangeState(CustomModuleState state)
        {
            mCurrentState = state;
            switch (state)
            {
                case CustomModuleState.Error:
                    SetLightTowerError();
                    break;
                case CustomModuleState.Idle:
                    SetLightTowerIdle();
                    break;
                case CustomModuleState.Busy:
                    SetLightTowerRun();
                    break;
            }
        }

        /// <summary>
        /// Blue follows the operating mode alone: it is on in Auto and off in every other mode. No
        /// pattern in SetLightTowerStatus lights Blue, and this overload leaves mStaus untouched.
        /// </summary>
        public void ChangeState(OperatingModes state)
        {
            if (state == OperatingModes.Auto)
            {
                ChangeSignal(LightTowerSignal.Blue, SignalStatus.On);
            }
            else
            {
                ChangeSignal(LightTowerSignal.Blue, SignalStatus.Off);
            }
        }

        /// <summary>
        /// Clears every signal and waits for that to finish before lighting the new pattern, so
        /// lamps from the previous status never remain on alongside the new ones. While Alarm is
        /// latched, only Idle or Alarm clears the tower, so the alarm stays lit.
        /// </summary>
        public void SetLightTowerStatus(LightTowerStatus status)
        {
            Log.WriteIfEnabled(LogCategory.General, Name, string.Format("Set Light Tower to status [{0}]", status));
            // Example: with Alarm latched, a Run request skips this clear, so the red blink and
            // buzzer remain. A second Alarm passes the test, clears the tower and relights the
            // same pattern.
            if (mStaus != LightTowerStatus.Alarm || status == LightTowerStatus.Idle || status == LightTowerStatus.Alarm)
            {
                ClearAllStatus().WaitForCompletion();
            }
            // The ChangeSignal results are not waited on, unlike the clear above, so how the lamp
            // commands overlap is up to the subclass.
            switch (status)
            {
                // mStaus becomes Alarm through the update at the end of the method, and that
                // update then skips every later assignment.
                case LightTowerStatus.Alarm:
                    ChangeSignal(LightTowerSignal.Red, SignalStatus.Blink);
                    ChangeSignal(LightTowerSignal.Buzzer1, SignalStatus.On);
                    break;
                case LightTowerStatus.Idle:
                    // Assigned here because the update at the end skips whenever Alarm is latched;
                    // without this line, Idle could not release the latch.
                    mStaus = LightTowerStatus.Idle;
                    ChangeSignal(LightTowerSignal.Yellow, SignalStatus.On);
                    break;
                case LightTowerStatus.Warning:
                    // While Alarm is latched, this status changes nothing and the alarm stays lit.
                    if (mStaus == LightTowerStatus.Alarm)
                    {
                        break;
                    }
                    else
                    {
                        ChangeSignal(LightTowerSignal.Yellow, SignalStatus.Blink);
                        ChangeSignal(LightTowerSignal.Green, SignalStatus.On);
                        
                    }

                    break;
                // When Alarm is not latched, Manual clears the tower and lights nothing.
                case LightTowerStatus.Manual:
                    if (mStaus == LightTowerStatus.Alarm)
                    {
                        break;
                    }
                    else
                    {

                    }
                    break;
                case LightTowerStatus.Run:
                    if (mStaus == LightTowerStatus.Alarm)
                    {
                        break;
                    }
                    else
                    {
                        ChangeSignal(LightTowerSignal.Green, SignalStatus.On);
                        
                    }

                    break;
                // Lights Yellow and Green together, where Run lights Green alone.
                case LightTowerStatus.SingleSMIFRun:
                    if (mStaus == LightTowerStatus.Alarm)
                    {
                        break;
                    }
                    else
                    {
                        ChangeSignal(LightTowerSignal.Yellow, SignalStatus.On);
                        ChangeSignal(LightTowerSignal.Green, SignalStatus.On);

                    }

                    break;
                // An unlisted status still clears the tower when Alarm is not latched, and is
                // still stored in mStaus below.
                default:
                    Log.WriteIfEnabled(LogCategory.General, Name, string.Format("No [{0}] 's mode.", status));
                    break;
            }

            // Trace: Run stores Run; Alarm stores Alarm; a following Run leaves Alarm in place;
            // Idle has already set Idle in its case, so this line assigns Idle again.
            if (mStaus!=LightTowerStatus.Alarm)
            {
                mStaus = status;
                
            }
        }

        /// <summary>
        /// Each helper maps straight to one status. SetLightTowerError passes Alarm, so it is the
        /// helper that sets the latch.
        /// </summary>
        public void SetLightTowerIdle()
        {
            SetLightTowerStatus(LightTowerStatus.Idle);
        }

        public void SetLightTowerWarning()
        {
            SetLightTowerStatus(LightTowerStatus.Warning);
        }

        public void SetLightTowerError()
        {
            SetLightTowerStatus(LightTowerStatus.Alarm);
        }

        public void SetLightTowerRun()
        {
            SetLightTowerStatus(LightTowerStatus.Run);
        }

        /// <summary>
        /// The hardware commands are left to subclasses and return ICommandProxy.
        /// SetLightTowerStatus blocks only on ClearAllStatus, through WaitForCompletion.
        /// </summary>
        public abstract ICommandProxy ConnectServer();

        public abstract ICommandProxy DisconnectServer();

        /// <summary>
        /// There are two overloads: an on/off bool form and a SignalStatus form. The status
        /// patterns here use only the SignalStatus form, with On, Off and Blink.
        /// </summary>
        public abstract ICommandProxy ChangeSignal(LightTowerSignal signal, bool state);

        public abstract ICommandProxy ChangeSignal(LightTowerSignal signal, SignalStatus state);

        public abstract ICommandProxy ClearAllStatus();

        public abstract ICommandProxy SetInitializeState();
        public abstract ICommandProxy ChangeMode();

        public abstract ICommandProxy AlarmSet(INotificationAlarm alarm);
    }
}
