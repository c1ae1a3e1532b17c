using System;
using System.Linq;
using System.Diagnostics;

namespace DRAMEZA.Todo
{
    public class ConsoleWorker
    {
        /// <summary>
        /// Notifies the parent when a response is received from the executed console window.
        /// </summary>
        public event EventHandler DataReceived;

        /// <summary>
        /// Executes a command whether it's an application or a command-line utility.
        /// </summary>
        public void Execute(object str)
        {
            // A null argument throws here, before the empty check is reached.
            string strCommand = str.ToString();

            if (!string.IsNullOrEmpty(strCommand))
            {
                // A leading quote marks a path with spaces, so "\"C:\My Tools\x.exe\" -v" yields
                // the path and " -v". Otherwise every space splits, and the pieces are rejoined as
                // arguments.
                string[] arrCommand = strCommand.StartsWith("\"") ? strCommand.Substring(1).Split(new[] { '"' }, 2) : strCommand.Split(' ');

                if (arrCommand.Length > 0)
                {
                    ProcessStartInfo psi = new ProcessStartInfo(arrCommand[0]);

                    if (arrCommand.Length > 1)
                        psi.Arguments = String.Join(" ", arrCommand.Skip(1));

                    // Output can only be redirected when shell execution is off.
                    psi.UseShellExecute = false;
                    psi.RedirectStandardOutput = true;

                    Process procCommand = new Process();
                    procCommand.StartInfo = psi;
                    procCommand.OutputDataReceived += procCommand_OutputDataReceived;
                    procCommand.Start();
                    // Must follow Start. Each output line then raises the event on a background
                    // thread, and Data is null once the stream closes.
                    procCommand.BeginOutputReadLine();
                }
            }
            else
                throw new ArgumentException("Execute must contain a valid application to execute.");
        }
        /// <summary>
        /// Fires when output data is received from executing the command-line utility.
        /// </summary>
        protected void procCommand_OutputDataReceived(object sender, DataReceivedEventArgs e)
        {
            OnDataReceived(e);
        }
        /// <summary>
        /// Notifies the parent that output data was received.
        /// </summary>
        protected void OnDataReceived(DataReceivedEventArgs e)
        {
            if (DataReceived != null)
                DataReceived(this, e);
        }
    }
}
