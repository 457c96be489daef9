using System;
using System.Collections.Generic;
using System.Net;
using System.Xml;
using System.Xml.XPath;
using System.Collections.Specialized;

namespace IxteLor
{
	internal class PrinterPropertiesManager : RulesEngineConstants
	{
		/// <summary>
		///    This is the list of all the printers/driver related information  
		/// </summary>
		private List<PrinterProperties> m_PrinterProperties = new List<PrinterProperties>();
		private List<DNSPrinter> m_DNSPrinters = new List<DNSPrinter>();
		private Dictionary<int, IPV4Printer> m_IPV4Printers = new Dictionary<int, IPV4Printer>();
		private Dictionary<int, IPV6Printer> m_IPV6Printers = new Dictionary<int, IPV6Printer>();
		private List<DirectPrinter> m_DirectPrinter = new List<DirectPrinter>();
		private PrinterProperties PRODUCTION_PRINTER_PROPERTIES = null;

		/// <summary>
		/// Helper class to select all printers from printers.xml
		/// </summary>
		/// <param name="xNav">XPathnavigator</param>
		/// <returns></returns>
		static private XPathNodeIterator GetPrintersNodes(XPathNavigator xNav)
		{
			String printersPath = pathToPrinters;
	
			return xNav.Select(printersPath);
		}

		/// <summary>
		/// Gets the number of printer settings objects stored in this manager.
		/// </summary>
		/// <returns></returns>
		internal int GetNumPrinters() 
		{
			return m_PrinterProperties.Count;
		}

		internal bool InitializePrinterProperties(XPathDocument doc, PrintPolicyManager policyManager)
		{
			// Clear the list of printer properties objects
			m_PrinterProperties.Clear();
			m_DNSPrinters.Clear();
			m_IPV4Printers.Clear();
			m_IPV6Printers.Clear();
			m_DirectPrinter.Clear();
			PRODUCTION_PRINTER_PROPERTIES = null;
			
			bool badXml = false;

			if (doc != null)
			{
				// Get an xpath navigator for this document
				XPathNavigator xNav = doc.CreateNavigator();
	
				// Get a node iterator containing all the printer property nodes.
				XPathNodeIterator printers = GetPrintersNodes(xNav);
	
				// If there were some printers then read them in.
				if (printers != null)
				{
					// Iterate through and create all the printer settings objects 
					// and store them in this object.
					while (printers.MoveNext())
					{
						PrinterProperties printerProperty = new PrinterProperties(printers, policyManager);

						if (printerProperty != null)
						{
							m_PrinterProperties.Add(printerProperty);
							bool addedToLookUpTable = false;
							if(printerProperty.IsProductionPrinter())
							{
								// Only one production printer is kept; if several configured
								// printers qualify, the last one read wins.
								PRODUCTION_PRINTER_PROPERTIES = printerProperty;
								addedToLookUpTable = true;
							}
							if(!String.IsNullOrEmpty(printerProperty.DNSAddress))
							{
								DNSPrinter dnsPrinter = new DNSPrinter(printerProperty.DNSAddress, printerProperty);
								m_DNSPrinters.Add(dnsPrinter);
								addedToLookUpTable = true;
							}
							if(!String.IsNullOrEmpty(printerProperty.IPV4Address))
							{
								IPAddress outIp = null;
								if(IPAddress.TryParse(printerProperty.IPV4Address, out outIp))
								{
									IPV4Printer ipV4Printer = new IPV4Printer(outIp, printerProperty);
									// Keys are the address hash codes, not the addresses, so two
									// distinct addresses with equal hash codes count as duplicates
									// here. On a duplicate the first printer read keeps the entry;
									// the later one is only logged.
									if(!m_IPV4Printers.ContainsKey(ipV4Printer.IPV4Address.GetHashCode()))
									{
										m_IPV4Printers.Add(ipV4Printer.IPV4Address.GetHashCode(), ipV4Printer);
									}
									else
									{
										EventLogger.getInstance().WriteEntry("Duplicate IPV4 Printer found " + ipV4Printer.IPV4Address, EventLogger.LogLevelEnum.LogWarning, EventLogger.XPAEventLogEventId.eDUplicateIpv4PrintersFound);
									}
									addedToLookUpTable = true;
								}
							}
							if(!String.IsNullOrEmpty(printerProperty.IPV6Address))
							{
								IPAddress outIp = null;
								if(IPAddress.TryParse(printerProperty.IPV6Address, out outIp))
								{
									IPV6Printer ipV6Printer = new IPV6Printer(outIp, printerProperty);
									if(!m_IPV6Printers.ContainsKey(ipV6Printer.IPV6Address.GetHashCode()))
									{
										m_IPV6Printers.Add(ipV6Printer.IPV6Address.GetHashCode(), ipV6Printer);
									}
									else
									{
										EventLogger.getInstance().WriteEntry("Duplicate IPV6 Printer found " + ipV6Printer.IPV6Address, EventLogger.LogLevelEnum.LogWarning, EventLogger.XPAEventLogEventId.eDUplicateIpv6PrintersFound);
									}
									addedToLookUpTable = true;
								}
							}
							// Only a printer that has no production, DNS or parsed IP entry is
							// considered for the direct-printer list. A printer whose IP text
							// fails to parse and that has no DNS name can still fall through to
							// here.
							if(!addedToLookUpTable)
							{
								if(printerProperty.IsDirectPrinter())
								{

										DirectPrinter directPrinter = new DirectPrinter(printerProperty.ServerName, printerProperty.PortName, printerProperty.DriverName, printerProperty);
									m_DirectPrinter.Add(directPrinter);
								}
							}
						}
					}
				}
			
			}
			// Both lists must stay sorted because GetPrinterProperties and
			// FindDirectPrinterFirstIndex search them with BinarySearch. Sorting after every
			// printer has been added keeps those searches valid.
			m_DNSPrinters.Sort();
			m_DirectPrinter.Sort();
			// badXml is never set in this method, so callers always get false.
			return badXml;
		}
		/// <summary>
		/// Each address is resolved through GetPrinterProperties and duplicates are dropped, so a
		/// printer reachable by several addresses is written once. TCP/IP printers are written
		/// first, then the server's direct printers, then the production printer if there is one.
		/// </summary>
		internal void AddPrinterPropertiesToXmlWriter(String serverName, String [] ipV4addresses, String [] ipV6addresses, ref XmlWriter writer)
		{
			writer.WriteStartElement(RulesEngineConstants.allPrintersTag);
		
			List<PrinterProperties> tcpIpPrinterProperties = new List<PrinterProperties>();
			
			foreach(String ipV4Add in ipV4addresses)
			{
				// The address goes in the first constructor argument with an empty second one;
				// GetPrinterProperties then routes the info through its networked branch when
				// IsNetworkedPrinterInfo reports it.
				PrinterIDInfo tcpIpPrinterInfo = new PrinterIDInfo(ipV4Add, String.Empty);
				PrinterProperties tcpIpPrinterProp = GetPrinterProperties(tcpIpPrinterInfo);
				if(tcpIpPrinterProp != null)
				{
					if(!tcpIpPrinterProperties.Contains(tcpIpPrinterProp))
					{
						tcpIpPrinterProperties.Add(tcpIpPrinterProp);
					}
				}
			}
			foreach(String ipV6Add in ipV6addresses)
			{
				PrinterIDInfo tcpIpPrinterInfo = new PrinterIDInfo(ipV6Add, String.Empty);
				PrinterProperties tcpIpPrinterProp = GetPrinterProperties(tcpIpPrinterInfo);
				if(tcpIpPrinterProp != null)
				{
					if(!tcpIpPrinterProperties.Contains(tcpIpPrinterProp))
					{
						tcpIpPrinterProperties.Add(tcpIpPrinterProp);
					}
				}
			}
			List<PrinterProperties> directPrinterProperties = new List<PrinterProperties>();
			directPrinterProperties.AddRange(FindDirectPrinterProperties(serverName));
			// First we add the tcp ip printers, and then the direct printers.

			foreach(PrinterProperties tcpIpp in tcpIpPrinterProperties)
			{
				tcpIpp.AddToXmlWriterWithoutDirectPrinterProperties(ref writer);
			}
			foreach(PrinterProperties directPrinterProp in directPrinterProperties)
			{
				directPrinterProp.AddToXmlWriterWithDirectPrinterProperties(ref writer);
			}
			
			PrinterProperties productionPrinterProp = GetProductionPrinterProperties();
			if(productionPrinterProp != null)
			{
				productionPrinterProp.AddToXmlWriterWithDirectPrinterProperties(ref writer);
			}
			writer.WriteEndElement();
		}
		internal void AddPrinterPropertiesToXmlWriter(ref XmlWriter writer)
		{
			writer.WriteStartElement(RulesEngineConstants.allPrintersTag);

			foreach (PrinterProperties printerProperty in m_PrinterProperties)
			{
				printerProperty.AddToXmlWriter(ref writer);
			}
			
			writer.WriteEndElement();
		}
		/// <summary>
		/// Returns every direct printer on the given server, in list order, or an empty list when
		/// there is none.
		/// </summary>
		private List<PrinterProperties> FindDirectPrinterProperties(String serverName)
		{
			List<PrinterProperties> arrayOfPrinterProperties = new List<PrinterProperties>();
			int firstIndex = FindDirectPrinterFirstIndex(serverName);
			if(firstIndex >= 0)
			{
				int lastIndex = FindDirectPrinterLastIndex(firstIndex);
				for(int i = firstIndex; i <= lastIndex; i++)
				{
					arrayOfPrinterProperties.Add(m_DirectPrinter[i].PrinterProperties);
				}
			}
			return arrayOfPrinterProperties;
		}
		/// <summary>
		/// Walks forward from firstIndex while neighbours share its server name, ignoring case, and
		/// returns the last index of that run. With names [A, B, B, C] and firstIndex 1, the result
		/// is 2.
		/// </summary>
		private int FindDirectPrinterLastIndex(int firstIndex)
		{
			int lastIndex = -1;
			if(firstIndex != -1)
			{
				lastIndex = firstIndex;
				string serverName = m_DirectPrinter[firstIndex].ServerName;
				for(;lastIndex + 1 < m_DirectPrinter.Count; lastIndex++)
				{
					if(String.Compare(m_DirectPrinter[lastIndex + 1].ServerName, serverName, true) != 0)
					{
						break;
					}
				}
			}
			
			return lastIndex;
		}
		/// <summary>
		/// Binary search over m_DirectPrinter, which has to be sorted by server name ignoring case.
		/// The first loop stops at any match, and the second loop walks back to the lowest index
		/// with the same name. Returns -1 when nothing matches or the list is empty.
		/// </summary>
		private int FindDirectPrinterFirstIndex(String serverName)
		{
			int firstIndex = -1;
			
			int first = 0;
			int end = m_DirectPrinter.Count - 1;
			while(first <= end)
			{
				// Stops the search as soon as a match has been recorded, because the loop bounds
				// are not moved on a match.
				if(firstIndex != -1)
				{
					break;
				}

				int mid = (first + end)/2;
				int diff = String.Compare(m_DirectPrinter[mid].ServerName, serverName, true);
				if(diff == 0)
				{
					firstIndex = mid;
				}
				else if(diff < 0)
				{
					first = mid + 1;
				}
				else
				{
					end = mid - 1;
				}
			}
			while(firstIndex > 0)
			{
				if(string.Compare(m_DirectPrinter[firstIndex - 1].ServerName, serverName, true) != 0)
				{
					break;
				}
				firstIndex--;
			}
			return firstIndex;
		}
		/// <summary>
		/// Networked printers are tried by DNS name first and then by IP address. Other printers
		/// are matched as a production printer by driver name, or else by server, port and driver
		/// in the sorted direct-printer list. Returns null when nothing matches.
		/// </summary>
		internal PrinterProperties GetPrinterProperties(PrinterIDInfo printerIdInfo)
		{
			PrinterProperties printerProperties = null;
			

			if(printerIdInfo.IsNetworkedPrinterInfo())
			{
				
				if(!String.IsNullOrEmpty(printerIdInfo.DNSName))
				{
					DNSPrinter dns = new DNSPrinter(printerIdInfo.DNSName);
					int indexOfDns = m_DNSPrinters.BinarySearch(dns);
					if(indexOfDns >= 0)
					{
						printerProperties = m_DNSPrinters[indexOfDns].PrinterProperties;
					}
					
				}
				if(printerProperties == null)
				{
					if(!String.IsNullOrEmpty(printerIdInfo.IPAddress))
					{
						IPAddress ipAddress = null;
						if(IPAddress.TryParse(printerIdInfo.IPAddress, out ipAddress))
						{
							IPV4Printer ipv4printer = null;
							// Lookup is by hash code only, the same key used when the table was
							// built, so the parsed address must hash the same way as the one read
							// from the configuration.
							m_IPV4Printers.TryGetValue(ipAddress.GetHashCode(), out ipv4printer);
							if(ipv4printer != null)
							{
								printerProperties = ipv4printer.PrinterProperties;
							}
							// A parsed address is tried against the IPv4 table first and then the
							// IPv6 table, so one caller-supplied address string serves both
							// families.
							if(printerProperties == null)
							{
								IPV6Printer ipv6printer = null;
								m_IPV6Printers.TryGetValue(ipAddress.GetHashCode(), out ipv6printer);
								if(ipv6printer != null)
								{
									printerProperties = ipv6printer.PrinterProperties;
								}
							}
						}
					}
				}
			}
			else
			{
				// A production driver bypasses the direct-printer search entirely, so such a
				// printer never resolves through m_DirectPrinter.
				if(IsProductionPrinter(printerIdInfo.DriverName))
				{
					printerProperties = GetProductionPrinterProperties();
				}
				else
				{
					
					DirectPrinter directPrinter = new DirectPrinter(printerIdInfo.ServerName,
						printerIdInfo.PortName, printerIdInfo.DriverName);
					int indexOfDirectPrinter = m_DirectPrinter.BinarySearch(directPrinter);
					if(indexOfDirectPrinter >= 0)
					{
						printerProperties = m_DirectPrinter[indexOfDirectPrinter].PrinterProperties;
					}
				}
			}
			return printerProperties;
		}
		/// <summary>
		/// True only when the driver name starts with "Adobe PDF" and also contains "JobReady",
		/// both compared case-insensitively. Null or empty gives false.
		/// </summary>
		internal static bool IsProductionPrinter(String driverName)
		{
			bool isProduction = false;
			if(!string.IsNullOrEmpty(driverName))
			{
				isProduction = driverName.StartsWith("Adobe PDF", StringComparison.OrdinalIgnoreCase) &&
					driverName.IndexOf("JobReady", StringComparison.OrdinalIgnoreCase) >= 0;
			}
			return isProduction;
		}
		internal PrinterProperties GetProductionPrinterProperties()
		{
			return PRODUCTION_PRINTER_PROPERTIES;
		}
	}

	internal class CustomerGroupManager : RulesEngineConstants
	{
		/// <summary>
		///    This is the list of all the customer group objects 
		/// </summary>
		private List<CustomerGroup> m_CustomerGroups = new List<CustomerGroup>();

		/// <summary>
		/// Helper method to select all customer groups
		/// </summary>
		/// <param name="xNav">XPathnavigator</param>
		/// <returns></returns>
		static private XPathNodeIterator GetCustomerGroupsNodes(XPathNavigator xNav)
		{
			String customerGroupsPath = pathToCustomerGroups;
	
			return xNav.Select(customerGroupsPath);
		}

		/// <summary>
		/// Gets the number of customer group objects stored in this manager.
		/// </summary>
		/// <returns></returns>
		internal int GetNumCustomerGroups() 
		{
			return m_CustomerGroups.Count;
		}

		internal void AddCustomerGroupsToXmlWriter(ref XmlWriter writer)
		{
			writer.WriteStartElement(RulesEngineConstants.allCustomerGroupsTag);

			foreach (CustomerGroup customerGroup in m_CustomerGroups)
			{
				customerGroup.AddToXmlWriter(ref writer);
			}
			
			writer.WriteEndElement();
		}

		internal void AddCustomerGroupsToXmlWriter(StringCollection customerCollection, ref XmlWriter writer)
		{
			writer.WriteStartElement(RulesEngineConstants.allCustomerGroupsTag);

			foreach (CustomerGroup customerGroup in m_CustomerGroups)
			{
				customerGroup.AddToXmlWriter(customerCollection, ref writer);
			}
			
			writer.WriteEndElement();
		}

		internal bool InitializeCustomerGroups(XPathDocument doc)
		{
			// Clear the list of customer group objects
			m_CustomerGroups.Clear();

			bool badXml = false;

			if (doc != null)
			{
				// Get an xpath navigator for this document
				XPathNavigator xNav = doc.CreateNavigator();
	
				// Get a node iterator containing all the customer group nodes.
				XPathNodeIterator customers = GetCustomerGroupsNodes(xNav);
	
				// If there were some customer groups then read them in.
				if (customers != null)
				{
					// Iterate through and create all the customer group objects 
					// and store them in this object.
					while (customers.MoveNext())
					{
						CustomerGroup customerProperty = new CustomerGroup(customers);

						if (customerProperty != null)
						{
							m_CustomerGroups.Add(customerProperty);
						}
					}
				}			
			}
			// Sorting keeps GetCustomerGroup's BinarySearch valid.
			m_CustomerGroups.Sort();
			return badXml;
		}
		
		/// <summary>
		/// Returns null when no group with this id exists. The probe object relies on CustomerGroup
		/// comparing by id alone.
		/// </summary>
		internal CustomerGroup GetCustomerGroup(String CustomerGroupId)
		{
			CustomerGroup temp = new CustomerGroup(CustomerGroupId);
			int index = m_CustomerGroups.BinarySearch(temp);
			if(index >= 0)
			{
				temp = m_CustomerGroups[index];
			}
			else
			{
				temp = null;
			}
			return temp;
		}
	}

	/// <summary>
	/// This class maps a ixtelor printPolicy.xml element to an object
	/// that encapsulates its behavoir.  A printPolicy has a bunch of general
	/// properites and a set of associated rules that apply.
	/// </summary>
	internal class PrintPolicy : RulesEngineConstants, IComparable
	{
		private String m_Id; // the printPolicy ID

		// The printPolicy objects can contain flags to indicate whether 
		// the color mode and duplex mode parameters
		// as part of the print properties
		// are modifiable by the user or because of rules specified.
		private bool m_AllowColorModificationSpecified = false;
		private bool m_AllowColorModification = false;
		private bool m_AllowDuplexModification = false;
		private bool m_RequireChargebackCode = false;
		private int m_ChargebackCodeTracking = 0;
		private bool m_TrackPrintQuotas = false;
		private bool m_RecommendedPrintersEnabled = false;
		private bool m_RecommendedPrintersLocationFilterEnabled = false;
		private int m_RecommendedPrinterLocationFilterSetting = 0;
		private RulesEngineConstants.DialogSkinType m_DialogSkinType;

		// The printPolicy object contains a list of another type of object
		// with encapsulates the detail information about a rule.  Those objects are PrintControlRule objects.
		private List<PrintControlRule> m_AssociatedRules = null;

		private int _suppressConfmMsgCount = 0;
		private bool _suppressConfmMsgToNotify = false;

		public PrintPolicy(String printPolicyId)
		{
			this.m_Id = printPolicyId;
		}
		/// <summary>Create a printPolicy from an XPathNodeIterator selector.</summary>
		/// <param name="iter">An xpath node iterator that is currently selecting an individual printPolicy node.</param>
		public PrintPolicy(XPathNodeIterator iter, PrintControlRuleManager ruleManager)
		{
			this.m_Id = iter.Current.GetAttribute(policyIdAttribute, string.Empty);

			/// Initialize the associated rules from the information in the xNav
			InitializeAssociatedRules(iter, ruleManager);

			/// Initialize the duplex mode flags from the information in the xNav
			InitializeSidesModificationFlags(iter);

			/// Initialize the color mode flags from the information in the xNav
			InitializeColorModificationFlags(iter);

			InitializeRequireChargebackCode(iter);
			InitializeTrackPrintQuotasFlags(iter);
			InitializeRecommendedPrintersEnabled(iter);
			InitializeDialogSkinType(iter);
			InitializeSuppressedMsgDetails(iter);
		}

		public void AddToXmlWriter(ref XmlWriter writer) 
		{
			// Write out the policy tag
			writer.WriteStartElement(RulesEngineConstants.policyTag);
			// The chargeback and skin attributes are always written. The recommended-printer,
			// duplex, quota and color elements follow the same layout the Initialize methods read
			// back.
			writer.WriteAttributeString(RulesEngineConstants.policyIdAttribute, this.m_Id);
			writer.WriteAttributeString(RulesEngineConstants.policyChargebackCodeRequiredAttribute,
				this.m_RequireChargebackCode.ToString());
			writer.WriteAttributeString(RulesEngineConstants.policyChargebackCodeTrackingAttribute,
				this.m_ChargebackCodeTracking.ToString());
			writer.WriteAttributeString(RulesEngineConstants.policyDialogSkinTypeAttribute,
				this.m_DialogSkinType.ToString());

			if(this.m_RecommendedPrintersEnabled)
			{
				// The return value is discarded; the call is kept only for whatever it does when
				// invoked.
				RulesEngineConstants.getLocationList();
				writer.WriteStartElement(RulesEngineConstants.policyRecommendAlternativePrinterTag);
				if(this.m_RecommendedPrintersLocationFilterEnabled)
				{
					writer.WriteStartElement(RulesEngineConstants.policyRecommendFilterLocationTag);
					writer.WriteString(this.m_RecommendedPrinterLocationFilterSetting.ToString());
					writer.WriteEndElement();
				}
				writer.WriteEndElement();
			}

			writer.WriteElementString(RulesEngineConstants.policyAllowModificationOneSidedTag, this.m_AllowDuplexModification.ToString());
			writer.WriteElementString(RulesEngineConstants.policyTrackPrintQuotasTag, this.m_TrackPrintQuotas.ToString());

			if(this.m_AllowColorModificationSpecified)
			{
			writer.WriteElementString(
				RulesEngineConstants.policyAllowModificationColorTag, 
				this.m_AllowColorModification.ToString()
				);
			}

			// write out all the associated rules
			writer.WriteStartElement(RulesEngineConstants.policyAllAssociatedRulesTag);
			// Null rules are skipped, although InitializeAssociatedRules adds only non-null ones.
			// The list is null when the policy was built by the id-only constructor, and the
			// foreach would then throw.
			foreach(PrintControlRule rule in this.m_AssociatedRules)
			{
				if (rule != null)
				{
					writer.WriteElementString(RulesEngineConstants.policyAssociatedRuleIdTag, rule.Id);
				}
			}
			writer.WriteEndElement();

			// write out end printPolicy tag
			writer.WriteEndElement();
		}

		#region |--  IComparable interface  --|

		/// <summary>
		/// Policies order by Id using the default culture-sensitive string compare. Any argument
		/// that is not a PrintPolicy, null included, throws an exception instead of returning the
		/// initial value of 1.
		/// </summary>
		public int CompareTo(object obj) 
		{
			int iret = 1;	// Assume greater than if failure occurs

			PrintPolicy policyObj = obj as PrintPolicy;
			if (policyObj != null)
			{
				// Throws if this policy's Id is null, as it can be when the id attribute is absent
				// and GetAttribute returns empty; an empty Id sorts first.
				iret = this.m_Id.CompareTo(policyObj.m_Id);
			}
			else {
				throw new ArgumentException("Object is not a PrintPolicy");
			}

			return iret;
		}

		#endregion

		#region |--  Initialize from xml functions  --|

		/// <summary>
		/// This function initializes this objects list of associated rules.
		/// </summary>
		/// <param name="policyNode">xpath navigator -- should be in the context of a printPolicy node.</param>
		/// <param name="ruleManager">A printerControlRulesManager instance that is used to resolve references to particular rules.</param>
		private void InitializeAssociatedRules(XPathNodeIterator policyNode, PrintControlRuleManager ruleManager)
		{
			this.m_AssociatedRules = new List<PrintControlRule>();

			XPathNavigator xNav = policyNode.Current.CreateNavigator();

			if (xNav.MoveToChild(RulesEngineConstants.policyAllAssociatedRulesTag, string.Empty))
			{
				if (xNav.MoveToChild(RulesEngineConstants.policyAssociatedRuleIdTag, string.Empty))
				{
					do
					{
						// References to rules the manager cannot resolve are silently dropped.
						PrintControlRule cRule = ruleManager.GetPrintControlRule(xNav.Value);
						if (cRule != null)
						{
							this.m_AssociatedRules.Add(cRule);
						}
					}while(xNav.MoveToNext (RulesEngineConstants.policyAssociatedRuleIdTag, string.Empty));
				}
			}
		}

		/// <summary>
		/// This function reads whether alternative printers are recommended and
		/// the optional location filter setting.
		/// </summary>
		/// <param name="policyNode"></param>
		public void InitializeRecommendedPrintersEnabled(XPathNodeIterator policyNode)
		{
			XPathNavigator xNav = policyNode.Current.CreateNavigator();

			if (xNav.MoveToChild(RulesEngineConstants.policyRecommendAlternativePrinterTag, string.Empty))
			{
				this.m_RecommendedPrintersEnabled = true;
				// Returns to the policy node so the same child can be entered again and its first
				// child node read as the filter setting.
				xNav.MoveToParent();
				if (xNav.MoveToChild(RulesEngineConstants.policyRecommendAlternativePrinterTag, string.Empty) &&
					xNav.MoveToChild(XPathNodeType.All))
				{
					// ValueAsInt throws on non-numeric content, and nothing here catches it. An
					// empty element leaves the filter disabled.
					this.m_RecommendedPrinterLocationFilterSetting = xNav.ValueAsInt;
					this.m_RecommendedPrintersLocationFilterEnabled = true;
				}
			}
		}

		/// <summary>
		/// This function reads the skin type of the dialog.
		/// </summary>
		/// <param name="policyNode"></param>
		public void InitializeDialogSkinType(XPathNodeIterator policyNode)
		{
			// Only the exact enum names are recognised; any other value, or a missing attribute,
			// leaves the field at the enum's default.
			string dialogSkinTypeStr = policyNode.Current.GetAttribute(RulesEngineConstants.policyDialogSkinTypeAttribute, string.Empty);
			if (dialogSkinTypeStr == RulesEngineConstants.DialogSkinType.Standard.ToString())
			{
				this.m_DialogSkinType = RulesEngineConstants.DialogSkinType.Standard;
			}
			else if (dialogSkinTypeStr == RulesEngineConstants.DialogSkinType.Go_Green.ToString())
			{
				this.m_DialogSkinType = RulesEngineConstants.DialogSkinType.Go_Green;
			}
		}

		public void InitializeRequireChargebackCode(XPathNodeIterator policyNode)
		{
			string requireChargebackCodeStr = policyNode.Current.GetAttribute(RulesEngineConstants.policyChargebackCodeRequiredAttribute,
														string.Empty);
			if(!String.IsNullOrEmpty(requireChargebackCodeStr))
			{
				this.m_RequireChargebackCode = Convert.ToBoolean(requireChargebackCodeStr);
			}

			string chargebackCodeTrackingStr = policyNode.Current.GetAttribute(RulesEngineConstants.policyChargebackCodeTrackingAttribute,
				string.Empty);
			if(!string.IsNullOrEmpty(chargebackCodeTrackingStr))
			{
				// Values outside the Int16 range, or non-numeric text, throw here and abort policy
				// construction, since nothing in this method catches them.
				m_ChargebackCodeTracking = Convert.ToInt16(chargebackCodeTrackingStr);
			}
			// A required chargeback code forces tracking to 2 whatever the attribute said, which
			// the RequireChargebackCode remarks rely on.
			if(m_RequireChargebackCode)
			{
				m_ChargebackCodeTracking = 2;
			}
		}

		public void InitializeTrackPrintQuotasFlags(XPathNodeIterator policyNode)
		{
			// Missing element or bad text leaves quota tracking off.
			m_TrackPrintQuotas = false;

			try
			{
				XPathNavigator xNav = policyNode.Current.CreateNavigator();

				if (xNav.MoveToChild(RulesEngineConstants.policyTrackPrintQuotasTag, string.Empty))
				{
					this.m_TrackPrintQuotas = Convert.ToBoolean(xNav.InnerXml);

					EventLogger.getInstance().WriteEntry("InitializeTrackPrintQuotasFlags: Is print policy set to track print quotas: " + m_TrackPrintQuotas.ToString(),
						EventLogger.LogLevelEnum.LogMessage, EventLogger.XPAEventLogEventId.eTrackPrintQuotasFlagRead);					
				}
				else
				{
					EventLogger.getInstance().WriteEntry("InitializeTrackPrintQuotasFlags the policy does not contain required data/information/node, in this case policy is certified. ",
						EventLogger.LogLevelEnum.LogMessage,EventLogger.XPAEventLogEventId.eTrackPrintQuotasFlagMissing);
				}
			}
			catch(Exception ex)
			{
				this.m_TrackPrintQuotas = false;
				EventLogger.getInstance().WriteEntry("Error occurred in InitializeTrackPrintQuotasFlags " + ex.ToString(),
					EventLogger.LogLevelEnum.LogError,EventLogger.XPAEventLogEventId.eCannotReadTrackPrintQuotasFlag);
			}
		}

		/// <summary>
		/// This function initializes the level of modifiability of the sides of document.
		/// </summary>
		/// <param name="policyNode"></param>
		public void InitializeSidesModificationFlags(XPathNodeIterator policyNode)
		{
			// Defaults to true when the element is absent. An unparsable value sets it to false in
			// the catch block below.
			this.m_AllowDuplexModification = true;

			try
			{
				XPathNavigator xNav = policyNode.Current.CreateNavigator();

				if (xNav.MoveToChild(RulesEngineConstants.policyAllowModificationOneSidedTag, string.Empty))
				{
					this.m_AllowDuplexModification = Convert.ToBoolean(xNav.InnerXml);

					EventLogger.getInstance().WriteEntry("InitializeSidesModificationFlags: Is print policy certified for duplex printing: " + m_AllowDuplexModification.ToString(),
						EventLogger.LogLevelEnum.LogMessage, EventLogger.XPAEventLogEventId.eSidesModificationFlagRead);					
				}
				else
				{
					EventLogger.getInstance().WriteEntry("InitializeSidesModificationFlags the policy does not contain required data/information/node, in this case policy is certified. ",
						EventLogger.LogLevelEnum.LogMessage,EventLogger.XPAEventLogEventId.eSidesModificationFlagMissing);
				}
			}
			catch(Exception ex)
			{
				this.m_AllowDuplexModification = false;
				EventLogger.getInstance().WriteEntry("Error occurred in InitializeSidesModificationFlags " + ex.ToString(),
					EventLogger.LogLevelEnum.LogError,EventLogger.XPAEventLogEventId.eCannotReadPrintPolicyInfo);
			}
		}

		/// <summary>
		/// This function initializes the level of modifiability of color
		/// printing mode
		/// </summary>
		/// <param name="policyNode"></param>
		public void InitializeColorModificationFlags(XPathNodeIterator policyNode)
		{
			// m_AllowColorModification defaults to true when the element is absent and is set to
			// false if reading throws.
			this.m_AllowColorModification = true;
			this.m_AllowColorModificationSpecified = false;

			try
			{
				XPathNavigator xNav = policyNode.Current.CreateNavigator();

				if (xNav.MoveToChild(RulesEngineConstants.policyAllowModificationColorTag, string.Empty))
				{
					// The element's text sets m_AllowColorModification, and the Specified flag
					// makes AddToXmlWriter write the color element back out.
					this.m_AllowColorModification = Convert.ToBoolean(xNav.InnerXml);
					this.m_AllowColorModificationSpecified = true;

					EventLogger.getInstance().WriteEntry("InitializeSidesModificationFlags: Is print policy certified for duplex printing: " + m_AllowColorModification.ToString(),
						EventLogger.LogLevelEnum.LogMessage, EventLogger.XPAEventLogEventId.eColorModificationFlagRead);					

				}
				else
				{
					EventLogger.getInstance().WriteEntry("InitializeColorModificationFlags the policy does not contain required data/information/node, in this case policy is certified. ",
						EventLogger.LogLevelEnum.LogMessage,EventLogger.XPAEventLogEventId.eColorModificationFlagMissing);
				}
			}
			catch(Exception ex)
			{
				this.m_AllowColorModification = false;
				EventLogger.getInstance().WriteEntry("Error occurred in InitializeColorModificationFlags " + ex.ToString(),
					EventLogger.LogLevelEnum.LogError,EventLogger.XPAEventLogEventId.eCannotReadPrintPolicyInfo);
			}
		}

		/// <summary>
		/// This function reads the confirmation message suppression settings.
		/// </summary>
		/// <param name="policyNode"></param>
		public void InitializeSuppressedMsgDetails(XPathNodeIterator policyNode)
		{
			XPathNavigator xNav = policyNode.Current.CreateNavigator();

			if (xNav.MoveToChild(RulesEngineConstants.policySuppressMessagesTag, string.Empty))
			{
				string suppressCountStr = xNav.GetAttribute(RulesEngineConstants.policySuppressMessagesCountTag, string.Empty);
				if (!string.IsNullOrEmpty(suppressCountStr))
				{
					// Parse failures here are not caught and propagate out of the constructor.
					this._suppressConfmMsgCount = Convert.ToInt32(suppressCountStr);
				}
				string suppressToNotifyStr = xNav.GetAttribute(RulesEngineConstants.policySuppressMsgDowngradeToNotifyTag, string.Empty);
				if (!string.IsNullOrEmpty(suppressToNotifyStr))
				{
					this._suppressConfmMsgToNotify = Convert.ToBoolean(suppressToNotifyStr);
				}
			}
		}
		#endregion
		#region |--  Public Properties  --|

		/// <summary>Get the Id of this policy.</summary>
		public String Id
		{
			get {return this.m_Id;}
		}

		/// <summary>
		/// Get whether the allow color modification flag is only specified or not.
		/// </summary>
		public bool AllowColorModificationSpecified
		{
			get {return this.m_AllowColorModificationSpecified;}
		}
		/// <summary>
		/// Get whether the color mode is modifiable.  True says modifiable and false says no.
		/// </summary>
		public bool AllowColorModification
		{
			get {return this.m_AllowColorModification;}
		}
		/// <summary>
		/// Get whether the duplex mode is modifiable.  True says modifiable and false says no.
		/// </summary>
		public bool AllowDuplexModification
		{
			get {return this.m_AllowDuplexModification;}
		}
		/// <summary>
		/// Gets whether a chargeback code is required for users.
		/// </summary>
		/// <remarks>This is a wrapper around the chargeback code tracking.  If this is true then
		/// the chargeback code tracking will equal 2.</remarks>
		public bool RequireChargebackCode
		{
			get {return this.m_RequireChargebackCode;}
		}

		/// <summary>
		/// Gets the chargeback code tracking setting.
		/// </summary>
		public int ChargebackCodeTracking
		{
			get {return this.m_ChargebackCodeTracking;}
		}

		public bool TrackPrintQuotas
		{
			get {return this.m_TrackPrintQuotas;}
		}

		public bool RecommendedPrintersEnabled
		{
			get {return this.m_RecommendedPrintersEnabled;}
		}
		/// <summary>
		/// Gets the list of associated printControlRule objects.
		/// </summary>
		internal List<PrintControlRule> AssociatedRules
		{
			get {return this.m_AssociatedRules;}
		}

		public bool RecommendedPrintersLocationFilterEnabled
		{
			get {return this.m_RecommendedPrintersLocationFilterEnabled;}
		}

		public int RecommendedPrinterLocationFilterSetting
		{
			get {return this.m_RecommendedPrinterLocationFilterSetting;}
		}

		public RulesEngineConstants.DialogSkinType DialogSkinType
		{
			get {return this.m_DialogSkinType;}
		}

		public int SuppressMsgCount
		{
			get {return this._suppressConfmMsgCount;}
		}

		public bool SuppressToNotify
		{
			get {return this._suppressConfmMsgToNotify;}
		}

		#endregion

	}
}
