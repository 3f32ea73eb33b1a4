// Stand-in for System.Management (WMI), a Windows service that Mono's assembly does not implement.
// Only the members DraveLio's Installer1 calls. It serves two WMI classes from the machine's DMI
// data as Linux exposes it, below the folder named by WMI_DMI_ROOT (default "/"):
//   Win32_ComputerSystem.Manufacturer       <- sys/class/dmi/id/sys_vendor
//   MSSmBios_RawSMBiosTables.SMBiosData     <- sys/firmware/dmi/tables/DMI (the raw structure table)
// Any other class, or a file that cannot be read, gives a ManagementException.
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace System.Management
{
    public class ManagementException : SystemException
    {
        public ManagementException(string message) : base(message) { }
    }

    public class ManagementObject
    {
        readonly Dictionary<string, object> properties = new Dictionary<string, object>();

        internal ManagementObject(string name, object value) { properties[name] = value; }

        public object this[string propertyName]
        {
            get
            {
                if (!properties.TryGetValue(propertyName, out var value))
                    throw new ManagementException("Not found: " + propertyName);
                return value;
            }
        }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        readonly ManagementObject[] objects;

        internal ManagementObjectCollection(string className)
        {
            string root = Environment.GetEnvironmentVariable("WMI_DMI_ROOT");
            if (string.IsNullOrEmpty(root)) root = "/";
            try
            {
                switch (className.ToLowerInvariant())
                {
                    case "win32_computersystem":
                        string vendor = File.ReadAllText(Path.Combine(root, "sys/class/dmi/id/sys_vendor")).Trim();
                        objects = new[] { new ManagementObject("Manufacturer", vendor) };
                        break;
                    case "mssmbios_rawsmbiostables":
                        byte[] table = File.ReadAllBytes(Path.Combine(root, "sys/firmware/dmi/tables/DMI"));
                        objects = new[] { new ManagementObject("SMBiosData", table) };
                        break;
                    default:
                        throw new ManagementException("Invalid class: " + className);
                }
            }
            catch (IOException e) { throw new ManagementException(e.Message); }
            catch (UnauthorizedAccessException e) { throw new ManagementException(e.Message); }
        }

        public IEnumerator GetEnumerator() => objects.GetEnumerator();

        public void Dispose() { }
    }

    public class ManagementClass
    {
        readonly string path;

        public ManagementClass(string path) { this.path = path; }

        public ManagementObjectCollection GetInstances() => new ManagementObjectCollection(path);
    }

    public class ManagementObjectSearcher : IDisposable
    {
        readonly string query;

        // Only "SELECT * FROM <class>" is understood; the scope names the namespace, which the
        // DMI data does not split.
        public ManagementObjectSearcher(string scope, string query) { this.query = query; }

        public ManagementObjectCollection Get()
        {
            int from = query.IndexOf(" FROM ", StringComparison.OrdinalIgnoreCase);
            if (from < 0) throw new ManagementException("Invalid query: " + query);
            return new ManagementObjectCollection(query.Substring(from + 6).Trim());
        }

        public void Dispose() { }
    }
}
