using System;
using System.Runtime.Serialization;

namespace IxteLor
{
    /// <summary>
    /// This class encapsulates the information that can be used to identify a printer.
    /// </summary>
    [DataContract]
    public class PrinterIDInfo
    {
        /// <summary>
        /// Fields are serialized directly, so renaming them changes the data contract.
        /// </summary>
        [DataMember]
        private string m_IPAddress = String.Empty;

        [DataMember]
        private string m_DNSName = String.Empty;

        [DataMember]
        private string m_ServerName = String.Empty;

        [DataMember]
        private string m_PortName = String.Empty;

        [DataMember]
        private string m_DriverName = String.Empty;

        /// <summary>
        /// Parameterless constructor used only by the serializer; fields then start as empty
        /// strings unless data fills them.
        /// </summary>
        private PrinterIDInfo()
        {
        }

        /// <summary>
        /// Networked printer: server, port and driver are left empty.
        /// </summary>
        public PrinterIDInfo(string ipAddress, string dnsName)
            : this(ipAddress, dnsName, String.Empty, String.Empty, String.Empty)
        {
        }

        /// <summary>
        /// Local printer: IP and DNS are left empty, so IsNetworkedPrinterInfo returns false.
        /// </summary>
        public PrinterIDInfo(string serverName, string portName, string driverName)
            : this(String.Empty, String.Empty, serverName, portName, driverName)
        {
        }

        public PrinterIDInfo(string ipAddress, string dnsName, string serverName, string portName, string driverName)
        {
            // A null argument keeps the empty-string default, so the properties never return null
            // after construction and Length and Equals calls below are safe.
            if (ipAddress != null)
            {
                m_IPAddress = ipAddress;
            }

            if (dnsName != null)
            {
                m_DNSName = dnsName;
            }

            if (serverName != null)
            {
                m_ServerName = serverName;
            }

            if (portName != null)
            {
                m_PortName = portName;
            }

            if (driverName != null)
            {
                m_DriverName = driverName;
            }
        }

        public string IPAddress
        {
            get
            {
                return m_IPAddress;
            }
        }

        public string DNSName
        {
            get
            {
                return m_DNSName;
            }
            // The only setter; it does not guard against null, and a null here would make
            // IsNetworkedPrinterInfo and RefersToTheSamePrinter throw.
            set
            {
                m_DNSName = value;
            }
        }

        public string ServerName
        {
            get
            {
                return m_ServerName;
            }
        }

        public string PortName
        {
            get
            {
                return m_PortName;
            }
        }

        public string DriverName
        {
            get
            {
                return m_DriverName;
            }
        }

        /// <summary>
        /// True when either network field is filled; a printer with neither counts as local even if
        /// server fields are also empty.
        /// </summary>
        public bool IsNetworkedPrinterInfo()
        {
            return IPAddress.Length > 0 || DNSName.Length > 0;
        }

        /// <summary>
        /// Tests whether this printer id info refers to the same printer that the supplied
        /// other printer id info refers to.
        /// </summary>
        /// <param name="other">the other printer id info</param>
        /// <returns>whether this printer id info refers to the same printer that the supplied
        /// other printer id info refers to</returns>
        public bool RefersToTheSamePrinter(PrinterIDInfo other)
        {
            bool isSamePrinter = false;
            // if this printer id info refers to a networked printer, refer to the ip address or
            // the dns name of the printer only, since the server name, port name or driver name
            // can all be different on different computers
            if (IsNetworkedPrinterInfo())
            {
                // if the other printer id info refers to a networked printer, refer to the ip address
                // or the dns name of the printer only, since the server name, port name or driver
                // name can all be different on different computers
                if (other.IsNetworkedPrinterInfo())
                {
                    // if the ip address of both printers is available, determine whether they are
                    // the same printer based just on their ip address
                    if (!this.IPAddress.Equals(String.Empty) &&
                        !other.IPAddress.Equals(String.Empty))
                    {
                        // IP addresses are compared case-sensitively and exactly, and when both
                        // are present DNS names are never consulted, so equal DNS names with
                        // different IPs mean different printers.
                        if (this.IPAddress.Equals(other.IPAddress))
                        {
                            isSamePrinter = true;
                        }
                    }
                    // if the dns name of both printers is available, determine whether they are
                    // the same printer based just on that name
                    else if (!this.DNSName.Equals(String.Empty) &&
                             !other.DNSName.Equals(String.Empty))
                    {
                        // Reached only when at least one side lacks an IP; DNS comparison is exact
                        // and case-sensitive, unlike the local-printer comparison.
                        if (this.DNSName.Equals(other.DNSName))
                        {
                            isSamePrinter = true;
                        }
                    }
                    // otherwise, there is not enough information available to determine whether
                    // the printers are the same
                    else
                    {
                        // do nothing, isSamePrinter already set to false
                    }
                }
                // if the other printer id info refers to a non-networked printer, the two printers
                // cannot be the same
                else
                {
                    // isSamePrinter already initizlied to refer to false, so no further action
                    // is required when this test fails.
                }
            }
            // if this printer id info refers to a non-networked printer, refer to the server name,
            // port name and driver name as they are the only ones that make sense for localized
            // printers
            else
            {
                // if the other printer id info refers to a non-networked printer, refer to the 
                // server name, port name and driver name as they are the only ones that make sense 
                // for localized printers
                if (!other.IsNetworkedPrinterInfo())
                {
                    // Case-insensitive comparison of all three names; two local records with every
                    // field empty are considered the same printer.
                    if ((String.Compare(this.ServerName, other.ServerName, true) == 0) &&
                        (String.Compare(this.PortName, other.PortName, true) == 0) &&
                        (String.Compare(this.DriverName, other.DriverName, true) == 0))
                    {
                        isSamePrinter = true;
                    }
                }
                // otherwise, if the other printer id info refers to a networked printer, the two
                // printers cannot be the same
                else
                {
                    // isSamePrinter already initizlied to refer to false, so no further action
                    // is required when this test fails.
                }
            }

            return isSamePrinter;
        }

        public override string ToString()
        {
            return String.Format("IPAddress: {0}, DNSName: {1}, ServerName: {2}, PortName: {3}, DriverName: {4}",
                                 IPAddress, DNSName, ServerName, PortName, DriverName);
        }
    }
}
