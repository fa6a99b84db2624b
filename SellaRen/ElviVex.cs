using System;
using System.Diagnostics;

namespace SellaRen
{
    /// <summary>
    /// The plug-in's log, written through System.Diagnostics.Trace.
    /// </summary>
    public static class ElviVex
    {
        public static void WriteToLog(Exception exception)
        {
            Log.Error(exception);
        }

        public static class Log
        {
            /// <summary>
            /// The message is formatted only when arguments are given.
            /// </summary>
            public static void Info(string format, params object[] args)
            {
                Trace.TraceInformation(args.Length > 0 ? string.Format(format, args) : format);
            }

            public static void Error(Exception exception)
            {
                Trace.TraceError(exception.ToString());
            }
        }
    }
}
