/*
 * Builds an ExampleLightTower and initializes it, then applies each command-line argument in turn
 * and prints which signals are lit after each one. An argument is tried first as
 * state:<CustomModuleState>, then as an OperatingModes name, and last as a LightTowerStatus. An
 * argument that fits none of these is reported and skipped.
 */
using System;
using System.Diagnostics;
using Cimetrix.CimControlFramework.Equipment.Modules;
using TALTALOR.Common.Base;

namespace TALTALOR.Common.Equipment.Example
{
    /// <summary>
    /// Drives one light tower from the command line, as a host would.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            // With no arguments, only the usage line is printed and no tower is built.
            if (args.Length == 0)
            {
                Console.WriteLine("usage: dotnet run --project example -- <LightTowerStatus name or number | Auto | Manual | state:CustomModuleState> ...");
                return;
            }

            // Log writes through Trace, so this listener makes the library's log lines appear on
            // the console.
            Trace.Listeners.Add(new ConsoleTraceListener());
            ExampleLightTower tower = new ExampleLightTower("LightTower");
            tower.Initialize();

            foreach (string arg in args)
            {
                CustomModuleState state;
                LightTowerStatus status;
                // Enum.TryParse also accepts numbers, so state:3 gives Error, and state:9 succeeds
                // even though no state has that value.
                if (arg.StartsWith("state:") && Enum.TryParse(arg.Substring("state:".Length), out state))
                {
                    tower.ChangeState(state);
                }
                else if (Enum.IsDefined(typeof(OperatingModes), arg))
                {
                    // IsDefined matches names exactly and case-sensitively, so auto falls through
                    // to the status parse.
                    tower.ChangeState((OperatingModes)Enum.Parse(typeof(OperatingModes), arg));
                }
                else if (Enum.TryParse(arg, out status))
                {
                    tower.SetLightTowerStatus(status);
                }
                else
                {
                    Console.WriteLine("{0}: not a light tower status, operating mode or state:<module state>", arg);
                    continue;
                }
                // Join prints each signal's name; an empty result is shown as none.
                string signalsOn = string.Join(", ", tower.SignalsOn());
                Console.WriteLine("{0} -> on: {1}", arg, signalsOn.Length > 0 ? signalsOn : "none");
            }
        }
    }
}
