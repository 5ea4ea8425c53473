// Stand-in for System.Management: WMI is a Windows service that this machine lacks, and Mono's
// own copy throws from ManagementObjectSearcher.Get(). It holds only the members that LorlaFen's
// Program calls. Win32_ComputerSystem answers this machine's own manufacturer where Linux tells
// it, and no instance where it doesn't; any other class has no instances.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;

namespace System.Management
{
    public class ObjectQuery
    {
        public ObjectQuery(string queryString)
        {
            QueryString = queryString;
        }

        public string QueryString { get; private set; }
    }

    public class ManagementObject
    {
        private readonly Dictionary<string, object> properties = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        internal ManagementObject(string propertyName, object value)
        {
            properties[propertyName] = value;
        }

        public object this[string propertyName]
        {
            get { return properties[propertyName]; }
        }
    }

    public class ManagementObjectCollection : Collection<ManagementObject>
    {
    }

    public class ManagementObjectSearcher : IDisposable
    {
        private const string SystemVendor = "/sys/class/dmi/id/sys_vendor";
        private readonly ObjectQuery query;

        public ManagementObjectSearcher(ObjectQuery query)
        {
            this.query = query;
        }

        public ManagementObjectCollection Get()
        {
            ManagementObjectCollection instances = new ManagementObjectCollection();
            string[] words = query.QueryString.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            int from = Array.FindIndex(words, word => string.Compare(word, "FROM", true) == 0);
            string className = (from >= 0 && from + 1 < words.Length) ? words[from + 1] : string.Empty;

            if (string.Compare(className, "Win32_ComputerSystem", true) == 0 && File.Exists(SystemVendor))
                instances.Add(new ManagementObject("Manufacturer", File.ReadAllText(SystemVendor).Trim()));
            return instances;
        }

        public void Dispose()
        {
        }
    }
}
