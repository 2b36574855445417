// Stand-in for the MToolkit.Log logging library, which no registry serves here.
// When logging is enabled, each call appends a time-stamped line to <AppName>.log
// in the application's folder.
using System;
using System.IO;

namespace MToolkit.Log
{
    public class LogParamModel
    {
        public string AppName { get; set; }

        public bool IsLogEnabled { get; set; }
    }

    public static class LogHelper
    {
        private static readonly object Obj = new object();

        private static LogParamModel param = new LogParamModel { AppName = AppDomain.CurrentDomain.FriendlyName, IsLogEnabled = true };

        public static void LogHelperInit(LogParamModel logParam)
        {
            param = logParam;
        }

        public static void LogInfo(string message)
        {
            Write("INFO", message);
        }

        public static void LogError(string message)
        {
            Write("ERROR", message);
        }

        private static void Write(string level, string message)
        {
            if (!param.IsLogEnabled) return;
            lock (Obj)
            {
                File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, param.AppName + ".log"),
                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " [" + level + "] " + message + Environment.NewLine);
            }
        }
    }
}
