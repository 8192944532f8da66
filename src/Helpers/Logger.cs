using System;
using System.IO;

namespace ControlaxWin.Helpers
{
    /// <summary>
    /// Appends timestamped lines to a log file in the program's folder.
    /// </summary>
    public class Logger
    {
        private static readonly Logger Instance = new Logger();
        private static readonly string LogFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ControlaxWin.log");

        public static Logger GetInstance()
        {
            return Instance;
        }

        public void Info(string format, params object[] args)
        {
            File.AppendAllText(LogFilePath, $"{DateTime.Now:yyyy-MM-dd HH:mm:ss} {string.Format(format, args)}{Environment.NewLine}");
        }
    }
}
