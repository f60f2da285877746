/*
 * Writes log lines through Trace. It keeps one process-wide set of categories that are switched
 * off: SetEnabled adds or removes a category, and WriteIfEnabled checks the set before it formats
 * anything. Each line holds the local time to the millisecond, the category in brackets, the
 * source, a colon and the message.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace TALTALOR.Common.Logging
{
    /// <summary>
    /// Writes through System.Diagnostics.Trace; every category is enabled until the host switches
    /// it off.
    /// </summary>
    public static class Log
    {
        private static readonly HashSet<LogCategory> mDisabled = new HashSet<LogCategory>();

        public static void SetEnabled(LogCategory category, bool enabled)
        {
            if (enabled)
            {
                mDisabled.Remove(category);
            }
            else
            {
                // Disabling a category twice is harmless, because the set keeps a single entry.
                mDisabled.Add(category);
            }
        }

        public static void WriteIfEnabled(LogCategory category, string source, string message)
        {
            if (!mDisabled.Contains(category))
            {
                Trace.WriteLine(string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} [{1}] {2}: {3}", DateTime.Now, category, source, message));
            }
        }
    }
}
