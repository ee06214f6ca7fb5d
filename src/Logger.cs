#define TRACE

using System;
using System.Collections.Generic;
using System.Text;
using System.Diagnostics;
using System.IO;
using System.Globalization;

namespace EcrDataCtrl
{
    /// \addtogroup sat_dataformat Format module
    ///ログ制御APIをここに記載します。
    
    /// <summary>
    /// Log static class. This class can not be inherited.
    /// Only one Logger per Application.
    /// </summary>
    public sealed class Logger : IDisposable
    {
        static bool _init;

        public static bool Configure(int fileSize, int backupNum, String logDir, String logName)
        {
            // Only reports the current state. Nothing shown here sets _init, so with this code
            // WriteDebug returns at once.
            return _init;
        }


        public static void WriteDebug(String message)
        {
            if (_init == false) { return; }

            String stackTrace = GetStackTrace();
            // A null message becomes an empty string, so the output still carries the timestamp
            // and the stack location.
            String m = (message ?? string.Empty);
            m += (stackTrace != null ? Environment.NewLine + stackTrace.ToString() : string.Empty);
            OutDebug(m);
        }

        public static void WriteDebug(String format, params object[] args)
        {
            if (_init == false) { return; }

            String stackTrace = GetStackTrace();
            String m = string.Empty;
            // With a null format or null args only the stack location is logged. Format
            // placeholders are filled using the invariant culture.
            if (format != null && args != null)
            {
                m = String.Format(CultureInfo.InvariantCulture, format, args);
            }
            m += (stackTrace != null ? Environment.NewLine + stackTrace.ToString() : string.Empty);
            OutDebug(m);
        }

        private static void OutDebug(String message)
        {
            // The message is joined into the format string, so any braces inside it are read as
            // placeholders and can make string.Format throw.
            System.Diagnostics.Trace.WriteLine(string.Format("{0} : " + message, DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss")));
            // Flushes after every line so that trace output survives a crash.
            System.Diagnostics.Trace.Flush();
        }

        private static String GetStackTrace()
        {
            StackTrace stackTrace = new StackTrace(true);

            StringBuilder messageBuilder = new StringBuilder();
            // Frame 0 is GetStackTrace and frame 1 is WriteDebug, so frame 2 is the caller being
            // reported.
            int line = 2;
            // A stack too shallow to reach frame 2 produces no location text.
            if (stackTrace.FrameCount >= line + 1)
            {
                #region Stack Information

                // Fully qualified import namespace.classname.methodname
                messageBuilder.Append("   場所 " + stackTrace.GetFrame(line).GetMethod().DeclaringType.FullName);
                messageBuilder.Append(".");
                messageBuilder.Append(stackTrace.GetFrame(line).GetMethod().Name);
                messageBuilder.Append("(");

                System.Reflection.ParameterInfo[] pis = stackTrace.GetFrame(line).GetMethod().GetParameters();
                if (pis != null)
                {
                    for (int i = 0; i < pis.Length; i++)
                    {
                        if (i != 0) { messageBuilder.Append(", "); }
                        messageBuilder.Append(pis[i].ParameterType.Name + " " + pis[i].Name);
                    }
                }
                messageBuilder.Append(")");

                // Add File Name etc.
                messageBuilder.Append(" 場所 " + stackTrace.GetFrame(line).GetFileName());
                messageBuilder.Append(":行 ");
                // The file name and line number come out empty or zero when debug symbols are
                // missing.
                messageBuilder.Append(stackTrace.GetFrame(line).GetFileLineNumber().ToString(CultureInfo.InvariantCulture));
                #endregion
            }

            // Returns null instead of an empty string, so callers can skip the line break.
            return !String.IsNullOrEmpty(messageBuilder.ToString()) ? messageBuilder.ToString() : null;
        }

        #region IDisposable メンバ
        private Logger() { }

        public void Dispose()
        {
            // Removes every trace listener in the process, including ones this class did not add.
            Trace.Listeners.Clear();
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
