// Stand-in for System.Management (WMI): only the members ZalleVio uses, answering its WQL queries
// from this machine (/proc, /sys/class/dmi/id, the root file system for drive "C:").
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ManagementObjectSearcher
    {
        private readonly string query;

        /// <summary>
        /// The scope argument is ignored, unlike System.Management, which queries the WMI namespace
        /// it names; every class here is read from this machine's files whatever the scope.
        /// </summary>
        public ManagementObjectSearcher(string scope, string queryString)
        {
            query = queryString;
        }

        /// <summary>Parses "SELECT a, b FROM Class [WHERE Prop = "value"]" and reads the class's instances.</summary>
        public ManagementObjectCollection Get()
        {
            Match m = Regex.Match(query, @"^\s*SELECT\s+(.+?)\s+FROM\s+(\w+)(?:\s+WHERE\s+(\w+)\s*=\s*[""']?([^""']*)[""']?)?\s*$", RegexOptions.IgnoreCase);
            if (!m.Success)
                throw new ArgumentException("Invalid query: " + query);
            string[] names = m.Groups[1].Value.Split(',').Select(s => s.Trim()).ToArray();
            var result = new List<ManagementObject>();
            foreach (var instance in Instances(m.Groups[2].Value))
            {
                if (m.Groups[3].Success && !string.Equals(Convert.ToString(instance[m.Groups[3].Value]), m.Groups[4].Value, StringComparison.OrdinalIgnoreCase))
                    continue;
                var props = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                foreach (string name in names)
                {
                    // Only the properties listed in Instances exist, so selecting any other
                    // throws, whereas the WMI class would return it; System.Management also
                    // reports bad queries and unknown classes with ManagementException rather than
                    // ArgumentException.
                    if (instance.ContainsKey(name))
                        props[name] = instance[name];
                    else
                        throw new ArgumentException("Invalid query: no property " + name + " in " + m.Groups[2].Value);
                }
                result.Add(new ManagementObject(props));
            }
            return new ManagementObjectCollection(result);
        }

        private static IEnumerable<Dictionary<string, object>> Instances(string className)
        {
            switch (className.ToLowerInvariant())
            {
                case "win32_processor":
                    // One instance per physical package, as WMI gives one per socket.
                    return CpuInfo().GroupBy(c => c.Item1).Select(g => Props("Name", g.First().Item2));
                case "win32_physicalmemory":
                    // /proc/meminfo knows only the total, so it is reported as a single module.
                    return new[] { Props("Capacity", ReadMemTotal()) };
                case "win32_computersystem":
                    return new[] { Props("Manufacturer", ReadDmi("sys_vendor"), "Model", ReadDmi("product_name")) };
                case "win32_operatingsystem":
                    return new[] { Props("LastBootUpTime", ManagementDateTimeConverter.ToDmtfDateTime(BootTime())) };
                case "win32_logicaldisk":
                    // Only this one disk is ever listed, where WMI lists every logical drive.
                    var root = new DriveInfo("/");
                    return new[] { Props("DeviceID", "C:", "Size", (ulong)root.TotalSize, "FreeSpace", (ulong)root.TotalFreeSpace) };
                default:
                    throw new ArgumentException("Invalid class " + className);
            }
        }

        private static Dictionary<string, object> Props(params object[] pairs)
        {
            var d = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i < pairs.Length; i += 2)
                d[(string)pairs[i]] = pairs[i + 1];
            return d;
        }

        // (physical id, model name) for each logical processor in /proc/cpuinfo.
        private static List<Tuple<string, string>> CpuInfo()
        {
            var cpus = new List<Tuple<string, string>>();
            string id = "0", name = null;
            foreach (string line in File.ReadAllLines("/proc/cpuinfo").Concat(new[] { "" }))
            {
                int colon = line.IndexOf(':');
                string key = colon < 0 ? line.Trim() : line.Substring(0, colon).Trim();
                string value = colon < 0 ? "" : line.Substring(colon + 1).Trim();
                if (key == "physical id") id = value;
                else if (key == "model name") name = value;
                else if (key == "" && name != null)
                {
                    cpus.Add(Tuple.Create(id, name));
                    id = "0";
                    name = null;
                }
            }
            return cpus;
        }

        private static object ReadMemTotal()
        {
            foreach (string line in File.ReadAllLines("/proc/meminfo"))
                if (line.StartsWith("MemTotal:"))
                    return ulong.Parse(line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)[1]) * 1024;
            return null;
        }

        // Null when the machine exposes no DMI data (as WMI gives null for an unset property).
        private static object ReadDmi(string name)
        {
            string path = "/sys/class/dmi/id/" + name;
            return File.Exists(path) ? File.ReadAllText(path).Trim() : null;
        }

        private static DateTime BootTime()
        {
            foreach (string line in File.ReadAllLines("/proc/stat"))
                if (line.StartsWith("btime "))
                    return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(long.Parse(line.Substring(6).Trim())).ToLocalTime();
            double up = double.Parse(File.ReadAllText("/proc/uptime").Split(' ')[0], CultureInfo.InvariantCulture);
            return DateTime.Now.AddSeconds(-up);
        }
    }

    /// <summary>
    /// Only enumeration is offered; the public class also has Count and is IDisposable.
    /// </summary>
    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> items;

        internal ManagementObjectCollection(List<ManagementObject> items)
        {
            this.items = items;
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }

    public class ManagementObject
    {
        private readonly Dictionary<string, object> properties;

        internal ManagementObject(Dictionary<string, object> properties)
        {
            this.properties = properties;
        }

        /// <summary>The property's value (null when unset); throws for a property not selected.</summary>
        public object GetPropertyValue(string propertyName)
        {
            object value;
            // The exception is ArgumentException here, where System.Management throws
            // ManagementException.
            if (!properties.TryGetValue(propertyName, out value))
                throw new ArgumentException("Not found: " + propertyName);
            return value;
        }
    }

    public static class ManagementDateTimeConverter
    {
        /// <summary>Reads a DMTF date "yyyyMMddHHmmss.ffffff+UUU" (UUU: minutes from UTC) as local time.</summary>
        public static DateTime ToDateTime(string dmtfDate)
        {
            DateTime t = DateTime.ParseExact(dmtfDate.Substring(0, 21), "yyyyMMddHHmmss.ffffff", CultureInfo.InvariantCulture);
            int offset = int.Parse(dmtfDate.Substring(21), CultureInfo.InvariantCulture);
            return DateTime.SpecifyKind(t.AddMinutes(-offset), DateTimeKind.Utc).ToLocalTime();
        }

        internal static string ToDmtfDateTime(DateTime local)
        {
            int offset = (int)TimeZoneInfo.Local.GetUtcOffset(local).TotalMinutes;
            return local.ToString("yyyyMMddHHmmss.ffffff", CultureInfo.InvariantCulture) + (offset < 0 ? "-" : "+") + Math.Abs(offset).ToString("000");
        }
    }
}
