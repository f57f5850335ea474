/*
 * Appends timestamped lines to a per-day file in the Log folder beside the program, creating the
 * folder when needed. The exception overload logs the exception's full ToString text.
 */
using System;
using System.IO;

namespace TALDAVEL.Framework.Utils
{
    /// <summary>
    /// 日志记录：每行带时间，追加到程序目录下 Log 文件夹中当天的日志文件
    /// </summary>
    public static class LogAPI
    {
        private static readonly object LockObject = new object();

        /// <summary>
        /// 记录调试信息
        /// </summary>
        /// <param name="message">信息</param>
        public static void Debug(string message)
        {
            string logFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");
            // The lock serializes writes from threads in this process, so two messages are never
            // appended at the same moment.
            lock (LockObject)
            {
                Directory.CreateDirectory(logFolder);
                File.AppendAllText(Path.Combine(logFolder, DateTime.Now.ToString("yyyyMMdd") + ".log"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + message + Environment.NewLine);
            }
        }

        /// <summary>
        /// 记录异常信息
        /// </summary>
        /// <param name="ex">异常</param>
        public static void Debug(Exception ex)
        {
            Debug(ex?.ToString());
        }
    }
}
