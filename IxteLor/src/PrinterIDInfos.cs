using System;
using System.Net;

namespace IxteLor {
	// This class is for holding information to populate a DNSPrinter element.
	internal class DNSPrinter: System.IComparable {

		private PrinterProperties	m_PrinterProperties;
		private string	m_DNSAddress;

		// Constructors

		public DNSPrinter(string dnsAddress) {

			// PrinterProperties stays null with this constructor.
			m_DNSAddress	= dnsAddress;
		}

		public DNSPrinter(string dnsAddress, PrinterProperties printerProperties) {

			m_DNSAddress		= dnsAddress;
			m_PrinterProperties	= printerProperties;
		}

		#region System.IComparable Members

		/// <summary>
		/// Orders by DNS address only, using a culture-sensitive, case-sensitive string comparison;
		/// the printer properties play no part.
		/// </summary>
		public int CompareTo(object obj)	
		{
			DNSPrinter	dnsPrinter	= obj as DNSPrinter;

			if (dnsPrinter != null) {

				return (m_DNSAddress.CompareTo(dnsPrinter.m_DNSAddress));
			}

			throw new ArgumentException("Object is not a DNSPrinter");
		}

		#endregion

		// Properties

		public PrinterProperties PrinterProperties {
			get { return m_PrinterProperties; }
		}

		public string DNSAddress {
			get { return m_DNSAddress; }
		}
	}

	// This class is for holding information to populate an IPV4Printer element.
	internal class IPV4Printer {

		/// <summary>
		/// Unlike DNSPrinter and DirectPrinter, this class does not implement IComparable, so it
		/// cannot be ordered by a sort that relies on the default comparer.
		/// </summary>
		private PrinterProperties	m_PrinterProperties;
		private IPAddress			m_IPV4Address;

		// Constructors

		public IPV4Printer(IPAddress ipv4Address) {

			m_IPV4Address	= ipv4Address;
		}

		public IPV4Printer(IPAddress ipv4Address, PrinterProperties printerProperties) {

			m_IPV4Address		= ipv4Address;
			m_PrinterProperties	= printerProperties;
		}

		// Properties

		public PrinterProperties PrinterProperties {
			get { return m_PrinterProperties; }
		}

		public IPAddress IPV4Address {
			get { return m_IPV4Address; }
		}
	}

	// This class is for holding information to populate an IPV6Printer element.
	internal class IPV6Printer {

		private PrinterProperties	m_PrinterProperties;
		private IPAddress			m_IPV6Address;

		// Constructors

		public IPV6Printer(IPAddress ipv6Address) {

			m_IPV6Address	= ipv6Address;
		}

		public IPV6Printer(IPAddress ipv6Address, PrinterProperties printerProperties) {

			m_IPV6Address		= ipv6Address;
			m_PrinterProperties	= printerProperties;
		}

		// Properties

		public PrinterProperties PrinterProperties {
			get { return m_PrinterProperties; }
		}

		public IPAddress IPV6Address {
			get { return m_IPV6Address; }
		}
	}

	// This class is for holding information to populate a DirectPrinter element.
	internal class DirectPrinter: System.IComparable {

		private		PrinterProperties	m_PrinterProperties;

		private		string	m_ServerName;
		private		string	m_PortName;
		private		string	m_DriverName;

		// Constructors

		public DirectPrinter(string serverName, string portName, string driverName) {

			// Names are lowercased on entry so that ordering ignores case. None of the three may
			// be null, since calling ToLower on null throws.
			m_ServerName	= serverName.ToLower();
			m_PortName		= portName.ToLower();
			m_DriverName	= driverName.ToLower();

		}

		public DirectPrinter(string serverName, string portName, string driverName, PrinterProperties printerProperties) {

			m_ServerName	= serverName.ToLower();
			m_PortName		= portName.ToLower();
			m_DriverName	= driverName.ToLower();

			m_PrinterProperties	= printerProperties;
		}

		#region System.IComparable Members

		public int CompareTo(object obj)	
		{
			DirectPrinter	directPrinter	= obj as DirectPrinter;

			if (directPrinter != null) {

				// Orders by server, then port, then driver, all lowercased. For example, (srv,
				// lpt1, a) sorts before (srv, lpt2, a), whatever the driver names are.
				int serverNameCompare	= m_ServerName.CompareTo(directPrinter.m_ServerName);

				if (serverNameCompare == 0)  {

					int portNameCompare		= m_PortName.CompareTo(directPrinter.m_PortName);

					if (portNameCompare == 0) {

						int driverNameCompare	= m_DriverName.CompareTo(directPrinter.m_DriverName);

						return(driverNameCompare);

					} else {

						return(portNameCompare);
					}
				} else {

					return(serverNameCompare);
				}

			}

			throw new ArgumentException("Object is not a DirectPrinter");
		}

		#endregion

		// Properties

		public PrinterProperties PrinterProperties {
			get { return m_PrinterProperties; }
		}

		public string ServerName {
			get { return m_ServerName; }
		}

		public string PortName {
			get { return m_PortName; }
		}

		public string DriverName {
			get { return m_DriverName; }
		}
	}
}
