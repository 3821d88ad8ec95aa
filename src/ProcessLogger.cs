using System;

namespace DSBuffTool
{
    /// <summary>
    /// Creates a logger and writes the start entry.
    /// </summary>
    class ProcessLogger
    {
        
        public static void Start(string outputXMLFileName, ref Logger processLogger)
        {
            string LogFileName;
            if (string.IsNullOrEmpty(outputXMLFileName))
            {
                //Only write to standard output, no log file name
                processLogger = new Logger();
            }
            else
            {
                // Cuts the name at the first ".XML" or ".xml", so "run.xml" gives "run_log.txt".
                LogFileName = outputXMLFileName.Split(".XML,.xml".Split(','), StringSplitOptions.RemoveEmptyEntries)[0] + "_log.txt";
                processLogger = new Logger(LogFileName); // Use the build method in logger that takes a log file name
            }

            processLogger.log("Started buffering process","INFO");
            Console.WriteLine("Writing to log file: " + processLogger.LogFileName);
        
        }
    }
}
