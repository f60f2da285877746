/*
 * Implements a light tower with no hardware behind it. Each signal command only writes true or
 * false into that signal's status variable in the inherited mSignalMapping, and SignalsOn reads
 * those variables back. ClearAllStatus writes false into all of them. The server, initialize, mode
 * and alarm commands drive nothing and just report success.
 */
using System.Collections.Generic;
using System.Linq;
using Cimetrix.CimControlFramework.Alarms;
using Cimetrix.CimControlFramework.Common.Commands;
using Cimetrix.CimControlFramework.Data;

namespace TALTALOR.Common.Equipment.Example
{
    /// <summary>
    /// The caller's light tower: with no driver, each signal is shown only by its status variable.
    /// </summary>
    public class ExampleLightTower : BaseLightTower
    {
        public ExampleLightTower(string name)
            : base(name)
        {
        }

        /// <summary>
        /// The signals whose status variables are on, in the order the base created them.
        /// </summary>
        public IEnumerable<LightTowerSignal> SignalsOn()
        {
            // A signal counts as on only when its variable holds a boxed true; a false or null
            // value leaves the signal out.
            return mSignalMapping.Where(pair => Equals(pair.Value.Value, true)).Select(pair => pair.Key);
        }

        public override ICommandProxy ChangeSignal(LightTowerSignal signal, SignalStatus state)
        {
            return new CommandProxy(() =>
            {
                // Any state other than Off is stored as true, Blink included, so a blinking signal
                // reads back the same as one that is steadily on.
                mSignalMapping[signal].Value = state != SignalStatus.Off;
                return CommandResults.Succeeded;
            });
        }

        public override ICommandProxy ChangeSignal(LightTowerSignal signal, bool state)
        {
            // Maps true to On and false to Off, so both overloads store through the same variable
            // write.
            return ChangeSignal(signal, state ? SignalStatus.On : SignalStatus.Off);
        }

        public override ICommandProxy ClearAllStatus()
        {
            return new CommandProxy(() =>
            {
                // After this, SignalsOn yields nothing.
                foreach (StatusVariable variable in mSignalMapping.Values)
                {
                    variable.Value = false;
                }
                return CommandResults.Succeeded;
            });
        }

        public override ICommandProxy ConnectServer()
        {
            return Succeeded();
        }

        public override ICommandProxy DisconnectServer()
        {
            return Succeeded();
        }

        public override ICommandProxy SetInitializeState()
        {
            return Succeeded();
        }

        public override ICommandProxy ChangeMode()
        {
            return Succeeded();
        }

        public override ICommandProxy AlarmSet(INotificationAlarm alarm)
        {
            return Succeeded();
        }

        /// <summary>
        /// Used by the commands that have nothing to drive: it returns a proxy whose command only
        /// reports success.
        /// </summary>
        private static ICommandProxy Succeeded()
        {
            return new CommandProxy(() => CommandResults.Succeeded);
        }
    }
}
