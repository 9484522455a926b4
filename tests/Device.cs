using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;

namespace IxroTia.Tests
{
    /// <summary>
    /// The controller stand-in (stubs/Controller) started on a free loopback port for one test.
    /// </summary>
    sealed class Device : IDisposable
    {
        public readonly int Port;
        readonly Process process;
        readonly List<string> output = new List<string>();

        public Device(int terminal, int monitorPort = 20001)
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string exe = Path.GetFullPath(Path.Combine(Application.StartupPath, "../../stubs/Controller/bin/Controller.exe"));
            ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + exe + "\" " + Port + " " + terminal + " " + monitorPort);
            psi.UseShellExecute = false;
            psi.RedirectStandardInput = true;
            psi.RedirectStandardOutput = true;
            process = Process.Start(psi);
            process.OutputDataReceived += (s, e) => { if (e.Data != null) lock (output) output.Add(e.Data); };
            process.BeginOutputReadLine();
            Wait("listening");
        }

        /// <summary>
        /// Types a console command (such as "swipe 12AB34 1") and waits for its answer line.
        /// </summary>
        public string Command(string line, string answer)
        {
            process.StandardInput.WriteLine(line);
            return Wait(answer);
        }

        /// <summary>
        /// What the stand-in holds, as its "state" command prints it.
        /// </summary>
        public string State()
        {
            int from;
            lock (output) from = output.Count;
            process.StandardInput.WriteLine("state");
            string last = Wait("time points");
            lock (output) return string.Join("\n", output.GetRange(from, output.Count - from)) + "\n" + last;
        }

        string Wait(string text)
        {
            for (int i = 0; i < 200; i++)
            {
                lock (output)
                    foreach (string l in output)
                        if (l.Contains(text)) { output.Remove(l); return l; }
                Thread.Sleep(50);
            }
            throw new TimeoutException("stand-in did not print " + text);
        }

        public void Dispose()
        {
            if (!process.HasExited) process.Kill();
            process.Dispose();
        }
    }
}
