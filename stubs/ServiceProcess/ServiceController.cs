// Stand-in for System.ServiceProcess, which Mono does not implement: only the members ZalleVio uses. The services
// and drivers and their states live in one text file that the agent's stand-in writes; with no file, none is installed.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;

[assembly: InternalsVisibleTo("AgentStandIn")]

namespace System.ServiceProcess
{
    public enum ServiceControllerStatus
    {
        Stopped = 1,
        StartPending = 2,
        StopPending = 3,
        Running = 4,
        ContinuePending = 5,
        PausePending = 6,
        Paused = 7
    }

    public class ServiceController
    {
        /// <summary>
        /// One line per entry: name, kind ("service" or "driver") and state, separated by tabs; an optional fourth
        /// column is the state a service hangs in when started or stopped (StartPending, say).
        /// </summary>
        internal static readonly string FilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "ServiceControlManager.txt");

        public ServiceController(string name)
        {
            ServiceName = name;
        }

        public string ServiceName { get; }

        /// <summary>Read from the file on every call; a name not in the file is not installed.</summary>
        public ServiceControllerStatus Status
        {
            get
            {
                var entry = Read().FirstOrDefault(e => e[0].Equals(ServiceName, StringComparison.OrdinalIgnoreCase));
                if (entry == null) throw new InvalidOperationException("Service " + ServiceName + " was not found on computer '.'.");
                return (ServiceControllerStatus)Enum.Parse(typeof(ServiceControllerStatus), entry[2]);
            }
        }

        public static ServiceController[] GetServices() => List("service");

        public static ServiceController[] GetDevices() => List("driver");

        public void Start() => Change(ServiceControllerStatus.Stopped, ServiceControllerStatus.Running, "start");

        public void Stop() => Change(ServiceControllerStatus.Running, ServiceControllerStatus.Stopped, "stop");

        public void WaitForStatus(ServiceControllerStatus desiredStatus, TimeSpan timeout)
        {
            var until = DateTime.Now + timeout;
            while (Status != desiredStatus)
            {
                if (DateTime.Now >= until) throw new TimeoutException("Time out has expired and the operation has not been completed.");
                Thread.Sleep(250);
            }
        }

        private void Change(ServiceControllerStatus from, ServiceControllerStatus to, string verb)
        {
            if (Status != from) throw new InvalidOperationException("Cannot " + verb + " service " + ServiceName + " on computer '.'.");
            var entries = Read();
            var entry = entries.First(e => e[0].Equals(ServiceName, StringComparison.OrdinalIgnoreCase));
            entry[2] = entry.Length > 3 ? entry[3] : to.ToString();
            Write(entries);
        }

        private static ServiceController[] List(string kind) =>
            Read().Where(e => e[1] == kind).Select(e => new ServiceController(e[0])).ToArray();

        internal static List<string[]> Read()
        {
            if (!File.Exists(FilePath)) return new List<string[]>();
            using (var stream = new FileStream(FilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
            using (var reader = new StreamReader(stream))
                return reader.ReadToEnd().Split('\n').Select(l => l.Trim().Split('\t')).Where(e => e.Length >= 3).ToList();
        }

        /// <summary>Writes a new file and moves it over the old one, so a reader never sees half a file.</summary>
        internal static void Write(IEnumerable<string[]> entries)
        {
            var lines = entries.Select(e => string.Join("\t", e)).ToList();
            if (lines.Count == 0)
            {
                File.Delete(FilePath);
                return;
            }
            var temp = FilePath + "." + Guid.NewGuid().ToString("N");
            File.WriteAllLines(temp, lines);
            if (File.Exists(FilePath)) File.Replace(temp, FilePath, null);
            else File.Move(temp, FilePath);
        }
    }

    public class TimeoutException : SystemException
    {
        public TimeoutException(string message) : base(message)
        {
        }
    }
}
