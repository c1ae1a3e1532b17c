/*
 * Takes a file path as the first argument and a command as the rest. The path is split into
 * Global.Root and Global.FileName and the derived values are printed. The command then runs
 * through ConsoleWorker, whose output lines are echoed until a null line marks the end.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;

namespace DRAMEZA.Todo
{
    class Program
    {
        static void Main(string[] args)
        {
            Global.Root = Path.GetDirectoryName(Path.GetFullPath(args[0]));
            Global.FileName = Path.GetFileName(args[0]);
            Global.IsLoaded = File.Exists(Global.FileLocation);

            Console.WriteLine("Title: " + Global.Title);
            Console.WriteLine("FileLocation: " + Global.FileLocation);
            Console.WriteLine("IsLoaded: " + Global.IsLoaded);

            ManualResetEvent done = new ManualResetEvent(false);
            ConsoleWorker worker = new ConsoleWorker();
            worker.DataReceived += (sender, e) =>
            {
                string data = ((DataReceivedEventArgs)e).Data;
                if (data == null)
                    done.Set();
                else
                    Console.WriteLine(data);
            };

            try
            {
                worker.Execute(String.Join(" ", args.Skip(1)));
                // Keeps Main from returning before the command's output is printed; the handler
                // releases it on the null line.
                done.WaitOne();
            }
            catch (ArgumentException ex)
            {
                Console.WriteLine(ex.Message);
            }
        }
    }
}
