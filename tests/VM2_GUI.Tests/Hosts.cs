namespace VM2_GUI.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Net.Sockets;

    /// <summary>
    /// Starts a program of stubs/ or python3 for a test and stops it afterwards.
    /// </summary>
    internal abstract class Host : IDisposable
    {
        public static readonly string Stubs = FindStubs();

        private readonly Process process;

        protected Host(string arguments, string folder)
        {
            var start = new ProcessStartInfo("python3", arguments) { UseShellExecute = false, RedirectStandardError = true, WorkingDirectory = folder };
            this.process = Process.Start(start);
            this.process.ErrorDataReceived += (s, e) =>
            {
                lock (this.Log)
                {
                    this.Log.Add(e.Data);
                }
            };
            this.process.BeginErrorReadLine();
        }

        /// <summary>What the program wrote to its standard error, a line an entry.</summary>
        public List<string> Log { get; } = new List<string>();

        public bool Said(string text)
        {
            lock (this.Log)
            {
                return this.Log.Exists(line => line != null && line.Contains(text));
            }
        }

        public virtual void Dispose()
        {
            this.process.Kill();
            this.process.WaitForExit();
        }

        private static string FindStubs()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(folder, "stubs")))
            {
                folder = Path.GetDirectoryName(folder.TrimEnd('/'));
            }

            return Path.Combine(folder, "stubs");
        }
    }

    /// <summary>
    /// The VM2 simulator on its own /dev/ttyUSB link, named in the WMI stand-in's captions.
    /// </summary>
    internal sealed class Simulator : Host
    {
        private static int next = 60;

        public Simulator(string folder, string port, string options)
            : base(Path.Combine(Stubs, "vm2sim.py") + " --port " + port + " --memory memory.bin --sd sd --firmware firmware.vm2fw " + options, folder)
        {
            this.Port = port;
            this.Memory = Path.Combine(folder, "memory.bin");
            this.Card = Path.Combine(folder, "sd");
            this.Firmware = Path.Combine(folder, "firmware.vm2fw");
            Environment.SetEnvironmentVariable("VM2_PNP_CAPTIONS", "USB-SERIAL CH340 (" + port + ")");
            Ui.WaitFor(() => File.Exists(port));
        }

        public string Port { get; }

        public string Memory { get; }

        public string Card { get; }

        public string Firmware { get; }

        /// <summary>Starts it with its memory, card and firmware in the folder "device".</summary>
        public static Simulator Start(string folder, string options = "")
        {
            return new Simulator(Directory.CreateDirectory(Path.Combine(folder, "device")).FullName, "/dev/ttyUSB" + next++, options);
        }

        public override void Dispose()
        {
            base.Dispose();
            File.Delete(this.Port);
            Environment.SetEnvironmentVariable("VM2_PNP_CAPTIONS", null);
        }
    }

    /// <summary>
    /// The update server, as the README serves it, on the port that the tests' App.config names.
    /// </summary>
    internal sealed class UpdateServer : Host
    {
        /// <summary>Serves the folder "server", with the version file given.</summary>
        public UpdateServer(string folder, string versions)
            : base("-m http.server --bind 127.0.0.1 18931", Directory.CreateDirectory(Path.Combine(folder, "server")).FullName)
        {
            this.Folder = Path.Combine(folder, "server");
            File.WriteAllText(Path.Combine(this.Folder, "version.txt"), versions);
            Ui.WaitFor(() =>
            {
                try
                {
                    new TcpClient("127.0.0.1", 18931).Close();
                    return true;
                }
                catch (SocketException)
                {
                    return false;
                }
            });
        }

        public string Folder { get; }
    }
}
