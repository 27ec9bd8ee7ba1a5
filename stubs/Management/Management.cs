// Stand-in for System.Management (WMI), which throws NotImplementedException under Mono. Only the
// Win32_OperatingSystem query of Program.Main: the values come from this machine through
// System.Environment and CultureInfo.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace System.Management
{
    /// <summary>A WMI class; only Win32_OperatingSystem has instances here.</summary>
    public class ManagementClass : IDisposable
    {
        private readonly string m_Path;

        public ManagementClass(string path)
        {
            m_Path = path;
        }

        public ManagementObjectCollection GetInstances()
        {
            if (!string.Equals(m_Path, "Win32_OperatingSystem", StringComparison.OrdinalIgnoreCase))
            {
                throw new NotSupportedException("WMI class not available: " + m_Path);
            }
            OperatingSystem os = Environment.OSVersion;
            string drive = Environment.GetEnvironmentVariable("SystemDrive");
            if (string.IsNullOrEmpty(drive))
            {
                drive = Path.GetPathRoot(Environment.CurrentDirectory);
            }
            var properties = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase)
            {
                { "Caption", os.VersionString },
                { "Version", os.Version.ToString() },
                // WMI gives the language as a LCID (uint32).
                { "OSLanguage", (uint)CultureInfo.InstalledUICulture.LCID },
                { "SystemDrive", drive },
            };
            return new ManagementObjectCollection(new[] { new ManagementObject(properties) });
        }

        public void Dispose() { }
    }

    /// <summary>The instances returned by ManagementClass.GetInstances.</summary>
    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        private readonly ManagementObject[] m_Objects;

        internal ManagementObjectCollection(ManagementObject[] objects)
        {
            m_Objects = objects;
        }

        public IEnumerator GetEnumerator() { return m_Objects.GetEnumerator(); }

        public void Dispose() { }
    }

    /// <summary>One instance; its properties are read by name.</summary>
    public class ManagementObject : IDisposable
    {
        private readonly IDictionary<string, object> m_Properties;

        internal ManagementObject(IDictionary<string, object> properties)
        {
            m_Properties = properties;
        }

        public object this[string propertyName]
        {
            get
            {
                object value;
                if (!m_Properties.TryGetValue(propertyName, out value))
                {
                    throw new ArgumentException("Not found: " + propertyName);
                }
                return value;
            }
        }

        public void Dispose() { }
    }
}
