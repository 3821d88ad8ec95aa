using System;
using System.IO;

namespace DSBuffTool
{
    /// <summary>
    /// Writes time-stamped entries to standard output and, when a log file is named, appends them
    /// to that file.
    /// </summary>
    class Logger
    {
        public string LogFileName { get; private set; }

        // Only write to standard output
        public Logger()
        {
        }

        public Logger(string logFileName)
        {
            LogFileName = logFileName;
        }

        public void log(string message, string level)
        {
            string entry = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + level + " " + message;
            Console.WriteLine(entry);
            if (LogFileName != null) { File.AppendAllText(LogFileName, entry + Environment.NewLine); }
        }
    }
}
