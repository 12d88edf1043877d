/*
 * Checks that LogHelper writes a single log_*.txt file in the given directory. It filters by level
 * and writes each line as "LOG", the level letter, the tag and the message. Each test calls Init
 * on a new directory first, and SetConfig changes the level afterwards.
 */
using System;
using System.IO;
using LANTATRA.Logger;
using Xunit;

namespace LANTATRA.Tests
{
    public class LoggerTests
    {
        [Fact]
        public void WritesItsFileAtTheChosenLevel()
        {
            string dir = TestSupport.NewDir();
            LogHelper.Init(dir, dir, "Info", "log");
            // At the Info level the Debug line is dropped.
            LogHelper.Debug("DBG", "hidden {0}", 1);
            LogHelper.Info("TAG", "shown {0}", 2);
            LogHelper.Error("TAG", new InvalidOperationException("boom"), "failed {0}", 3);

            string text = File.ReadAllText(Assert.Single(Directory.GetFiles(dir, "log_*.txt")));
            Assert.True(LogHelper.InitDone);
            Assert.DoesNotContain("hidden", text);
            Assert.Contains("LOG I : TAG : shown 2", text);
            // An exception is appended after the formatted message as its type name and its
            // message.
            Assert.Contains("LOG E : TAG : failed 3 System.InvalidOperationException boom", text);

            // Raising the level to Error drops later Warn lines from the same file.
            LogHelper.SetConfig("Error", "log");
            LogHelper.Warn("TAG", "filtered");
            Assert.DoesNotContain("filtered", File.ReadAllText(Directory.GetFiles(dir, "log_*.txt")[0]));
        }

        [Fact]
        public void AMessageWithoutArgumentsIsWrittenAsGiven()
        {
            string dir = TestSupport.NewDir();
            LogHelper.Init(dir, dir, "Info", "log");
            // With no arguments the text is not formatted, so JSON braces and "{0}" stay as
            // written. A call with no tag is written under INF.
            LogHelper.Info("{\"trip\":\"T700\"}");
            LogHelper.Error("TAG", new InvalidOperationException("boom"), "no {0} here");

            string text = File.ReadAllText(Assert.Single(Directory.GetFiles(dir, "log_*.txt")));
            Assert.Contains("LOG I : INF : {\"trip\":\"T700\"}", text);
            Assert.Contains("LOG E : TAG : no {0} here System.InvalidOperationException boom", text);
        }
    }
}
