using System;
using System.Xml;
using System.Xml.XPath;
using System.Globalization;
using System.Net;


namespace IxteLor {
/// <summary>
/// This is the class which encapsulates the Printer or PrintShare properties and capabilities.
/// This class is used by the DirectPrinter, DNSPrinter, IPV4Printer and IPV6Printer classes.
///	This class holds information used to render a printer element or printshare element.  A null
///	value signifies that there was no appropriate attribute value.
/// </summary>
/// 
	internal class PrinterProperties : RulesEngineConstants {
		private PrintPolicy				m_AssociatedPolicy;
		private bool					m_RecommendationEnabled;
		private bool					m_BWPriceAssigned;
		private double					m_BWPrice;
		private bool					m_ColorPriceAssigned;
		private double					m_ColorPrice;
		private Guid					m_UniqueID = Guid.Empty;
		private string					m_Model = String.Empty;
		private string					m_PrintServer = String.Empty;
		private PrinterStatus			m_StatusIcon;
		private string					m_StatusMessage;
		private RecommendedPrinterInfoLocation		m_Location;

		private string					m_ServerName = string.Empty;
		private string					m_PortName = string.Empty;
		private string					m_DriverName = string.Empty;
		private string					m_IPV4Address = string.Empty;
		private string					m_IPV6Address = string.Empty;
		private string					m_DNSAddress = string.Empty;

		private ushort					m_DbaPSCmd;
		private ushort					m_DbaPCLCmd;

        // The following are set from the printer
		private bool					m_DuplexCapableKnown;
		private bool					m_DuplexCapable;
		private bool					m_ColorCapableKnown;
		private bool					m_ColorCapable;
		private uint					m_BWPagesPerMinute;
		private uint					m_ColorPagesPerMinute;

		// Constructors

		public PrinterProperties(XPathNodeIterator iter, PrintPolicyManager policyManager) {

			// Expects iter positioned on a printer element. A missing policy id leaves the policy
			// null, and the attribute is then left out when writing.
			string associatedPolicyId = iter.Current.GetAttribute(printerAssociatedPolicyIdAttribute, String.Empty);

			if (!String.IsNullOrEmpty(associatedPolicyId)) {

				m_AssociatedPolicy					= policyManager.GetPrintPolicy(associatedPolicyId);			
			}

			string recommendedEnabled	= iter.Current.GetAttribute(printerRecommendedEnabledAttribute, String.Empty);

			// Convert.ToBoolean accepts True or False in any case. A missing attribute reads as an
			// empty string and throws FormatException out of the constructor.
			m_RecommendationEnabled     = Convert.ToBoolean(recommendedEnabled);

								// this attribute will only appear if it's true:
			string recommendAlways		= iter.Current.GetAttribute(printerRecommendAlwaysAttribute, String.Empty);

			// Absent or empty means false. It is written back only when recommendations are also
			// enabled, so RecommendAlways without RecommendationEnabled is lost on a write and
			// read.
			RecommendAlways     = !String.IsNullOrEmpty(recommendAlways) && Convert.ToBoolean(recommendAlways);

			string bwPrice			= iter.Current.GetAttribute(printerBWPriceAttribute, String.Empty);
			string colorPrice		= iter.Current.GetAttribute(printerColorPriceAttribute, String.Empty);

			// Prices are parsed with the en-US number format, so a '.' decimal point is read the
			// same way whatever the server culture is.
			CultureInfo enUS	= new CultureInfo("en-US");

			// An empty price leaves BWPriceAssigned false and the price at 0; it is written back
			// as an empty attribute. A non-numeric price throws out of the constructor.
			if (!String.IsNullOrEmpty(bwPrice)) {

				m_BWPrice			= Convert.ToDouble(bwPrice, enUS.NumberFormat);
				m_BWPriceAssigned	= true;
			}

			string uniqueIDStr = iter.Current.GetAttribute(printerUniqueIDAttribute, String.Empty);
			// An unparsable id is logged and UniqueID keeps its default, so construction carries
			// on.
			if (!String.IsNullOrEmpty(uniqueIDStr)) {
				try {
					m_UniqueID = new Guid(uniqueIDStr);
				} catch(Exception ex) {
					EventLogger.getInstance().WriteEntry("Invalid string stored for printer unique id: " + uniqueIDStr + "." + ex, EventLogger.LogLevelEnum.WARNING, EventLogger.XPAEventLogEventId.CAUGHT_SOFT_EXCEPTION);
				}
			}

			if (!String.IsNullOrEmpty(colorPrice)) {

				m_ColorPrice			= Convert.ToDouble(colorPrice, enUS.NumberFormat);
				m_ColorPriceAssigned	= true;
			}

			// Serial number and asset tag stay null when the attribute is empty, and they are
			// written only when non-empty.
			if (!String.IsNullOrEmpty(iter.Current.GetAttribute(printerSerialNumberAttribute, String.Empty))) {
				SerialNumber = iter.Current.GetAttribute(printerSerialNumberAttribute, String.Empty);
			}

			if (!String.IsNullOrEmpty(iter.Current.GetAttribute(printerAssetTagAttribute, String.Empty))) {
				AssetTag = iter.Current.GetAttribute(printerAssetTagAttribute, String.Empty);
			}

			m_Model				= iter.Current.GetAttribute(printerModelAttribute, String.Empty);
			m_PrintServer		= iter.Current.GetAttribute(printerPrintServerAttribute, String.Empty);

			// Each initializer builds its own navigator from iter.Current, so their order does not
			// matter. InitializeLocation always assigns a location, even when the element is
			// absent.
			InitializeIsProductionPrinter(iter);
			InitializeStatusInfo(iter);
			InitializeCapabilities(iter);
			InitializePrinterIDInfo(iter);
			InitializeLocation(iter);
		}

		// Methods

		public void AddToXmlWriterWithoutDirectPrinterProperties(ref XmlWriter writer) {

			AddToXmlWriter(ref writer, false);
		}

		public void AddToXmlWriterWithDirectPrinterProperties(ref XmlWriter writer) {

			AddToXmlWriter(ref writer, true);
		}

		/// <summary>
		/// Direct-connection details are included only when the server, port and driver names are
		/// all non-empty.
		/// </summary>
		public void AddToXmlWriter(ref XmlWriter writer) {

			bool	includeDirectPrinterProperties	= false;

			if (IsDirectPrinter()) {

				includeDirectPrinterProperties		= true;
			}

			AddToXmlWriter(ref writer, includeDirectPrinterProperties);
		}

		private void AddToXmlWriter(ref XmlWriter writer, bool includeDirectPrinterProperties) {

			// Every attribute of the printer element must be written before its first child
			// element starts, since XmlWriter cannot add attributes after content.
			writer.WriteStartElement(printerTag);

			// Here we nullcheck since we will always output the printer's policy (within the printer element)
			if (null != m_AssociatedPolicy) {
				writer.WriteAttributeString(printerAssociatedPolicyIdAttribute, m_AssociatedPolicy.Id);
			}

			writer.WriteAttributeString(printerRecommendedEnabledAttribute,	m_RecommendationEnabled.ToString());

			if (m_RecommendationEnabled && RecommendAlways) {
				writer.WriteAttributeString(printerRecommendAlwaysAttribute,    RecommendAlways.ToString());
			}

			string bwPrice			= string.Empty;
			if (m_BWPriceAssigned) {
				// Don't need to format here, just output unformatted price.
				bwPrice	= m_BWPrice.ToString(CultureInfo.InvariantCulture);

			}
			
			writer.WriteAttributeString(printerBWPriceAttribute, bwPrice);

			string colorPrice		= string.Empty;
			if (m_ColorPriceAssigned) {
				// Don't need to format here, just output unformatted price.
				colorPrice	= m_ColorPrice.ToString(CultureInfo.InvariantCulture);

			}
			
			writer.WriteAttributeString(printerColorPriceAttribute, colorPrice);
			
			writer.WriteAttributeString(printerPrintServerAttribute, m_PrintServer);
			writer.WriteAttributeString(printerModelAttribute, m_Model);
			writer.WriteAttributeString(printerUniqueIDAttribute, m_UniqueID.ToString());

			if (!String.IsNullOrEmpty(SerialNumber)) {
				writer.WriteAttributeString(printerSerialNumberAttribute, SerialNumber);
			}

			if (!String.IsNullOrEmpty(AssetTag)) {
				writer.WriteAttributeString(printerAssetTagAttribute, AssetTag);
			}

			writer.WriteStartElement(printerStatusTag);

			writer.WriteElementString(printerStatusIconTag,		m_StatusIcon.ToString());
			writer.WriteElementString(printerStatusMessageTag,	m_StatusMessage);

			writer.WriteEndElement();

			writer.WriteStartElement(printerAddressesTag);

			writer.WriteElementString(printerAddressesDNSTag,	DNSAddress);
			writer.WriteElementString(printerAddressesIPV4Tag,	IPV4Address);
			writer.WriteElementString(printerAddressesIPV6Tag,	IPV6Address);

			writer.WriteEndElement();

			if (includeDirectPrinterProperties) {
				writer.WriteStartElement(printerDirectPrinterIdInfoTag);

				writer.WriteElementString(printerServerNameTag,	m_ServerName.ToLower());
				writer.WriteElementString(printerPortNameTag,	m_PortName.ToLower());
				writer.WriteElementString(printerDriverNameTag, m_DriverName.ToLower());

				writer.WriteEndElement();
			}

			if (IsProductionPrinter()) {
				writer.WriteElementString(printerTypeTag, PrinterType.Production.ToString());
			}

			writer.WriteStartElement(printerCapabilitiesTag);

			// Colour and duplex are written only when the source gave them, so an unknown
			// capability stays unknown after a round trip.
			if (m_ColorCapableKnown) {
				writer.WriteAttributeString(printerCapabilitiesDoesColorAttribute, 	m_ColorCapable.ToString());
			}

			if (m_DuplexCapableKnown) {
				writer.WriteAttributeString(printerCapabilitiesDoesDuplexAttribute, 	m_DuplexCapable.ToString());
			}

			writer.WriteAttributeString(printerCapabilitiesBW_PPMAttribute, m_BWPagesPerMinute.ToString());
			writer.WriteAttributeString(printerCapabilitiesColor_PPMAttribute, m_ColorPagesPerMinute.ToString());

			// Zero means not set, so a command value of 0 is never written.
			if (m_DbaPSCmd > 0) {
			  writer.WriteAttributeString(printerCapabilitiesDBA_PS_CmdAttribute, m_DbaPSCmd.ToString());
			}

			if (m_DbaPCLCmd > 0) {
			  writer.WriteAttributeString(printerCapabilitiesDBA_PCL_CmdAttribute, m_DbaPCLCmd.ToString());
			}
			writer.WriteEndElement();

			writer.WriteStartElement(printerLocationTag);

			// After construction m_Location is never null. A disconnected location writes only
			// LocationValue; otherwise all six office fields are written.
			if (m_Location != null)
			{
				if (m_Location.IsDisconnectedLocation) {

					writer.WriteElementString(printerLocationLocationValueTag,	m_Location.LocationValue);
				}
				else {

					writer.WriteElementString(printerLocationCountryTag,		m_Location.Country);
					writer.WriteElementString(printerLocationStateTag,			m_Location.State);
					writer.WriteElementString(printerLocationCityTag,			m_Location.City);
					writer.WriteElementString(printerLocationBuildingTag,		m_Location.Building);
					writer.WriteElementString(printerLocationFloorTag,			m_Location.Floor);
					writer.WriteElementString(printerLocationWork_AreaTag,		m_Location.Work_Area);
				}
			}

			writer.WriteEndElement();

			writer.WriteEndElement();
		}

		// Initialization Helper Functions

		// Initialize the Printer StatusInfo.
		private void InitializeStatusInfo(XPathNodeIterator iter) {

			if (iter != null) {

				XPathNavigator navigator = iter.Current.CreateNavigator();

				// The message is read only as a later sibling of the icon. A status without an
				// icon, or with the message placed before it, leaves the message null.
				if (navigator.MoveToChild(printerStatusTag, String.Empty)) {

					if (navigator.MoveToChild(printerStatusIconTag, String.Empty)) {

						string	icon = navigator.Value;

						// The icon text is matched against the enum names ignoring case; an
						// unrecognised value leaves the icon at its default.
						if (String.Compare(PrinterStatus.Ok.ToString(),			icon, true) == 0) {
							m_StatusIcon = PrinterStatus.Ok;
						}
						else if (String.Compare(PrinterStatus.Error.ToString(),			icon, true) == 0) {
							m_StatusIcon = PrinterStatus.Error;
						}
						else if (String.Compare(PrinterStatus.NonCompliant.ToString(),	icon, true) == 0) {
							m_StatusIcon = PrinterStatus.NonCompliant;
						}
						else if (String.Compare(PrinterStatus.Unknown.ToString(),		icon, true) == 0) {
							m_StatusIcon = PrinterStatus.Unknown;
						}
						else if (String.Compare(PrinterStatus.Warning.ToString(),		icon, true) == 0) {
							m_StatusIcon = PrinterStatus.Warning;
						}

						if (navigator.MoveToNext(printerStatusMessageTag, String.Empty)) {

							m_StatusMessage	= navigator.Value;
						}
					}
				}
			}
		}

		// Initialize the Printer Capabilities.
		private void InitializeCapabilities(XPathNodeIterator iter) {
			// Fields are parsed in order: duplex, colour, BW rate, colour rate, PS command, PCL
			// command. A bad boolean, a non-numeric or negative rate, or a command above 65535
			// throws. The exception is logged; fields parsed earlier keep their values, and the
			// rest keep their defaults.
			try {
			if (iter != null) {

				XPathNavigator navigator = iter.Current.CreateNavigator();

				if (navigator.MoveToChild(printerCapabilitiesTag, String.Empty)) {

					string doesDuplex = navigator.GetAttribute(printerCapabilitiesDoesDuplexAttribute, String.Empty);

					if (!String.IsNullOrEmpty(doesDuplex)) {

						m_DuplexCapable				=	Convert.ToBoolean(doesDuplex);
						m_DuplexCapableKnown		=	true;
					}

					string doesColor = navigator.GetAttribute(printerCapabilitiesDoesColorAttribute, String.Empty);

					if (!String.IsNullOrEmpty(doesColor)) {

						m_ColorCapable				=	Convert.ToBoolean(doesColor);
						m_ColorCapableKnown			=	true;
					}

					string bwPagesPerMinute = navigator.GetAttribute(printerCapabilitiesBW_PPMAttribute, String.Empty);

					if (!String.IsNullOrEmpty(bwPagesPerMinute)) {

						m_BWPagesPerMinute			=	Convert.ToUInt32(bwPagesPerMinute);
					}

					string colorPagesPerMinute = navigator.GetAttribute(printerCapabilitiesColor_PPMAttribute, String.Empty);

					if (!String.IsNullOrEmpty(colorPagesPerMinute)) {

						m_ColorPagesPerMinute		=	Convert.ToUInt32(colorPagesPerMinute);
					}

					string psCmd = navigator.GetAttribute(printerCapabilitiesDBA_PS_CmdAttribute, String.Empty);
					if (!String.IsNullOrEmpty(psCmd)) {

						m_DbaPSCmd			=	Convert.ToUInt16(psCmd);
					}

					string pclCmd = navigator.GetAttribute(printerCapabilitiesDBA_PCL_CmdAttribute, String.Empty);

					if (!String.IsNullOrEmpty(pclCmd)) {

						m_DbaPCLCmd		=	Convert.ToUInt16(pclCmd);
					}
				}
			}
			}catch(Exception e)
			{
				EventLogger.getInstance().WriteEntry($"PrinterProperties.InitializeCapabilities exception: {e}", EventLogger.LogLevelEnum.WARNING,
					EventLogger.XPAEventLogEventId.NAV_MAPPED_EXCEPTION_WININET);
			}

		}

		// Initialize the PrinterIDInfo.
		private void InitializePrinterIDInfo(XPathNodeIterator iter) {

			if (iter != null) {

				XPathNavigator navigator = iter.Current.CreateNavigator();

				// Direct-connection info takes precedence. When that element exists, the addresses
				// element is not read and all addresses stay empty.
				if (navigator.MoveToChild(printerDirectPrinterIdInfoTag, String.Empty)) {

					// DirectPrinter values

					if (navigator.MoveToChild(printerServerNameTag, String.Empty)) {
						m_ServerName = navigator.Value;
						// Step back to the id-info element before looking for the next child; the
						// last child needs no step back.
						navigator.MoveToParent();
					}

					if (navigator.MoveToChild(printerPortNameTag, String.Empty)) {
						m_PortName = navigator.Value;
						navigator.MoveToParent();
					}

					if (navigator.MoveToChild(printerDriverNameTag, String.Empty)) {
						m_DriverName = navigator.Value;
					}

				} else if (navigator.MoveToChild(printerAddressesTag, String.Empty)) {

					if (navigator.MoveToChild(printerAddressesDNSTag, String.Empty)) {
						m_DNSAddress = navigator.Value;
						navigator.MoveToParent();
					}

					if (navigator.MoveToChild(printerAddressesIPV4Tag, String.Empty)) {
						m_IPV4Address = navigator.Value;
						navigator.MoveToParent();
					}

					if (navigator.MoveToChild(printerAddressesIPV6Tag, String.Empty)) {
						m_IPV6Address = navigator.Value;
					}
				}
			}
		}

		private void InitializeIsProductionPrinter(XPathNodeIterator iter) {
			if (iter != null) {
				XPathNavigator navigator = iter.Current.CreateNavigator();

				// Only a type text equal to Production, ignoring case, marks the printer as
				// production.
				if (navigator.MoveToChild(printerTypeTag, string.Empty) && 
					string.Compare(navigator.Value, PrinterType.Production.ToString(), true) == 0) {

					m_IsProductionPrinter = true;
				}
			}
		}

		// Initialize the disconnected/office location spec for Printer or PrintShare
		private void InitializeLocation(XPathNodeIterator iter) {

			m_Location = new RecommendedPrinterInfoLocation();

			if (iter != null) {

				XPathNavigator navigator = iter.Current.CreateNavigator();

				if (navigator.MoveToChild(printerLocationTag, String.Empty)) {

					// A LocationValue child marks the location as disconnected, and the office
					// fields are then ignored.
					if (navigator.MoveToChild(printerLocationLocationValueTag, String.Empty)) {

						m_Location.LocationValue		= navigator.Value;
						m_Location.IsDisconnectedLocation= true;
					}
					else {

						if (navigator.MoveToChild(printerLocationCountryTag, String.Empty)) {
							m_Location.Country = navigator.Value;
							navigator.MoveToParent();
						}

						if (navigator.MoveToChild(printerLocationStateTag, String.Empty)) {
							m_Location.State = navigator.Value;
							navigator.MoveToParent();
						}

						if (navigator.MoveToChild(printerLocationCityTag, String.Empty)) {
							m_Location.City = navigator.Value;
							navigator.MoveToParent();
						}

						if (navigator.MoveToChild(printerLocationBuildingTag, String.Empty)) {
							m_Location.Building = navigator.Value;
							navigator.MoveToParent();
						}

						if (navigator.MoveToChild(printerLocationFloorTag, String.Empty)) {
							m_Location.Floor = navigator.Value;
							navigator.MoveToParent();
						}

						if (navigator.MoveToChild(printerLocationWork_AreaTag, String.Empty)) {
							m_Location.Work_Area = navigator.Value;
						}
					}
				}
			}
		}
		
		// this function will only really work on queries
		internal bool RefersToTheSamePrinter(PrinterIDInfo printerIdInfo) {

			// For networked info, a non-empty DNS name is compared first. Failing that, a
			// non-empty IP address may match either the IPv4 or the IPv6 address. For direct info
			// all three names must match, so two empty names compare equal. All comparisons ignore
			// case.
			bool	refersToTheSamePrinter	= false;

			if (printerIdInfo.IsNetworkedPrinterInfo()) {

				if (printerIdInfo.DNSName.Length > 0) {

					refersToTheSamePrinter	=	(String.Compare(DNSAddress, printerIdInfo.DNSName, true) == 0);
				}

				if (!refersToTheSamePrinter && printerIdInfo.IPAddress.Length > 0) {

					if (String.Compare(IPV4Address, printerIdInfo.IPAddress, true) == 0 ||
						String.Compare(IPV6Address, printerIdInfo.IPAddress, true) == 0) {

						refersToTheSamePrinter	= true;
					}
				}
			} else {
				if (String.Compare(ServerName, printerIdInfo.ServerName, true) == 0 &&
					String.Compare(PortName, 	printerIdInfo.PortName, true) == 0 &&
					String.Compare(DriverName, 	printerIdInfo.DriverName, true) == 0){
					refersToTheSamePrinter = true;
				}
			}
			return(refersToTheSamePrinter);
		}

		internal bool IsProductionPrinter() {
			return m_IsProductionPrinter;
		}

		internal bool IsDirectPrinter() {
			bool isDirectPrinter = false;
			// A printer counts as direct only when all three names are non-empty, and they are set
			// only from the direct-id element.
			if(!string.IsNullOrEmpty(ServerName) &&
			   !string.IsNullOrEmpty(PortName) &&
			   !string.IsNullOrEmpty(DriverName)) {
				isDirectPrinter = true;
			}
			return isDirectPrinter;
		}

		/// <summary>
		/// Capabilities missing from the source read as false, so a colour or duplex job is refused
		/// by a printer whose capability is unknown.
		/// </summary>
		internal bool IsDeviceCapableOfPrintingJob(ColorValue colorValue, SideValue sideValue) {

			bool	canPrintIt	= true;

			if (colorValue == ColorValue.Color && !ColorCapable) {

				canPrintIt	= false;
			}

			if (canPrintIt && sideValue == SideValue.Duplex && !DuplexCapable) {

				canPrintIt	= false;
			}

			return(canPrintIt);
		}

		// The AssociatedPolicy property is set in the constructor and returns the id of this printer's PolicyInfo.
		internal PrintPolicy AssociatedPolicy {
			get { return m_AssociatedPolicy; }
		}

		// The RecommendationEnabled property is set in the constructor and returns true if the printer recommendations
		// are enabled for this device.
		public bool RecommendationEnabled {
			get { return m_RecommendationEnabled; }
		}
		
        // The RecommendAlways property is set in the constructor and returns true if the printer should always be
        // in recommendation lists for this device.
        public bool RecommendAlways { get; set; } = false;

		// The BWPriceAssigned property returns a bool indicating if the printer has a price assigned to it.
		public bool BWPriceAssigned {
			get { return m_BWPriceAssigned; }
		}

		// The BWPrice property is set in the constructor and returns the B&W price specified for this printer.
		public double BWPrice {
			get { return m_BWPrice; }
		}

		// The ColorPriceAssigned property returns a bool indicating if the printer has a price assigned to it.
		public bool ColorPriceAssigned {
			get { return m_ColorPriceAssigned; }
		}

		// The ColorPrice property is set in the constructor and returns the color price specified for this printer.
		public double ColorPrice {
			get { return m_ColorPrice; }
		}


		// The Model property is set in the constructor and returns the model specified for this printer.
		public string Model {
			get { return m_Model; }
		}

		// The PrintServer property is set in the constructor and returns the print server hosting this printer.
		public string PrintServer {
			get { return m_PrintServer; }
		}

		// The StatusIcon property returns the icon indicating the printer status.
		public PrinterStatus StatusIcon {
			get { return m_StatusIcon; }
		}

		// The StatusMessage property returns the string description for the printer status.
		public string StatusMessage {
			get { return m_StatusMessage; }
		}
		
		public RecommendedPrinterInfoLocation Location {
			get { return m_Location; }
		}

		public ushort DbaPSCmd {
			get { return m_DbaPSCmd; }
		}

		public ushort DbaPCLCmd {
			get { return m_DbaPCLCmd; }
		}

		public bool DuplexCapableKnown {
			get { return m_DuplexCapableKnown; }
		}

		public bool DuplexCapable {
			get { return m_DuplexCapable; }
		}

		public bool ColorCapableKnown {
			get { return m_ColorCapableKnown; }
		}

		public bool ColorCapable {
			get { return m_ColorCapable; }
		}

		public uint BWPagesPerMinute {
			get { return m_BWPagesPerMinute; }
		}

		public uint ColorPagesPerMinute {
			get { return m_ColorPagesPerMinute; }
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

		public string IPV4Address {
			get { return m_IPV4Address; }
		}

		public string IPV6Address {
			get { return m_IPV6Address; }
		}

		public string DNSAddress {
			get { return m_DNSAddress; }
		}

		public Guid UniqueID { get { return m_UniqueID; } }

		private bool m_IsProductionPrinter = false;

		public string SerialNumber { get; set; }

		public string AssetTag { get; set; }
	}
}
