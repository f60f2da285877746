/*
 * Checks the base light tower through RecordingLightTower, whose Lit holds only the signals
 * currently shown and their states. This lets each assertion compare the whole tower against one
 * expected pattern. The tests cover the variables published by Initialize, the pattern each status
 * setter lights, the alarm latch that only Idle releases, the handling of an undefined status, and
 * the operating-mode and module-state entry points.
 */
using System.Collections.Generic;
using Cimetrix.CimControlFramework.Alarms;
using Cimetrix.CimControlFramework.Common.Commands;
using Cimetrix.CimControlFramework.Data;
using Cimetrix.CimControlFramework.Equipment.Modules;
using Cimetrix.Library;
using TALTALOR.Common.Base;
using Xunit;

namespace TALTALOR.Common.Equipment.Tests
{
    public class LightTowerTests
    {
        /// <summary>
        /// A caller's tower that records which signals it has been told to show.
        /// </summary>
        private sealed class RecordingLightTower : BaseLightTower
        {
            public readonly Dictionary<LightTowerSignal, SignalStatus> Lit = new Dictionary<LightTowerSignal, SignalStatus>();

            public RecordingLightTower(string name) : base(name) { }

            public override ICommandProxy ChangeSignal(LightTowerSignal signal, SignalStatus state)
            {
                return new CommandProxy(() =>
                {
                    // Off removes the signal instead of storing Off, so a cleared tower is an
                    // empty dictionary and matches patterns that list only lit signals.
                    if (state == SignalStatus.Off) Lit.Remove(signal); else Lit[signal] = state;
                    return CommandResults.Succeeded;
                });
            }

            public override ICommandProxy ClearAllStatus()
            {
                return new CommandProxy(() => { Lit.Clear(); return CommandResults.Succeeded; });
            }

            public override ICommandProxy ChangeSignal(LightTowerSignal signal, bool state) { return ChangeSignal(signal, state ? SignalStatus.On : SignalStatus.Off); }
            public override ICommandProxy ConnectServer() { return null; }
            public override ICommandProxy DisconnectServer() { return null; }
            public override ICommandProxy SetInitializeState() { return null; }
            public override ICommandProxy ChangeMode() { return null; }
            public override ICommandProxy AlarmSet(INotificationAlarm alarm) { return null; }
        }

        /// <summary>
        /// The expected tower for the alarm: red blinking and the first buzzer on.
        /// </summary>
        private static readonly Dictionary<LightTowerSignal, SignalStatus> AlarmPattern = new Dictionary<LightTowerSignal, SignalStatus>
        {
            { LightTowerSignal.Red, SignalStatus.Blink }, { LightTowerSignal.Buzzer1, SignalStatus.On }
        };
        private static readonly Dictionary<LightTowerSignal, SignalStatus> RunPattern = new Dictionary<LightTowerSignal, SignalStatus>
        {
            { LightTowerSignal.Green, SignalStatus.On }
        };
        private static readonly Dictionary<LightTowerSignal, SignalStatus> IdlePattern = new Dictionary<LightTowerSignal, SignalStatus>
        {
            { LightTowerSignal.Yellow, SignalStatus.On }
        };

        [Fact]
        public void Initialize_PublishesEverySignalAndMode()
        {
            RecordingLightTower tower = new RecordingLightTower("Tower1");
            tower.Initialize();

            IDataClientService service = ServiceLocator<IDataClientService, DataClientService>.Service;
            // Each of the seven signals must be published as a StatusVariable under the tower's
            // own name.
            foreach (string name in new[] { "Red", "Blue", "Yellow", "Green", "White", "Buzzer1", "Buzzer2" })
            {
                Assert.IsType<StatusVariable>(service.GetVariable("Tower1", name));
            }
            // Mode must hold a boxed short 1; the comparison falls back to object equality here,
            // so a boxed int 1 would fail.
            Assert.Equal((short)1, service.GetVariable("Tower1", "Mode").Value);
        }

        [Fact]
        public void Setters_ClearTheTowerAndLightTheirPattern()
        {
            RecordingLightTower tower = new RecordingLightTower("Tower2");
            // White is lit beforehand, so the first assertion also proves that Run cleared the
            // tower before lighting green.
            tower.Lit[LightTowerSignal.White] = SignalStatus.On;

            tower.SetLightTowerRun();
            Assert.Equal(RunPattern, tower.Lit);
            tower.SetLightTowerWarning();
            // Warning blinks yellow and keeps green on.
            Assert.Equal(new Dictionary<LightTowerSignal, SignalStatus> { { LightTowerSignal.Yellow, SignalStatus.Blink }, { LightTowerSignal.Green, SignalStatus.On } }, tower.Lit);
            tower.SetLightTowerStatus(LightTowerStatus.SingleSMIFRun);
            // SingleSMIFRun differs from Warning only in that yellow is steady.
            Assert.Equal(new Dictionary<LightTowerSignal, SignalStatus> { { LightTowerSignal.Yellow, SignalStatus.On }, { LightTowerSignal.Green, SignalStatus.On } }, tower.Lit);
            tower.SetLightTowerIdle();
            Assert.Equal(IdlePattern, tower.Lit);
            // Error comes last because, as the next test shows, it latches.
            tower.SetLightTowerError();
            Assert.Equal(AlarmPattern, tower.Lit);
        }

        [Fact]
        public void Alarm_LatchesUntilIdle()
        {
            RecordingLightTower tower = new RecordingLightTower("Tower3");
            tower.SetLightTowerError();

            // None of these statuses may change the lit signals, and the stored status must stay
            // Alarm.
            foreach (LightTowerStatus status in new[] { LightTowerStatus.Warning, LightTowerStatus.Manual, LightTowerStatus.Run, LightTowerStatus.SingleSMIFRun })
            {
                tower.SetLightTowerStatus(status);
                Assert.Equal(AlarmPattern, tower.Lit);
                Assert.Equal(LightTowerStatus.Alarm, tower.mStaus);
            }

            // Idle is the status that releases the latch, after which Run lights normally again.
            tower.SetLightTowerIdle();
            tower.SetLightTowerRun();
            Assert.Equal(RunPattern, tower.Lit);
        }

        [Fact]
        public void UnknownStatus_IsLoggedAndStored()
        {
            RecordingLightTower tower = new RecordingLightTower("Tower4");
            using (TraceCapture trace = new TraceCapture())
            {
                // The setter must log that it has no mode for 9, naming the value by number, and
                // still store it, as the assertion after the block checks.
                tower.SetLightTowerStatus((LightTowerStatus)9);
                Assert.Contains("No [9] 's mode.", trace.Text);
            }
            Assert.Equal((LightTowerStatus)9, tower.mStaus);
        }

        [Fact]
        public void ChangeState_OperatingMode_DrivesBlue()
        {
            RecordingLightTower tower = new RecordingLightTower("Tower5");

            // Auto turns blue on, and Manual turns it off, which the recording tower shows as the
            // key being gone.
            tower.ChangeState(OperatingModes.Auto);
            Assert.Equal(SignalStatus.On, tower.Lit[LightTowerSignal.Blue]);
            tower.ChangeState(OperatingModes.Manual);
            Assert.False(tower.Lit.ContainsKey(LightTowerSignal.Blue));
        }

        [Fact]
        public void ChangeState_ModuleState_ShowsAlarmLatchAndRelease()
        {
            RecordingLightTower tower = new RecordingLightTower("Tower6");

            // An Error module state shows the alarm, Busy leaves it latched, and Idle releases it
            // to the idle pattern.
            tower.ChangeState(CustomModuleState.Error);
            Assert.Equal(AlarmPattern, tower.Lit);
            tower.ChangeState(CustomModuleState.Busy);
            Assert.Equal(AlarmPattern, tower.Lit);
            tower.ChangeState(CustomModuleState.Idle);
            Assert.Equal(IdlePattern, tower.Lit);
        }
    }
}
