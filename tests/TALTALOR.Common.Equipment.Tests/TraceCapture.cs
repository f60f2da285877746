using System;
using System.Diagnostics;
using System.IO;
using Xunit;

// Log and Global are process-wide, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TALTALOR.Common.Equipment.Tests
{
    /// <summary>
    /// Collects what the library writes through Trace while it is alive.
    /// </summary>
    internal sealed class TraceCapture : IDisposable
    {
        private readonly StringWriter mWriter = new StringWriter();
        private readonly TextWriterTraceListener mListener;

        public TraceCapture()
        {
            mListener = new TextWriterTraceListener(mWriter);
            Trace.Listeners.Add(mListener);
        }

        public string Text
        {
            get { mListener.Flush(); return mWriter.ToString(); }
        }

        public void Dispose()
        {
            Trace.Listeners.Remove(mListener);
        }
    }
}
