// Stand-in for Windows' WMI (System.Management), which Mono does not implement: it answers the one
// query the program asks, "SELECT * from Win32_Printer", with the machine's installed printers.
using System;
using System.Collections.Generic;
using System.Drawing.Printing;

namespace System.Management
{
    public class ManagementObject
    {
        private readonly Dictionary<string, object> _properties;

        internal ManagementObject(Dictionary<string, object> properties)
        {
            _properties = properties;
        }

        public object GetPropertyValue(string propertyName)
        {
            return _properties[propertyName];
        }
    }

    public class ManagementObjectSearcher
    {
        private readonly string _queryString;

        public ManagementObjectSearcher(string queryString)
        {
            _queryString = queryString;
        }

        public List<ManagementObject> Get()
        {
            // Any query but the printer query throws in this stub, unlike WMI, which runs any
            // valid WQL query.
            if (!string.Equals(_queryString, "SELECT * from Win32_Printer", StringComparison.OrdinalIgnoreCase))
            {
                throw new NotSupportedException("The WMI stand-in answers only Win32_Printer: " + _queryString);
            }

            var printers = new List<ManagementObject>();
            foreach (string name in PrinterSettings.InstalledPrinters)
            {
                printers.Add(new ManagementObject(new Dictionary<string, object> { { "Name", name } }));
            }
            return printers;
        }
    }
}
