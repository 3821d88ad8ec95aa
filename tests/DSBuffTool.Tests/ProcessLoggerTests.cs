using System.IO;
using Xunit;

namespace DSBuffTool.Tests
{
    public class ProcessLoggerTests
    {
        [Fact]
        public void StartHandsBackALoggerThatWritesToTheRunsLogFile()
        {
            string dir = Inputs.NewFolder();
            Logger processLogger = null;
            // The log name comes from the settings name: run.xml gives run_log.txt. Start writes
            // the first entry itself.
            ProcessLogger.Start(Path.Combine(dir, "run.xml"), ref processLogger);
            processLogger.log("Second entry", "INFO");

            string[] lines = File.ReadAllLines(Path.Combine(dir, "run_log.txt"));
            Assert.Equal(2, lines.Length);
            Assert.Contains("INFO Started buffering process", lines[0]);
            Assert.Contains("INFO Second entry", lines[1]);

            // Without a settings file name the logger writes to standard output only.
            Logger console = null;
            ProcessLogger.Start("", ref console);
            Assert.Null(console.LogFileName);
        }
    }
}
