/*
 * Sends log calls at several levels through the static LLog to an LLogFile and then checks three
 * places: the current file, its rolled-over ".1" copy, and the in-memory list from
 * LLog.PastLogMessages. The file is registered with LLog only for the try block. The checks run
 * after it is removed and closed, so the whole file can be read.
 */
using System;
using System.IO;
using Telveria.Common.Log;
using Xunit;

namespace Telveria.Tests.Common
{
    public class LLogTests
    {
        [Fact]
        public void LogsToARollingFileAndTheMemoryRing()
        {
            string file = Path.Combine(ProgramRunner.TempFolder("llog"), "MasterTemplate.log");
            // Trace is not in the level mask, so the Trace call below must reach neither file. The
            // 300 and 1 are what the checks at the end measure against: at most 300 bytes in the
            // current file and no ".2" copy.
            LLogFile log = new LLogFile(LLogLevel.Exit | LLogLevel.Error | LLogLevel.Warning | LLogLevel.Info, file, true, 300, 1);
            LLog.AddLog(log);
            try
            {
                LLog.Trace(this, "not written");
                LLog.Info("Section", "first entry");
                LLog.Error(this, new InvalidOperationException("broken"));
                for (int i = 0; i < 5; i++)
                    LLog.Warn(this, "entry number " + i);
            }
            finally
            {
                LLog.RemoveLog(log);
                log.Close();
            }

            string current = File.ReadAllText(file);
            string old = File.ReadAllText(file + ".1");
            Assert.False(File.Exists(file + ".2"));
            Assert.True(new FileInfo(file).Length <= 300);
            Assert.Contains("WARN [LLogTests] entry number 4", current);
            Assert.DoesNotContain("not written", old + current);
            // The five warnings do not all fit in 300 bytes, so some of them must have rolled into
            // the ".1" copy while the last one stays in the current file.
            Assert.Contains("entry number", old);

            LLogItem[] past = LLog.PastLogMessages;
            // An exception given as the message is expected as its type name, a colon and its
            // Message. An object source shows as its class name and a string source as given.
            Assert.Contains(past, item => item.LogString.Contains("ERROR [LLogTests] InvalidOperationException: broken"));
            Assert.Contains(past, item => item.LogString.Contains("INFO [Section] first entry"));
        }
    }
}
