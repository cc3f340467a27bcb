// Stand-in for WMI (System.Management), which Mono on Linux does not have: the instances of
// Win32_NetworkAdapterConfiguration, read from System.Net.NetworkInformation, with only the members
// GetOfMACAddr calls. Compiled into Server_f only off Windows.
using System.Collections.Generic;
using System.Net.NetworkInformation;

namespace System.Management
{
    public class ManagementClass
    {
        public ManagementClass(string path) { }

        /// <summary>One adapter configuration per non-loopback interface.</summary>
        public ManagementObjectCollection GetInstances()
        {
            ManagementObjectCollection instances = new ManagementObjectCollection();
            foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (nic.NetworkInterfaceType == NetworkInterfaceType.Loopback) continue;
                ManagementObject mo = new ManagementObject();
                mo.Properties["IPEnabled"] = nic.OperationalStatus == OperationalStatus.Up;
                mo.Properties["MacAddress"] = BitConverter.ToString(nic.GetPhysicalAddress().GetAddressBytes()).Replace('-', ':');
                instances.Add(mo);
            }
            return instances;
        }
    }

    public class ManagementObjectCollection : List<ManagementObject>
    {
    }

    public class ManagementObject : IDisposable
    {
        internal readonly Dictionary<string, object> Properties = new Dictionary<string, object>();

        public object this[string propertyName] { get { return Properties[propertyName]; } }
        public void Dispose() { }
    }
}
