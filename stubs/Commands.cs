// Stand-in for the equipment-control framework's command system (Cimetrix.CimControlFramework.Common.Commands):
// only the members the library calls.
using System;

namespace Cimetrix.CimControlFramework.Common.Commands
{
    public interface ICommandResult
    {
    }

    public interface ICommandProxy
    {
        ICommandResult WaitForCompletion();
    }

    public static class CommandResults
    {
        public static readonly ICommandResult Succeeded = new Result();

        private sealed class Result : ICommandResult
        {
        }
    }

    /// <summary>
    /// Runs its command as soon as it is made, whether or not anyone waits; WaitForCompletion hands
    /// back the command's result.
    /// </summary>
    public class CommandProxy : ICommandProxy
    {
        private readonly ICommandResult mResult;

        public CommandProxy(Func<ICommandResult> command)
        {
            mResult = command();
        }

        public ICommandResult WaitForCompletion()
        {
            return mResult;
        }
    }
}
