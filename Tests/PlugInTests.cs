/*
 * Checks the plug-in system from both ends. One test runs the built harness as a separate dotnet
 * process and reads its console output and log file. The others drive PlugIn1, TestVector and the
 * two loggers directly in-process. The harness test passes --no-build, so it relies on an earlier
 * build of TestHarness.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ConcreteOutputs;
using filelogger;
using PlugIns;
using Xunit;

namespace Tests
{
    public class PlugInTests
    {
        [Fact]
        public void Harness_RunsEachPlugInsOwnTest_AndPlugIn1SucceedsOnTheShippedCases()
        {
            string harness = AppContext.BaseDirectory;
            // BaseDirectory ends with a separator, and GetDirectoryName of "a/b/" gives "a/b", so
            // trimming first is what lets each pass move up one folder. If no ancestor holds
            // TestHarness, GetDirectoryName reaches null and Path.Combine throws.
            while (!Directory.Exists(Path.Combine(harness, "TestHarness")))
                harness = Path.GetDirectoryName(harness.TrimEnd('/', '\\'));
            harness = Path.Combine(harness, "TestHarness");
            string log = Path.Combine(harness, "bin", "Debug", "net10.0", FileLogger.FileName);
            // Deleting first means the later read sees only what this run appended, since
            // FileLogger never truncates its file.
            File.Delete(log);

            string output = Run.Dotnet("run", "--no-build", "--project", harness);

            foreach (string plugIn in new[] { "Test", "TestConsoleLogger", "TestFileLogger", "TestMemoryLogger", "TestTestVector", "PlugIn1" })
                Assert.Contains("\n" + plugIn + " passed", output);
            Assert.DoesNotContain("Failed", output);
            for (int number = 1; number <= 3; number++)
                Assert.Contains("Test Case " + number + " Succeeded", output);
            Assert.Contains("Test Case 3 Succeeded", File.ReadAllText(log));
        }

        [Fact]
        public void PlugIn1_FailsWhenItsVectorsRunOut()
        {
            var plugIn = new PlugIn1();
            plugIn.tvg.Next(Path.Combine(Path.GetTempPath(), "no-such-dir", "elems.xml"));

            Assert.False(plugIn.test());
        }

        [Fact]
        public void NextInt_GivesEachValueFrom1ToRangeLess1Once_ThenStartsAgain()
        {
            var vectors = new TestVector();
            // Each round checks that four draws with range 5 cover 1 to 4 with no value repeated,
            // then that a fifth draw still falls in 1 to 4.
            for (int round = 0; round < 3; round++)
            {
                var values = new HashSet<int>();
                for (int i = 0; i < 4; i++)
                    values.Add(vectors.Next(5));
                Assert.Equal(new HashSet<int> { 1, 2, 3, 4 }, values);
                Assert.InRange(vectors.Next(5), 1, 4);
            }
        }

        [Fact]
        public void NextString_GivesTheValuesInDocumentOrder_ThenNull()
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "<root>\n <cases>\n  <case>one</case>\n  <case>two</case>\n </cases>\n</root>\n");
            var vectors = new TestVector();

            Assert.Equal("one", vectors.Next(path));
            Assert.Equal("two", vectors.Next(path));
            Assert.Null(vectors.Next(path));
        }

        [Fact]
        public void FileLoggers_AppendAcrossLoggers_AndWritefileWritesAfresh()
        {
            File.Delete(FileLogger.FileName);
            new FileLogger().write("first");
            new FileLogger().write("second");
            Assert.Equal("first" + Environment.NewLine + "second" + Environment.NewLine, File.ReadAllText(FileLogger.FileName));

            string path = Path.GetTempFileName();
            File.WriteAllText(path, "left from an earlier run");
            // writefile replaces the earlier text and appends "\r\n" after the given contents, so
            // "text\n" becomes "text\n\r\n" on any OS.
            new myFileLogger().writefile(path, "text\n");
            Assert.Equal("text\n\r\n", File.ReadAllText(path));
        }
    }
}
