using System;
using System.Management;
using System.Net;
using System.Collections;


namespace CCMNetwork.NetworkManagement
{
    /// <summary>
    /// Contains properties and methods to manipulate network information.
    /// </summary>
    /// <example>How to declare an object for this class?
    /// <code>
    /// CCMNetwork.NetworkManagement.NetworkManagement NetworkManagementObject = new CCMNetwork.NetworkManagement.NetworkManagement();
    /// </code></example>
    
    public class NetworkManagement
    {
        /// <summary>
        /// Return the IP Addresses.
        /// <c>public System.Net.IPAddress[] IPAddresses()</c>
        /// </summary> 
        /// <returns>Array of System.Net.IPAddress containing valid IP Addresses.</returns> 

        public IPAddress[] IPAddresses() {
                // The result may be null when no adapter qualifies; otherwise its length equals
                // the adapter count, and slots for adapters whose address is skipped stay null at
                // the end of the array.
                IPAddress[] arrIPAddresses = null;
                int intCount;
                IPAddress objIPAddress = null;

                ArrayList arrPhysicalAddresses = GetPhysicalAddresses();
                if (arrPhysicalAddresses != null && arrPhysicalAddresses.Count > 0) {
                    arrIPAddresses = new IPAddress[arrPhysicalAddresses.Count];
                    intCount = 0;
                    foreach (string strPhysicalAddress in arrPhysicalAddresses) {
                        String strIPAddress = GetIPAddress(strPhysicalAddress);
                        objIPAddress = null;

                        // Addresses starting with "0." are skipped, as are unparsable ones; an
                        // adapter with no configured address yields an empty string, which also
                        // fails the parse.
                        if (strIPAddress != null && !strIPAddress.StartsWith("0.") &&
                            (IPAddress.TryParse(strIPAddress, out objIPAddress))) {
                            if (null != objIPAddress) {                                
                                // Accepted entries are packed from index zero, so any null slots
                                // always follow the valid ones.
                                arrIPAddresses[intCount++] = objIPAddress;
                            }
                        }
                    }
                }

                return arrIPAddresses;
        }

        /// <summary>
        /// Retrieves the list of Physical Addresses applicable to the machine.
        /// </summary>
        /// <returns>ArrayList containing the list of valid Physical Addresses.</returns>
        /// <example>How to use the GetPhysicalAddresses() method?
        /// <code>
        /// System.Collections.ArrayList PhysicalAddresses = NetworkManagement.GetPhysicalAddresses();
        /// </code></example>
        private ArrayList GetPhysicalAddresses()
        {
            // Any WMI failure is swallowed, so callers get whatever was collected before the
            // error, possibly an empty list, never null.
            ArrayList arrPhysicalAddresses = new ArrayList();
            ManagementObjectSearcher objNetworkAdapterSearch = null;
            ManagementObjectSearcher objNetworkAdapterConfigSearch = null;

            try
            {
                // Get the network adapters
                objNetworkAdapterSearch = new ManagementObjectSearcher("root\\cimv2", "SELECT * FROM Win32_NetworkAdapter");

                // Step through the list of network adapters
                foreach (ManagementObject objNetworkAdapter in objNetworkAdapterSearch.Get())
                {
                    string strDeviceID = Convert.ToString(objNetworkAdapter["DeviceID"]);
                    // The DeviceID is concatenated into the query text as is; a value containing a
                    // quote would break the query.
                    string strQuery = "associators of {Win32_NetworkAdapter.DeviceID='" + strDeviceID + "'}";

                    // Query for associated data of each network adapter. 
                    // This data contains information about the hardware used to connect to the Network.
                    objNetworkAdapterConfigSearch = new ManagementObjectSearcher("root\\cimv2", strQuery);

                    foreach (ManagementObject objNetworkAdapterConfig in objNetworkAdapterConfigSearch.Get())
                    {
                        // Associators of an adapter include several classes; only hardware
                        // resource classes mark an adapter backed by real hardware.
                        string strClassName = Convert.ToString(objNetworkAdapterConfig["__Class"]);

                        // Keep only network adapters that own hardware resources
                        if (strClassName != null && (string.Compare(strClassName, "Win32_IRQResource", true) == 0 ||
                            string.Compare(strClassName, "Win32_PortResource", true) == 0 ||
                            string.Compare(strClassName, "Win32_DeviceMemoryAddress", true) == 0))
                        {
                            // Retrieve the Physical Address and Store it as a String
                            string strPhysicalAddress = Convert.ToString(objNetworkAdapter["MacAddress"]);
                            arrPhysicalAddresses.Add(strPhysicalAddress);
                            // One matching resource is enough, so the inner loop stops to avoid
                            // adding the same MAC address more than once.
                            break;
                        }
                    }
                }
            }
            
            catch (Exception) { }
            finally {
                // Remove additional unused allocation, if any
                arrPhysicalAddresses.TrimToSize();

                // Only the searcher from the last adapter is disposed here; earlier ones are
                // replaced inside the loop.
                if (objNetworkAdapterConfigSearch != null) objNetworkAdapterConfigSearch.Dispose();
                if (objNetworkAdapterSearch != null) objNetworkAdapterSearch.Dispose();
            }
            
            return arrPhysicalAddresses;
        }

        /// <summary>
        /// Allows to retrieve Network IP Address of the machine.
        /// </summary>
        /// <param name="xiPhysicalAddress">Physical Address used to match the IP Address.</param>
        /// <returns>String of max 15 characters containing the Network IP Address.</returns>
        /// <example>How to use the GetIPAddress() method?
        /// <code>
        /// string strIPAddress = NetworkManagement.GetIPAddress("00-17-9A-70-4A-54");
        /// </code>
        /// </example>
        private string GetIPAddress(string xiPhysicalAddress) {
            // Returns an empty string when nothing matches or the query fails.
            string strIPAddress = string.Empty;
            ManagementObjectSearcher objExtraSearch = null;
            // Get their current settings and values
            string strQuery = "SELECT * From Win32_NetworkAdapterConfiguration WHERE MacAddress = '" + xiPhysicalAddress + "'";

            try {
                objExtraSearch = new ManagementObjectSearcher(strQuery);
                // When several configurations share the MAC address, the last one with addresses
                // wins.
                foreach (ManagementObject objExtra in objExtraSearch.Get()) {
                    string[] strExtra = objExtra["IPAddress"] as string[];
                    if (strExtra != null && strExtra.Length > 0) {
                        // Only the first entry is taken; the IPAddress array may also hold further
                        // addresses, including IPv6 ones.
                        strIPAddress = strExtra[0];
                    }
                }
            }
            catch (Exception) { }
            finally {
                if (objExtraSearch != null) objExtraSearch.Dispose();
            }
            return strIPAddress;
        }
    }
}
