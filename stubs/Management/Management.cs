// Stand-in for the part of System.Management (WMI) that src/Class/ZipClass.cs calls; Mono's own
// System.Management throws NotImplementedException for ManagementClass.GetInstances(). Built as
// IxlaZo.Management.dll, so it does not clash with Mono's assembly. It answers the three classes the
// code asks for from this (Linux) machine:
//   Win32_Processor.ProcessorId   CPUID leaf 1 as Windows shows it (EDX then EAX, hex), rebuilt from
//                                 the flags, family, model and stepping in /proc/cpuinfo
//   Win32_DiskDrive.Model         /sys/block/*/device/model (the disk's name where it has none)
//   Win32_NetworkAdapterConfiguration.IPEnabled, .MacAddress   System.Net.NetworkInformation
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;

namespace System.Management
{
    public class ManagementClass
    {
        private readonly string path;

        public ManagementClass(string path)
        {
            this.path = path;
        }

        public ManagementObjectCollection GetInstances()
        {
            switch (path)
            {
                case "Win32_Processor": return new ManagementObjectCollection(Processors());
                case "Win32_DiskDrive": return new ManagementObjectCollection(DiskDrives());
                case "Win32_NetworkAdapterConfiguration": return new ManagementObjectCollection(Adapters());
            }
            throw new NotSupportedException("WMI class " + path + " is not stood in for");
        }

        // CPUID leaf 1 EDX bits in the names /proc/cpuinfo gives them (null: reserved bits).
        private static readonly string[] EdxFlags =
        {
            "fpu", "vme", "de", "pse", "tsc", "msr", "pae", "mce", "cx8", "apic", null, "sep", "mtrr", "pge",
            "mca", "cmov", "pat", "pse36", "pn", "clflush", null, "dts", "acpi", "mmx", "fxsr", "sse", "sse2",
            "ss", "ht", "tm", "ia64", "pbe"
        };

        private static IEnumerable<ManagementObject> Processors()
        {
            var seen = new HashSet<string>();
            foreach (string block in File.ReadAllText("/proc/cpuinfo").Split(new[] { "\n\n" }, StringSplitOptions.RemoveEmptyEntries))
            {
                var f = new Dictionary<string, string>();
                foreach (string line in block.Split('\n'))
                {
                    int i = line.IndexOf(':');
                    if (i > 0)
                        f[line.Substring(0, i).Trim()] = line.Substring(i + 1).Trim();
                }
                string socket;
                if (!f.TryGetValue("physical id", out socket))
                    socket = "0";
                if (!seen.Add(socket))
                    continue;
                int family = Number(f, "cpu family"), model = Number(f, "model"), stepping = Number(f, "stepping");
                int baseFamily = Math.Min(family, 15);
                uint eax = (uint)(stepping | (model & 15) << 4 | baseFamily << 8 | (family - baseFamily) << 20);
                if (baseFamily == 6 || baseFamily == 15)
                    eax |= (uint)(model >> 4) << 16;
                string flags;
                f.TryGetValue("flags", out flags);
                var have = new HashSet<string>((flags ?? "").Split(' '));
                uint edx = 0;
                for (int bit = 0; bit < 32; bit++)
                    if (EdxFlags[bit] != null && have.Contains(EdxFlags[bit]))
                        edx |= 1u << bit;
                yield return new ManagementObject("ProcessorId", edx.ToString("X8") + eax.ToString("X8"));
            }
        }

        private static int Number(Dictionary<string, string> f, string name)
        {
            string s;
            int n;
            return f.TryGetValue(name, out s) && int.TryParse(s, out n) ? n : 0;
        }

        // Disks with a device behind them (not loop, zram or device-mapper ones).
        private static IEnumerable<ManagementObject> DiskDrives()
        {
            foreach (string disk in Directory.GetDirectories("/sys/block").OrderBy(d => d))
            {
                if (!Directory.Exists(disk + "/device"))
                    continue;
                string model = File.Exists(disk + "/device/model") ? File.ReadAllText(disk + "/device/model").Trim() : "";
                yield return new ManagementObject("Model", model != "" ? model : Path.GetFileName(disk));
            }
        }

        // One per network adapter with a hardware address (Windows lists no loopback adapter); IPEnabled
        // when it has an address.
        private static IEnumerable<ManagementObject> Adapters()
        {
            foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (ni.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                    continue;
                byte[] mac = ni.GetPhysicalAddress().GetAddressBytes();
                if (mac.Length == 0)
                    continue;
                yield return new ManagementObject(
                    "IPEnabled", ni.GetIPProperties().UnicastAddresses.Count > 0,
                    "MacAddress", string.Join(":", mac.Select(b => b.ToString("X2"))));
            }
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> items;

        internal ManagementObjectCollection(IEnumerable<ManagementObject> items)
        {
            this.items = items.ToList();
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }

    public class ManagementObject : IDisposable
    {
        private readonly PropertyDataCollection properties = new PropertyDataCollection();

        // Name, value, name, value…
        internal ManagementObject(params object[] nameValues)
        {
            for (int i = 0; i < nameValues.Length; i += 2)
                properties.Add((string)nameValues[i], nameValues[i + 1]);
        }

        public object this[string propertyName]
        {
            get { return properties[propertyName].Value; }
        }

        public PropertyDataCollection Properties
        {
            get { return properties; }
        }

        // Holds nothing native, unlike the WMI object.
        public void Dispose()
        {
        }
    }

    public class PropertyDataCollection
    {
        private readonly Dictionary<string, PropertyData> items = new Dictionary<string, PropertyData>(StringComparer.OrdinalIgnoreCase);

        internal void Add(string name, object value)
        {
            items[name] = new PropertyData(value);
        }

        public PropertyData this[string propertyName]
        {
            get { return items[propertyName]; }
        }
    }

    public class PropertyData
    {
        internal PropertyData(object value)
        {
            Value = value;
        }

        public object Value { get; private set; }
    }
}
