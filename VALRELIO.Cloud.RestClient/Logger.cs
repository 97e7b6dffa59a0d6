/*
 * Appends timestamped, category-tagged lines to a log file in the application directory, through
 * one shared Instance created the first time the class is used. The constructor opens the file in
 * append mode. If opening fails, the writer stays null, and every later write does nothing. Each
 * write method checks for a null writer or message, writes one line and flushes, and swallows any
 * I/O exception so logging never throws to its callers. Close disposes the writer and sets it to
 * null, so writes after Close are silently dropped.
 */
using System;
using System.IO;

namespace VALRELIO.Cloud.RestClient
{
    internal class Logger
    {
        private StreamWriter _writer = null;

        public static Logger Instance = new Logger();

        internal Logger()
        {
            try
            {
                string exeName = System.Diagnostics.Process.GetCurrentProcess().ProcessName;
                // The file name is the process name plus '.log.txt' in the application base
                // directory, e.g. a process named app logs to app.log.txt there.
                string fileName = System.IO.Path.Combine(AppDomain.CurrentDomain.SetupInformation.ApplicationBase, exeName + ".log.txt");
                _writer = new StreamWriter(fileName, true);
                _writer.AutoFlush = true;
            }
            catch
            {
                _writer = null;
            }
        }

        internal void WriteInfo(string message)
        {
            try
            {
                if (_writer == null || message == null)
                {
                    return;
                }

                _writer.WriteLine("系统【提示】信息【" + GetDataTime() + "】：" + message);
                _writer.Flush();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Zero or negative counts return early; otherwise this writes count bare newlines with no
        /// timestamp or tag.
        /// </summary>
        internal void WriteBlankLines(int count)
        {
            if (_writer == null || count <= 0)
            {
                return;
            }

            try
            {
                for (int i = 0; i < count; i++)
                {
                    _writer.Write(Environment.NewLine);
                }
                _writer.Flush();
            }
            catch
            {
            }
        }

        internal void WriteExption(string message)
        {
            if (_writer == null || message == null)
            {
                return;
            }

            try
            {
                _writer.WriteLine("系统【异常】信息【" + GetDataTime() + "】：" + message);
                _writer.Flush();
            }
            catch
            {
            }

        }

        internal void WriteError(string message)
        {
            if (_writer == null || message == null)
            {
                return;
            }

            try
            {
                _writer.WriteLine("系统【错误】信息【" + GetDataTime() + "】：" + message);
                _writer.Flush();
            }
            catch
            {
            }
        }

        private String GetDataTime()
        {
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }

        internal void Close()
        {
            if (_writer == null)
            {
                return;
            }

            try
            {
                _writer.Close();
                _writer = null;
            }
            catch
            {
            }
        }

    }
}
