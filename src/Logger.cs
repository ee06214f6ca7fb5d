/*
 * Writes timestamped debug messages, with the caller's location, through System.Diagnostics.Trace
 * into a file that rolls over by size. Configure must run first: it creates the directory,
 * replaces any earlier listener with a RollingFileListener and sets the init flag. Until then,
 * WriteDebug returns without writing. Each WriteDebug appends the calling method, its parameters
 * and its file and line, and OutDebug adds the local time and flushes. The TRACE define is needed
 * because Trace methods are conditional on it and would otherwise compile away.
 */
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
        /// <summary>
        /// Only Configure sets _init, and nothing here resets it. _listener is the one listener
        /// Configure owns.
        /// </summary>
        static bool _init;
        static TraceListener _listener;

        /// <summary>
        /// Sends the trace to the file logName in logDir (made when missing). A file past fileSize
        /// bytes becomes logName.1 (the older ones move up one), keeping at most backupNum of them.
        /// </summary>
        public static bool Configure(int fileSize, int backupNum, String logDir, String logName)
        {
            // CreateDirectory does nothing when the directory already exists.
            Directory.CreateDirectory(logDir);
            // On a second Configure the old listener is removed first, so a message is not written
            // to two files.
            if (_listener != null) { Trace.Listeners.Remove(_listener); }
            _listener = new RollingFileListener(Path.Combine(logDir, logName), fileSize, backupNum);
            Trace.Listeners.Add(_listener);
            _init = true;
            return _init;
        }

        private sealed class RollingFileListener : TraceListener
        {
            private readonly String _path;
            private readonly long _fileSize;
            private readonly int _backupNum;

            public RollingFileListener(String path, long fileSize, int backupNum)
            {
                _path = path;
                _fileSize = fileSize;
                _backupNum = backupNum;
            }

            public override void Write(String message)
            {
                // The size is checked before appending and the test is strictly greater, so a file
                // grows past fileSize by up to one message before the next write rolls it.
                if (File.Exists(_path) && new FileInfo(_path).Length > _fileSize) { roll(); }
                File.AppendAllText(_path, message, Encoding.UTF8);
            }

            public override void WriteLine(String message)
            {
                Write(message + Environment.NewLine);
            }

            /// <summary>
            /// With backupNum 2 the loop deletes path.2 and moves path.1 to path.2, then moves path
            /// to path.1. With backupNum 0 the loop is skipped and the current file is simply
            /// deleted.
            /// </summary>
            private void roll()
            {
                for (int i = _backupNum; i >= 1; i--)
                {
                    String to = _path + "." + i;
                    String from = (i == 1 ? _path : _path + "." + (i - 1));
                    if (File.Exists(to)) { File.Delete(to); }
                    if (File.Exists(from)) { File.Move(from, to); }
                }
                // The current file is normally gone by now, because the loop moved it. This delete
                // only matters when backupNum is zero or less.
                if (File.Exists(_path)) { File.Delete(_path); }
            }
        }


        public static void WriteDebug(String message)
        {
            // Without Configure, messages are dropped silently rather than sent to other Trace
            // listeners.
            if (_init == false) { return; }

            String stackTrace = GetStackTrace();
            String m = (message ?? string.Empty);
            m += (stackTrace != null ? Environment.NewLine + stackTrace : string.Empty);
            OutDebug(m);
        }

        public static void WriteDebug(String format, params object[] args)
        {
            if (_init == false) { return; }

            String stackTrace = GetStackTrace();
            String m = string.Empty;
            // If format or args is null, no formatting happens and only the stack line is written.
            // The invariant culture keeps numbers the same on every machine.
            if (format != null && args != null)
            {
                m = String.Format(CultureInfo.InvariantCulture, format, args);
            }
            m += (stackTrace != null ? Environment.NewLine + stackTrace : string.Empty);
            OutDebug(m);
        }

        private static void OutDebug(String message)
        {
            // The timestamp uses local time to the second, so lines written within the same second
            // share a stamp.
            System.Diagnostics.Trace.WriteLine(string.Format("{0} : {1}", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"), message));
            System.Diagnostics.Trace.Flush();
        }

        private static String GetStackTrace()
        {
            StackTrace stackTrace = new StackTrace(true);

            StringBuilder messageBuilder = new StringBuilder();
            // Frame 0 is GetStackTrace and frame 1 is WriteDebug, so frame 2 is the code that
            // called WriteDebug. Calling GetStackTrace from any deeper path would report the wrong
            // method.
            int callerFrame = 2;
            if (stackTrace.FrameCount >= callerFrame + 1)
            {
                #region Stack Information

                // Fully qualified import namespace.classname.methodname
                messageBuilder.Append("   場所 " + stackTrace.GetFrame(callerFrame).GetMethod().DeclaringType.FullName);
                messageBuilder.Append(".");
                messageBuilder.Append(stackTrace.GetFrame(callerFrame).GetMethod().Name);
                messageBuilder.Append("(");

                System.Reflection.ParameterInfo[] pis = stackTrace.GetFrame(callerFrame).GetMethod().GetParameters();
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
                messageBuilder.Append(" 場所 " + stackTrace.GetFrame(callerFrame).GetFileName());
                messageBuilder.Append(":行 ");
                messageBuilder.Append(stackTrace.GetFrame(callerFrame).GetFileLineNumber().ToString(CultureInfo.InvariantCulture));
                #endregion
            }

            // The builder is empty only when there are fewer than three frames. In that case null
            // is returned and WriteDebug adds no stack line.
            return !String.IsNullOrEmpty(messageBuilder.ToString()) ? messageBuilder.ToString() : null;
        }

        #region IDisposable メンバ
        private Logger() { }

        public void Dispose()
        {
            // Clear removes every listener in Trace.Listeners, not only the one Configure added.
            // _init and _listener keep their values.
            Trace.Listeners.Clear();
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
