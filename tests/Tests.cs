/*
 * Tests Global's path derivation and ConsoleWorker's command handling: rejection of an empty
 * command and delivery of output through DataReceived, collected across threads with ten-second
 * timeouts.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace DRAMEZA.Todo
{
    public class Tests
    {
        [Fact]
        public void Global_DerivesFileLocationAndTitle()
        {
            // These are static members, so the values stay set for later code in the same process.
            Global.Root = "lists";
            Global.FileName = "todo.txt";

            Assert.Equal(Path.Combine("lists", "todo.txt"), Global.FileLocation);
            Assert.Equal("todo", Global.Title);
        }

        [Fact]
        public void Execute_EmptyCommandThrows()
        {
            var ex = Assert.Throws<ArgumentException>(() => new ConsoleWorker().Execute(""));
            Assert.Equal("Execute must contain a valid application to execute.", ex.Message);
        }

        [Fact]
        public void Execute_HandsOutputToDataReceived()
        {
            var lines = new BlockingCollection<string>();
            var worker = new ConsoleWorker();
            worker.DataReceived += (sender, e) => lines.Add(((DataReceivedEventArgs)e).Data);

            worker.Execute("echo hello world");

            string line;
            Assert.True(lines.TryTake(out line, 10000));
            Assert.Equal("hello world", line);
            // After the last output line one more event arrives with null Data, marking the end of
            // output.
            Assert.True(lines.TryTake(out line, 10000));
            Assert.Null(line);

            string dir = Path.Combine(Path.GetTempPath(), "a b");
            Directory.CreateDirectory(dir);
            // A directory with a space checks that a quoted executable path is kept whole.
            File.Copy("/bin/echo", Path.Combine(dir, "echo"), true);
            worker.Execute("\"" + Path.Combine(dir, "echo") + "\" hi");
            Assert.True(lines.TryTake(out line, 10000));
            Assert.Equal("hi", line);
        }
    }
}
