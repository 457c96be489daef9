using Obrefen.CWW.SolvaNex;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data.Common;
using System.Data.SqlClient;


using System.Net.Sockets;

using System.Xml.Serialization;

using Obrefen.CWW.Discovery;
using Obrefen.Net.Address;

using Obrefen.CWW.XrxDiscoveryConst;
using Obrefen.CWW.Discovery.ComputerDiscovery;

using Obrefen.CWW.CWWLib.Logging;
using Obrefen.CWW.CWWLib.Entities;
using LogEntryDetailChange = Obrefen.CWW.CWWLib.Logging.LogEntryDetailChange;



namespace Obrefen.CWW.CWWLib
{
	//****************************************************************************
	//  Class 	-	NamedDiscMethod
	//
	//  Purpose	-   This class manages named discovery methods.
	//
	//****************************************************************************
	public class NamedDiscMethod : Base
	{
		int         m_methodKey;
        string			m_methodName;
        string m_methodNameOriginal;
		string			m_comment;
        IDiscovery		m_discovery;
		int					m_timeOut;
		int					m_retry;
		int					m_hopCount = -1;
		E_DISCOVERY_APPLICABILITY	m_discoveryApplicability;
		bool					m_snmpDependency;
		bool					m_icmpDependency;
		bool				m_detailedComputerProperties;
		bool					m_computerDomainToQueryAllComputerAddresses;
		bool					m_computerDomainToAddAllComputers;
		string				LangID;
		E_DiscoveryType		m_discType;
		bool				m_IsDiscoveryReadOnly = false;

		string				m_MethodAssociationID = null;
		
		
		List<LogEntryDetailChange>    mListOfPropertyChanges = new List<LogEntryDetailChange>();
		
		bool				m_IPAddressAutomaticImport = false;
		string				m_IPAddressAutomaticImportFileUnc = "";
		IAddressList		m_IPAddressList = new AddressList();
		List<SubnetAddress>	m_SubnetAddresses = new List<SubnetAddress>();
		CompDomainsCollection	m_DomainList = new CompDomainsCollection();
		List<IpxListEntry>		m_IpxAddressList = new List<IpxListEntry>();
		List<IpxListEntry>		m_IpxAddressesAvailableList = new List<IpxListEntry>();
		List<IpxListEntry>		m_IpxServerList = new List<IpxListEntry>();
		List<IpxListEntry>		m_IpxServersAvailableList = new List<IpxListEntry>();

		SchedulerEvent			m_schedule = null;
        
        
        
		[Obsolete("Don't use NamedDiscMethod(); use NamedDiscMethod( GlobalSettings GS, string methodName, string LangID ) instead")]
		public NamedDiscMethod() : base()
		{
		}
        
        /// <summary>
        /// Looks the method up by name. If the name is unknown, m_methodKey stays at -1 and none of
        /// the settings are loaded.
        /// </summary>
        public NamedDiscMethod(IGlobalSettings GS, string methodName, string LangID) : base(GS)
		{
			this.LangID = LangID;
			m_discovery = Common.getDiscovery();

			m_methodKey = this.m_discovery.GetMethodPk( methodName );
            m_methodNameOriginal = methodName;
            m_methodName = methodName;

			// A key of -1 means no stored method has this name. The object then keeps only its
			// defaults and no schedule is loaded.
			if( m_methodKey != -1 ) 
			{
				InitializeFromMethodPK();
				
			} // end if
		} // end NamedDiscMethod
		
		
		/// <summary>
		/// Looks the method up by key and always tries to load its settings.
		/// </summary>
		public NamedDiscMethod(IGlobalSettings GS, int methodKey, string LangID) : base(GS)
		{
			this.LangID = LangID;
			m_discovery = Common.getDiscovery();

			m_methodKey = methodKey;

			m_methodNameOriginal = (string)m_discovery.GetMethodName( methodKey );
            m_methodName = m_methodNameOriginal;

			InitializeFromMethodPK();
		} // end NamedDiscMethod


		/// <summary>
		/// Loads every stored setting for m_methodKey. Any exception is logged and swallowed, so
		/// the object can come back partly filled, and fields set before the failure keep their
		/// loaded values.
		/// </summary>
		void InitializeFromMethodPK()
		{
			try
			{
				if( m_methodKey != -1 )
				{
					bool usingOldDefaults = false;
					// m_discType is passed by ref, so the stored type replaces whatever was there
					// before. The old-defaults flag is read and then ignored.
					m_discovery.GetMethodSettings( m_methodKey, ref m_discType, out m_comment, out m_timeOut, out m_retry, out m_hopCount,
						out m_discoveryApplicability, out usingOldDefaults, out m_snmpDependency, out m_icmpDependency,
						out m_computerDomainToQueryAllComputerAddresses, out m_computerDomainToAddAllComputers );

					m_detailedComputerProperties = m_discovery.GetDetailedComputerProperties( m_methodKey );

					m_MethodAssociationID = m_discovery.GetMethodAssociationID( m_methodKey );
					m_IsDiscoveryReadOnly = m_discovery.IsReadOnly( m_methodKey );
					
					m_IPAddressAutomaticImport = m_discovery.GetAutoImportBit( m_methodKey );
					m_IPAddressAutomaticImportFileUnc = m_discovery.GetImportUNC( m_methodKey );
					
					// Only the list that belongs to the method's type is loaded. The other lists
					// keep their empty start values.
					switch( (int)m_discType )
					{
						case (int)E_DiscoveryType.V1V2ADDRESSSWEEP:
							m_IPAddressList = m_discovery.GetSweepAddressList( m_methodKey );
							break;
						
						// An undefined type loads the sweep address list just as an address sweep
						// does.
						case (int)E_DiscoveryType.UNDEFINED:
							m_IPAddressList = m_discovery.GetSweepAddressList( m_methodKey );
							break;
						
						case (int)E_DiscoveryType.IPADDRESSRANGEBROADCAST:
						{
							IAddressList anetip = null;
							ArrayList	bDontCare = null;
							// Each broadcast address is turned into a SubnetAddress from its
							// network address, mask and comment, and added to the list that the
							// SubnetAddresses property exposes.
							m_discovery.GetBroadcastProperties( m_methodKey, out anetip, out bDontCare );
							if( anetip != null ) 
							{
								foreach( IXrxAddress addr in anetip )
								{
									SubnetAddress subnetAddress = new SubnetAddress( addr.IpAddress.NetworkAddress.ToString(), addr.IpAddress.Mask.ToString(), addr.Comment );
									m_SubnetAddresses.Add( subnetAddress );
								}
							}
							break;
						}
						
						case (int)E_DiscoveryType.COMPUTER:
						{
							bool Dontcare;
							// The domain list is fetched without the method key, and the second
							// result is ignored.
							m_discovery.GetCompDiscProperties( out m_DomainList, out Dontcare );
							break;
						}

						case (int)E_DiscoveryType.IPXSERVERNAME:
						{
							ArrayList iPXListEntryD = null;
							ArrayList iPXListEntry = null;
							// IPX lookups go by method name, not by key. The first out list holds
							// the available servers and the second holds the chosen ones.
							m_discovery.GetIPXServerProperties( m_methodName, out iPXListEntryD, out iPXListEntry );
							if( iPXListEntry != null ) 
							{
								foreach( IpxListEntry entry in iPXListEntry ) 
								{
									m_IpxServerList.Add( entry );
								}
							}
							if( iPXListEntryD != null ) 
							{
								foreach( IpxListEntry entry in iPXListEntryD ) 
								{
									m_IpxServersAvailableList.Add( entry );
								}
							}
							break;
						}

						case (int)E_DiscoveryType.IPXADDRESS:
						{
							ArrayList iPXListEntryD = null;
							ArrayList iPXListEntry = null;
							// The out arguments come in the opposite order from the server case.
							// Here the second list holds the chosen addresses and the first holds
							// the available ones.
							m_discovery.GetIPXAddressProperties( m_methodName, out iPXListEntry, out iPXListEntryD );
							if( iPXListEntryD != null ) 
							{
								foreach( IpxListEntry entry in iPXListEntryD ) 
								{
									m_IpxAddressList.Add( entry );
								}
							}
							if( iPXListEntry != null ) 
							{
								foreach( IpxListEntry entry in iPXListEntry ) 
								{
									m_IpxAddressesAvailableList.Add( entry );
								}
							}
							break;
						}
					}
					
					// The schedule is found by the method name plus "-Discovery", so it follows
					// m_methodName. The Name setter renames that event when the method is renamed.
					m_schedule = new SchedulerEvent( GS, m_methodName + "-Discovery" );
				} // end if
			} // end try
			catch( ArgumentOutOfRangeException exc )
			{
				System.Text.StringBuilder sb = new System.Text.StringBuilder();
				sb = ExceptionHandler();
				sb.AppendLine( exc.ToString() );
				Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError( sb.ToString() );
			} // end catch
			catch( NotSupportedException notsupexc )
			{
				System.Text.StringBuilder sb = new System.Text.StringBuilder();
				sb = ExceptionHandler();
				sb.AppendLine( notsupexc.ToString() );
				Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError( sb.ToString() );
			} // end catch
			catch( IndexOutOfRangeException indexexc )
			{
				System.Text.StringBuilder sb = new System.Text.StringBuilder();
				sb = ExceptionHandler();
				sb.AppendLine( indexexc.ToString() );
				Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError( sb.ToString() );
			} // end catch
			catch( TypeLoadException typeexc )
			{
				System.Text.StringBuilder sb = new System.Text.StringBuilder();
				sb = ExceptionHandler();
				sb.AppendLine( typeexc.ToString() );
				Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError( sb.ToString() );
			} // end catch
			catch( ObjectDisposedException disposeexc )
			{
				System.Text.StringBuilder sb = new System.Text.StringBuilder();
				sb = ExceptionHandler();
				sb.AppendLine( disposeexc.ToString() );
				Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError( sb.ToString() );
			} // end catch
			catch( ArgumentNullException exc )
			{
				System.Text.StringBuilder sb = new System.Text.StringBuilder();
				sb = ExceptionHandler();
				sb.AppendLine( exc.ToString() );
				Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError( sb.ToString() );
			} // end catch
			catch( ArgumentException exc )
			{
				System.Text.StringBuilder sb = new System.Text.StringBuilder();
				sb = ExceptionHandler();
				sb.AppendLine( exc.ToString() );
				Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError( sb.ToString() );
			} // end catch
			catch( FormatException exc )
			{
				System.Text.StringBuilder sb = new System.Text.StringBuilder();
				sb = ExceptionHandler();
				sb.AppendLine( exc.ToString() );
				Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError( sb.ToString() );
			} // end catch
			catch( OverflowException exc )
			{
				System.Text.StringBuilder sb = new System.Text.StringBuilder();
				sb = ExceptionHandler();
				sb.AppendLine( exc.ToString() );
				Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError( sb.ToString() );
			} // end catch
			catch( SqlException sqlexc )
			{
				System.Text.StringBuilder sb = new System.Text.StringBuilder();
				sb = ExceptionHandler();
				sb.AppendLine( sqlexc.ToString() );
				Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError( sb.ToString() );
			} // end catch
			catch( System.IO.IOException exc )
			{
				System.Text.StringBuilder sb = new System.Text.StringBuilder();
				sb = ExceptionHandler();
				sb.AppendLine( exc.ToString() );
				Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError( sb.ToString() );
			} // end catch
			catch( ConfigurationErrorsException exc )
			{
				System.Text.StringBuilder sb = new System.Text.StringBuilder();
				sb = ExceptionHandler();
				sb.AppendLine( exc.ToString() );
				Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError( sb.ToString() );
			} // end catch
			catch( InvalidOperationException exc )
			{
				System.Text.StringBuilder sb = new System.Text.StringBuilder();
				sb = ExceptionHandler();
				sb.AppendLine( exc.ToString() );
				Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError( sb.ToString() );
			} // end catch
			catch( InvalidCastException exc )
			{
				System.Text.StringBuilder sb = new System.Text.StringBuilder();
				sb = ExceptionHandler();
				sb.AppendLine( exc.ToString() );
				Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError( sb.ToString() );
			} // end catch
			catch( System.Configuration.Provider.ProviderException exc )
			{
				System.Text.StringBuilder sb = new System.Text.StringBuilder();
				sb = ExceptionHandler();
				sb.AppendLine( exc.ToString() );
				Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError( sb.ToString() );
			} // end catch
			catch( Exception e ) when( e is SqlException || e is ArgumentException || e is ArgumentNullException || e is InvalidOperationException || e is System.NullReferenceException || e is ArgumentOutOfRangeException || ( e != null ) )
			{
				System.Text.StringBuilder sb = new System.Text.StringBuilder();
				sb = ExceptionHandler();
				sb.AppendLine( e.ToString() );
				Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError( sb.ToString() );
	        }
		} // end InitializeFromMethodPK

		/// <summary>
		/// Writes the timeout and retry to the store on every call, but records a change detail
		/// only when one of the two values differs. A timeout of -1 means the system default is
		/// used.
		/// </summary>
		public void SetTimeoutRetry( int timeout, int retry )
		{
			if( timeout != m_timeOut || retry != m_retry )
			{
				int sysTimeout, sysRetry;
				m_discovery.GetSystemDefaultTimeOutRetry( out sysTimeout, out sysRetry );
				
				// When the old timeout was -1, the old values shown in the log are the system
				// defaults rather than -1. Likewise, a new timeout of -1 is shown as the defaults.
				if( m_timeOut == -1 )
				{
					AddChangeDetailCommunicationSettings( "SDE_USE_SYSTEM_DEFAULT", "SDE_SPECIFY", sysTimeout.ToString(), timeout.ToString(), sysRetry.ToString(), retry.ToString() );
				} // end if
				else if( timeout == -1 )
				{
					AddChangeDetailCommunicationSettings( "SDE_SPECIFY", "SDE_USE_SYSTEM_DEFAULT", m_timeOut.ToString(), sysTimeout.ToString(), m_retry.ToString(), sysRetry.ToString() );
				} // end else if
				else
				{
					AddChangeDetailCommunicationSettings( "SDE_SPECIFY", "SDE_SPECIFY", m_timeOut.ToString(), timeout.ToString(), m_retry.ToString(), retry.ToString() );
				} // end else
				
				
				
			} // end if

			m_discovery.SetTimeOutRetry( m_methodKey, timeout, retry );
			m_timeOut = timeout;
			m_retry = retry;

		} // end SetTimeoutRetry

		//---------------------------------------
		
		public void CreateListOfPropertyChangesForNewDiscoveryMethod()
		{
			mListOfPropertyChanges.Clear();
			
			//Name:
			AddChangeDetailName(string.Empty, m_methodName);
			
			//Comment:
			AddChangeDetailComment(string.Empty, m_comment);
			
			//Communication Settings:
			if (m_timeOut == -1)
			{
				int sysTimeout, sysRetry;
				m_discovery.GetSystemDefaultTimeOutRetry(out sysTimeout, out sysRetry);
				AddChangeDetailCommunicationSettings(string.Empty, "SDE_USE_SYSTEM_DEFAULT", string.Empty, sysTimeout.ToString(), string.Empty, sysRetry.ToString());
			}
			else
			{
				AddChangeDetailCommunicationSettings(string.Empty, "SDE_SPECIFY", string.Empty, m_timeOut.ToString(), string.Empty, m_retry.ToString());
			}
			
			//Discovery Applicability:
			switch (m_discType)
			{
				case E_DiscoveryType.COMPUTER:
				case E_DiscoveryType.V1V2ADDRESSSWEEP:
				case E_DiscoveryType.IPADDRESSRANGEBROADCAST:
				case E_DiscoveryType.LOCALV1V2ADDRESSSWEEP:
				case E_DiscoveryType.PPING_ADDRESSSWEEP:
				case E_DiscoveryType.IPXADDRESS:
				case E_DiscoveryType.IPXSERVERNAME:
				case E_DiscoveryType.IPPINGADDRESSSWEEP:
					AddChangeDetailApplicability(string.Empty, GetApplicabilityLocalizationEnum(m_discoveryApplicability));
					break;
			}

			// The SNMP dependency is shown only when printers are included, and only for address
			// sweep and computer methods.
			switch (m_discoveryApplicability)
			{
				case E_DISCOVERY_APPLICABILITY.PRINTERS:
				case E_DISCOVERY_APPLICABILITY.COMPUTERS_AND_PRINTERS:
					switch (m_discType)
					{
						case E_DiscoveryType.V1V2ADDRESSSWEEP:
						case E_DiscoveryType.COMPUTER:
							AddChangeDetailSnmpDependency(string.Empty, GetSnmpDependencyLocalizationEnum(m_snmpDependency));
							break;
					}
					break;
			}

			// The ICMP dependency follows the same type rule but requires computers. The
			// detailed-properties setting is shown for any method that includes computers.
			switch (m_discoveryApplicability)
			{
				case E_DISCOVERY_APPLICABILITY.COMPUTERS:
				case E_DISCOVERY_APPLICABILITY.COMPUTERS_AND_PRINTERS:
					switch (m_discType)
					{
						case E_DiscoveryType.V1V2ADDRESSSWEEP:
						case E_DiscoveryType.COMPUTER:
							AddChangeDetailIcmpDependency(string.Empty, GetIcmpDependencyLocalizationEnum(m_icmpDependency));
							break;
					}

					AddChangeDetailDetailedComputerProperties(string.Empty, GetDetailedComputerPropertiesLocalizationEnum(m_detailedComputerProperties));
					break;
			}

			//IP Address(es)
			if (m_discType == E_DiscoveryType.V1V2ADDRESSSWEEP)
			{
				AddChangeDetailIPAddressAutomaticImport(string.Empty, GetIPAddressAutomaticImportLocalizationEnum(m_IPAddressAutomaticImport));
			} // end if

			// The import file path is logged whenever automatic import is on, whatever the
			// discovery type.
			if (m_IPAddressAutomaticImport)
			{
				AddChangeDetailIPAddressAutomaticImportFileUnc(string.Empty, m_IPAddressAutomaticImportFileUnc);
			} // end if

			switch (m_discType)
			{
				case E_DiscoveryType.V1V2ADDRESSSWEEP:
					AddChangeDetailIPAddressList(string.Empty, GetIPAddressList(m_IPAddressList));
					break;
				
				case E_DiscoveryType.IPADDRESSRANGEBROADCAST:
					AddChangeDetailSubnetAddresses(string.Empty, GetSubnetAddresses(m_SubnetAddresses));
					break;
				
				case E_DiscoveryType.COMPUTER:
					AddChangeDetailDomainList(string.Empty, GetDomainList(m_DomainList));
					break;
			
				case E_DiscoveryType.IPXSERVERNAME:
					AddChangeDetailIpxServerList(string.Empty, GetIpxServerList(m_IpxServerList));
					break;

				case E_DiscoveryType.IPXADDRESS:
					AddChangeDetailIpxAddressList(string.Empty, GetIpxAddressList(m_IpxAddressList));
					break;
			}

			// A null old schedule marks the schedule as newly set.
			AddChangeDetailSchedule(null, m_schedule);
			
			//Limitation
			switch (m_discType)
			{
				case E_DiscoveryType.IPROUTERHOP:
				case E_DiscoveryType.LOCALV1V2ADDRESSSWEEP:
				case E_DiscoveryType.IPPINGADDRESSSWEEP:
					AddChangeDetailHopCount(string.Empty, GetHopCount(m_hopCount));
					break;

				default:
					break;
			}
			
			switch (m_discoveryApplicability)
			{
				case E_DISCOVERY_APPLICABILITY.COMPUTERS:
				case E_DISCOVERY_APPLICABILITY.COMPUTERS_AND_PRINTERS:
					switch (m_discType)
					{
						case E_DiscoveryType.COMPUTER:
						{
							AddChangeDetailComputerDomainToQueryAllComputerAddresses(string.Empty, GetComputerDomainToQueryAllComputerAddressesLocalizationEnum(m_computerDomainToQueryAllComputerAddresses));
							AddChangeDetailComputerDomainToAddAllComputers(string.Empty, GetComputerDomainToAddAllComputers(m_computerDomainToAddAllComputers));
							break;
						}
						default:
							break;
					}
					break;

				default:
					break;
			}
		} // end CreateListOfPropertyChangesForNewDiscoveryMethod
		
		//---------------------------------------
		
		string GetApplicabilityLocalizationEnum(E_DISCOVERY_APPLICABILITY applicability)
		{
			switch (applicability)
			{
				case E_DISCOVERY_APPLICABILITY.COMPUTERS:
					return "SDE_COMPUTERS";
				
				case E_DISCOVERY_APPLICABILITY.COMPUTERS_AND_PRINTERS:
					return "SDE_COMPUTERS_PRINTERS";
				
				case E_DISCOVERY_APPLICABILITY.PRINTERS:
					return "SDE_PRINTERS";
				
				default:
					return "SDE_NONE";
			}
		} // end getApplicabilityLocalizationEnum
		
		//---------------------------------------
		
		string GetComputerDomainToAddAllComputers(bool computerDomainToAddAllComputers)
		{
			if (computerDomainToAddAllComputers == true)
			{
				return "SDE_ADD_ALL_QUERIED";
			}
			else
			{
				return "SDE_ONLY_ADD_COMPUTERS";
			}
		} // end GetComputerDomainToAddAllComputers
		
		//---------------------------------------
		
		string GetComputerDomainToQueryAllComputerAddressesLocalizationEnum(bool computerDomainToQueryAllComputerAddresses)
		{
			if (computerDomainToQueryAllComputerAddresses == true)
			{
				return "SDE_QUERY_ALL_COMPUTER";
			}
			else
			{
				return "SDE_ONLY_QUERY_COMPUTERS";
			}
		} // end GetComputerDomainToQueryAllComputerAddressesLocalizationEnum
		
		//---------------------------------------
		
		string GetDetailedComputerPropertiesLocalizationEnum(bool detailedComputerProperties)
		{
			if (detailedComputerProperties == true)
			{
				return "SDE_BASIC_DETAILED_PROPERTIES";
			}
			else
			{
				return "SDE_BASIC_PROPERTIES";
			}
		} // end GetDetailedComputerPropertiesLocalizationEnum
		
		//---------------------------------------
		
		string GetDomainList(CompDomainsCollection domainList)
		{
			// Joins only the domains whose ManagedDomain is TRUE, as "a, b". The trailing ", " is
			// then cut off, so an empty or null list gives "".
			System.Text.StringBuilder domainNames = new System.Text.StringBuilder();
			
			if (domainList != null)
			{
				for (int i = 0; i < domainList.Count; i++)
				{
					if (domainList[i].ManagedDomain == CompDomain.TRISTATE.TRUE)
					{
						domainNames.AppendFormat("{0}, ", domainList[i].DomainName);
					}
				}
				
				if (domainNames.Length > 0)
				{
					domainNames.Length -= 2;
				}
			}
			
			return domainNames.ToString();
		} // end GetDomainList
		
		//---------------------------------------
		
		string GetHopCount(int hopCount)
		{
			// -1 means no hop limit. It is shown as the "all within" key that fits the discovery
			// type, and any other value is shown as its number.
			if (hopCount == -1)
			{
				switch (m_discType)
				{
					case E_DiscoveryType.LOCALV1V2ADDRESSSWEEP:
					case E_DiscoveryType.IPPINGADDRESSSWEEP:
						return "SDE_ALL_SUBNETS_WITHIN";

					case E_DiscoveryType.IPROUTERHOP:
					default:
						return "SDE_ALL_NETWORKS_WITHIN";
				}
			}
			else
			{
				return hopCount.ToString();
			}
		} // end GetHopCount

		//---------------------------------------
		
		string GetIcmpDependencyLocalizationEnum(bool dependency)
		{
			if (dependency == true)
			{
				return "SDE_DO_NOTHING_ICMP";
			}
			else
			{
				return "SDE_PROBE_FURTHER_ICMP";
			}
		} // end GetIcmpDependencyLocalizationEnum
		
		//---------------------------------------
		
		string GetIPAddressAutomaticImportLocalizationEnum(bool ipAddressAutomaticImport)
		{
			if (ipAddressAutomaticImport == true)
			{
				return "SDE_AUTOMATICALLY_RETRIEVED_IP";
			}
			else
			{
				return "SDE_MANUALLY_SPECIFIED_IP";
			}
		} // end GetIPAddressAutomaticImportLocalizationEnum
		
		//---------------------------------------
		
		string GetIPAddressList(IAddressList ipAddressList)
		{
			System.Text.StringBuilder ipAddresses = new System.Text.StringBuilder();
			
			if (ipAddressList != null)
			{
				for (int i = 0; i < ipAddressList.Count; i++)
				{
					// Each address is shown in its "UI" text form, and the last separator is cut
					// off, so three addresses give "a, b, c".
					ipAddresses.AppendFormat("{0}, ", ipAddressList[i].ToString("UI"));
				}
				
				if (ipAddresses.Length > 0)
				{
					ipAddresses.Length -= 2;
				}
			}
			
			return ipAddresses.ToString();
		} // end GetIPAddressList
		
		//---------------------------------------
		
		string GetIpxAddressList(List<IpxListEntry> ipxAddressList)
		{
			System.Text.StringBuilder ipxAddresses = new System.Text.StringBuilder();
			
			if (ipxAddressList != null)
			{
				foreach (IpxListEntry entry in ipxAddressList)
				{
					// Each entry is shown as external:address.
					ipxAddresses.AppendFormat("{0}:{1}, ", entry.ipxExternal, entry.ipxAddress);
				}
				
				if (ipxAddresses.Length > 0)
				{
					ipxAddresses.Length -= 2;
				}
			}
			
			return ipxAddresses.ToString();
		} // end GetIpxAddressList
		
		//---------------------------------------
		
		string GetIpxServerList(List<IpxListEntry> ipxServerList)
		{
			System.Text.StringBuilder serverNames = new System.Text.StringBuilder();
			
			if (ipxServerList != null)
			{
				foreach (IpxListEntry entry in ipxServerList)
				{
					serverNames.AppendFormat("{0}, ", entry.ipxSrvName);
				}
				
				if (serverNames.Length > 0)
				{
					serverNames.Length -= 2;
                } // end if
			} // end if
			
			return serverNames.ToString();
		} // end GetIpxServerList
		
		//---------------------------------------
		
		string GetSnmpDependencyLocalizationEnum(bool dependency)
		{
			if (dependency == true)
			{
				return "SDE_DO_NOTHING_SNMP";
			}
			else
			{
				return "SDE_PROBE_FURTHER_SNMP";
			}
		} // end GetSnmpDependencyLocalizationEnum
		
		//---------------------------------------
		
		string GetSubnetAddresses(List<SubnetAddress> subnetAddresses)
		{
			System.Text.StringBuilder subnetAddressStrings = new System.Text.StringBuilder();
			
			if (subnetAddresses != null)
			{
				for (int i = 0; i < subnetAddresses.Count; i++)
				{
					subnetAddressStrings.AppendFormat("{0}, ", subnetAddresses[i].ToString("UI"));
				}
				
				if (subnetAddressStrings.Length > 0)
				{
					subnetAddressStrings.Length -= 2;
				}
			}
			
			return subnetAddressStrings.ToString();
		} // end GetSubnetAddresses
		
		//---------------------------------------
		
		void AddChangeDetailApplicability(string oldValue, string newValue)
		{
			mListOfPropertyChanges.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_DISCOVERY_APPLICABILITY", oldValue, newValue));
		} // end AddChangeDetailApplicability
		
		//---------------------------------------
		
		void AddChangeDetailComment(string oldValue, string newValue)
		{
			mListOfPropertyChanges.Add(LogEntryDetailChange.CreateForStringLiteralValues("SDE_COMMENT", oldValue, newValue));
		} // end AddChangeDetailComment
		
		//---------------------------------------
		
		void AddChangeDetailCommunicationSettings(string oldCommunicationSettings, string newCommunicationSettings, string oldTimeout, string newTimeout, string oldRetry, string newRetry)
		{
			mListOfPropertyChanges.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues(
				"SDE_COMMUNICATION_SETTINGS", oldCommunicationSettings, newCommunicationSettings));
			
			string oldTimeoutFormat = "";
			
			if (!string.IsNullOrEmpty(oldTimeout))
			{
				oldTimeoutFormat = "SDE_FMTSTR_SECONDS";
			}
			
			mListOfPropertyChanges.Add(LogEntryDetailChange.CreateForStringFormattedValues(
				"SDE_TIMEOUT", oldTimeoutFormat, oldTimeout, "SDE_FMTSTR_SECONDS", newTimeout));
			mListOfPropertyChanges.Add(LogEntryDetailChange.CreateForStringFormattedValues(
				"SDE_RETRIES", "SDE_FMTSTR", oldRetry, "SDE_FMTSTR", newRetry));
		} // end AddChangeDetailCommunicationSettings
		
		//---------------------------------------
		
		void AddChangeDetailComputerDomainToAddAllComputers(string oldValue, string newValue)
		{
			mListOfPropertyChanges.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_COMPUTERS_ADD_APPLICATION", oldValue, newValue));
		} // end AddChangeDetailComputerDomainToAddAllComputers
		
		//---------------------------------------
		
		void AddChangeDetailComputerDomainToQueryAllComputerAddresses(string oldValue, string newValue)
		{
			mListOfPropertyChanges.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_COMPUTER_ADDRESSES_QUERY", oldValue, newValue));
		} // end AddChangeDetailComputerDomainToQueryAllComputerAddresses
		
		//---------------------------------------
		
		void AddChangeDetailDetailedComputerProperties(string oldValue, string newValue)
		{
			mListOfPropertyChanges.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_COMPUTER_PROPERTIES_RETRIEVE", oldValue, newValue));
		} // end AddChangeDetailDetailedComputerProperties
		
		//---------------------------------------
		
		void AddChangeDetailDomainList(string oldValue, string newValue)
		{
			mListOfPropertyChanges.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_DOMAINS", oldValue, newValue));
		} // end AddChangeDetailDomainList
		
		//---------------------------------------

		void AddChangeDetailHopCount(string oldValue, string newValue)
		{
			string sde_all_hop_count = "";
			string sde_number_hop_count = "";

			switch (m_discType)
			{
				case E_DiscoveryType.LOCALV1V2ADDRESSSWEEP:
				case E_DiscoveryType.IPPINGADDRESSSWEEP:
					sde_all_hop_count = "SDE_ALL_SUBNETS_WITHIN";
					sde_number_hop_count = "SDE_LIMIT_SUBNET_SCAN2";
					break;

				case E_DiscoveryType.IPROUTERHOP:
					sde_all_hop_count = "SDE_ALL_NETWORKS_WITHIN";
			        sde_number_hop_count = "SDE_LIMIT_NETWORK_SCAN1";
					break;
				
				default:
					break;
			}

			//might not be used in log entry; create just once
			LogEntryDetailChangeOldValue logOldValue = null;
			LogEntryDetailChangeNewValue logNewValue = null;
			
			string logOldValueFormat = oldValue;
			string logNewValueFormat = newValue;
			// Numbers go into the limit format, the "all within" key is left out, and so is an
			// empty string. This means a new method logs only its new side.
			if (!string.IsNullOrEmpty(oldValue) && oldValue != sde_all_hop_count)
			{
				logOldValueFormat = sde_number_hop_count;
				logOldValue = new LogEntryDetailChangeOldValue(logOldValueFormat, LogEntryFormatStringTypes.FormatsForOneOrderedValue);
				logOldValue.ValueParts.Add(new LogEntryDetailChangeOldValuePart(oldValue, LogEntryValueTypes.Literal));
			} // end if
			
			if (!string.IsNullOrEmpty(newValue) && newValue != sde_all_hop_count)
			{
				logNewValueFormat = sde_number_hop_count;
				logNewValue = new LogEntryDetailChangeNewValue(logNewValueFormat, LogEntryFormatStringTypes.FormatsForOneOrderedValue);
				logNewValue.ValueParts.Add(new LogEntryDetailChangeNewValuePart(newValue, LogEntryValueTypes.Literal));
			} // end if
			
			// The property name stays empty for types that have no hop limit.
			string propertyName = "";
			switch (m_discType)
			{
				case E_DiscoveryType.LOCALV1V2ADDRESSSWEEP:
				case E_DiscoveryType.IPPINGADDRESSSWEEP:
					propertyName = "SDE_METHOD_SCANNING_SUBNETS";
					break;
				
				case E_DiscoveryType.IPROUTERHOP:
					propertyName = "SDE_METHOD_SCANNING_SERVERS";
					break;
				
				default:
					break;
			}
			
			LogEntryDetailChange detail = new LogEntryDetailChange(propertyName);
			if (logOldValue != null)
			{
				detail.OldValues.Add(logOldValue);
			} // end if
			
			if (logNewValue != null)
			{
				detail.NewValues.Add(logNewValue);
			} // end if
			
			mListOfPropertyChanges.Add(detail);
		} // end AddChangeDetailHopCount

		//---------------------------------------
		
		void AddChangeDetailIcmpDependency(string oldValue, string newValue)
		{
			mListOfPropertyChanges.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_ICMP_DEPENDENCY_COMPUTER", oldValue, newValue));
		} // end AddChangeDetailIcmpDependency
		
		//---------------------------------------
		
		void AddChangeDetailIPAddressAutomaticImport(string oldValue, string newValue)
		{
			mListOfPropertyChanges.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_ADDRESSING_MODE", oldValue, newValue));
		} // end AddChangeDetailIPAddressAutomaticImport
		
		//---------------------------------------
		
		void AddChangeDetailIPAddressAutomaticImportFileUnc(string oldValue, string newValue)
		{
			mListOfPropertyChanges.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_FILE_NAME_UNC", oldValue, newValue));
		} // end AddChangeDetailIPAddressAutomaticImportFileUnc
		
		//---------------------------------------
		
		void AddChangeDetailIPAddressList(string oldValue, string newValue)
		{
			mListOfPropertyChanges.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_CURRENT_IP_ADDRESSES", oldValue, newValue));
		} // end AddChangeDetailIPAddressList
		
		//---------------------------------------
		
		void AddChangeDetailIpxAddressList(string oldValue, string newValue)
		{
			mListOfPropertyChanges.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_CURRENT_IPX_ADDRESSES", oldValue, newValue));
		} // end AddChangeDetailIpxAddressList
		
		//---------------------------------------
		
		void AddChangeDetailIpxServerList(string oldValue, string newValue)
		{
			mListOfPropertyChanges.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_CURRENT_IPX_SERVERS", oldValue, newValue));
		} // end AddChangeDetailIpxServerList
		
		//---------------------------------------
		
		void AddChangeDetailName(string oldValue, string newValue)
		{
			mListOfPropertyChanges.Add(LogEntryDetailChange.CreateForStringLiteralValues("SDE_NAME", oldValue, newValue));
		} // end AddChangeDetailName
		
		//---------------------------------------

		void AddChangeDetailSchedule(SchedulerEvent oldValue, SchedulerEvent newValue)
		{
			Common.LogEntryAddChangeDetailSchedule(oldValue, newValue, ref mListOfPropertyChanges);
		} // end AddChangeDetailSchedule

		//---------------------------------------
		
		void AddChangeDetailSnmpDependency(string oldValue, string newValue)
		{
			mListOfPropertyChanges.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_SNMP_V1V2_DEPENDENCY", oldValue, newValue));
		} // end AddChangeDetailSnmpDependency
		
		//---------------------------------------
		
		void AddChangeDetailSubnetAddresses(string oldValue, string newValue)
		{
			mListOfPropertyChanges.Add(LogEntryDetailChange.CreateForStringLocalizationEnumValues("SDE_SUBNETS", oldValue, newValue));
		} // end AddChangeDetailSubnetAddresses
		
		//---------------------------------------
		
		
		


		#region Properties
		
		public List<LogEntryDetailChange> ListOfPropertyChanges
		{
			get { return mListOfPropertyChanges; }
		} // end prop ListOfPropertyChanges
		
		//---------------------------------------
		
		public E_DiscoveryType Type { 
			get { return m_discType; }
		} // end prop Type

		public string NameOriginal
		{
			get { return m_methodNameOriginal; }
		} // end NameOriginal
		
		
		//---------------------------------------

		public string Name
		{
            get { return m_methodName; }
            set {
                // Renames the method in the store and renames its schedule event, so the schedule
                // keeps the "name-Discovery" form. The old name is needed to find the event, so
                // m_methodName changes last.
                if (value != m_methodName)  //make sure we change name in all other tables like scheduler
                {
                    AddChangeDetailName(m_methodName, value);
                    m_discovery.ChangeMethodName(m_methodKey, value);
                    SchedulerEvent eventX = new SchedulerEvent(GS, m_methodName + "-Discovery");
                    eventX.Param = value;
                    eventX.EventName = value + "-Discovery";
                    m_methodName = value;
                } // end if
            } // end set
		} // end prop Name



		//---------------------------------------
        
		public string Comment
        {
            get { return m_comment; }
            set {
                if( value != m_comment )
                {
					AddChangeDetailComment(m_comment, value);
					m_discovery.ChangeMethodComment(m_methodKey, value);
					m_comment = value;
				} // end if
            } // end set
		} // end prop Comment

		

		//---------------------------------------
        
		public int MethodKey
		{
            get { return m_methodKey; }
		} // end prop MethodKey

		//---------------------------------------

		public int Timeout {
			get { return m_timeOut; }
		} // end prop Timeout

		//---------------------------------------

		public int Retry {
			get { return m_retry; }
		} // end prop Retry

		//---------------------------------------

		public E_DISCOVERY_APPLICABILITY Applicability {
			get { return m_discoveryApplicability; }
			set {
				if (value != m_discoveryApplicability)
				{
					AddChangeDetailApplicability(GetApplicabilityLocalizationEnum(m_discoveryApplicability), GetApplicabilityLocalizationEnum(value));
				} // end if

				// The store is written even when the value is unchanged. Only the log entry
				// depends on a real change, and the other setters follow the same rule.
				m_discovery.SetApplicability( m_methodKey, value );
				m_discoveryApplicability = value;
			} // end set
		} // end prop Applicability

		//---------------------------------------

		public bool SnmpDependency {
			get { return m_snmpDependency; }
			set {
				if (value != m_snmpDependency)
				{
					AddChangeDetailSnmpDependency(GetSnmpDependencyLocalizationEnum(m_snmpDependency), GetSnmpDependencyLocalizationEnum(value));
				} // end if
				m_discovery.SetSnmpDependency( m_methodKey, value );
				m_snmpDependency = value;
			} // end set
		} // end prop SnmpDependency

		//---------------------------------------

		public bool IcmpDependency {
			get { return m_icmpDependency; }
			set {
				if (value != m_icmpDependency)
				{
					AddChangeDetailIcmpDependency(GetIcmpDependencyLocalizationEnum(m_icmpDependency), GetIcmpDependencyLocalizationEnum(value));
				} // end if
				m_discovery.SetIcmpDependency( m_methodKey, value );
				m_icmpDependency = value;
			} // end set
		} // end prop IcmpDependency

		//---------------------------------------

		public bool DetailedComputerProperties {
			get { return m_detailedComputerProperties; }
			set {
				// Ignored unless the method includes computers. In that case nothing is stored or
				// logged.
				if( m_discoveryApplicability == E_DISCOVERY_APPLICABILITY.COMPUTERS || m_discoveryApplicability == E_DISCOVERY_APPLICABILITY.COMPUTERS_AND_PRINTERS )
				{
					if (value != m_detailedComputerProperties)
					{
						AddChangeDetailDetailedComputerProperties(GetDetailedComputerPropertiesLocalizationEnum(m_detailedComputerProperties), GetDetailedComputerPropertiesLocalizationEnum(value));
					} // end if
	            
	            
					m_discovery.SetDetailedComputerProperties( m_methodKey, value );
					m_detailedComputerProperties = value;
	            
				} // end if
			} // end set
		} // end prop DetailedComputerProperties

		//---------------------------------------
		
		public bool IPAddressAutomaticImport
		{
			get { return m_IPAddressAutomaticImport; }
			set
			{
				if (m_IPAddressAutomaticImport != value)
				{
					AddChangeDetailIPAddressAutomaticImport(GetIPAddressAutomaticImportLocalizationEnum(m_IPAddressAutomaticImport), GetIPAddressAutomaticImportLocalizationEnum(value));
				} // end if

				m_discovery.SetAutoImportBit( m_methodKey, value );
				m_IPAddressAutomaticImport = value;
			} // end set
		} // end prop IPAddressAutomaticImport

		//---------------------------------------

		public string IPAddressAutomaticImportFileUnc
		{
			get { return m_IPAddressAutomaticImportFileUnc; }
			set {
				// Ignored while automatic import is off, so turn automatic import on before
				// setting the path.
				if( m_IPAddressAutomaticImport ) 
				{
					if (m_IPAddressAutomaticImportFileUnc != value)
					{
						AddChangeDetailIPAddressAutomaticImportFileUnc(m_IPAddressAutomaticImportFileUnc, value);
					} // end if

					m_discovery.SetImportUNC( m_methodKey, value );
					m_IPAddressAutomaticImportFileUnc = value;
				} // end if
			} // end set
		} // end prop IPAddressAutomaticImportFileUnc

				//---------------------------------------

		public bool RunSet { get; set; }

        public IAddressList IPAddressList
		{
            get { return m_IPAddressList; }
			set {
				bool different = false;
				if (m_IPAddressList == null && value == null)
				{
					different = false;
				} // end if
				else if (m_IPAddressList != null)
				{
					// This compares by reference, so a different list object with the same
					// addresses still counts as a change.
					different = !(m_IPAddressList == value);
				} // end else if
				
				if (different)
				{
					AddChangeDetailIPAddressList(GetIPAddressList(m_IPAddressList), GetIPAddressList(value));
				} // end if
				
                // A null or empty list is stored as empty sweep properties. Both branches write to
                // the store only for a defined type or when RunSet is set.
                if( value == null || value.Count <= 0 ) 
                {
					if( m_discType != E_DiscoveryType.UNDEFINED || RunSet == true )
						m_discovery.SetSweepProperties( m_methodKey, new ArrayList(), new ArrayList(), new ArrayList(), false );
				} // end if
                else
                {
					if( m_discType != E_DiscoveryType.UNDEFINED || RunSet == true )
					{
						RunSet = false;
                        m_discovery.SetSweepProperties( m_methodKey, value, false );
					} // end if
				} // end else

                m_IPAddressList = value;
			}
		} // end prop IPAddressList

		//---------------------------------------

		public List<SubnetAddress> SubnetAddresses
		{
			get { return m_SubnetAddresses; }
			set
			{
				bool different = false;
				if (m_SubnetAddresses == null && value == null)
				{
					different = false;
				} // end if
				else if ((m_SubnetAddresses == null && value != null) && value.Count > 0)
				{
					different = true;
				} // end else if
				else if ((m_SubnetAddresses != null && m_SubnetAddresses.Count > 0) && value == null)
				{
					different = true;
				} // end else if
				else if (m_SubnetAddresses == null || value == null)
				{
					different = false;
				} // end else if
				else if (m_SubnetAddresses.Count != value.Count)
				{
					different = true;
				} // end else if
				else
				{
					for (int i = 0; i < m_SubnetAddresses.Count; i++)
					{
						if (m_SubnetAddresses[i].ToString() != value[i].ToString())
						{
							different = true;
							break;
						} // end if
					} // end for
				} // end else
				
				if (different)
				{
					AddChangeDetailSubnetAddresses(GetSubnetAddresses(m_SubnetAddresses), GetSubnetAddresses(value));
				} // end if

				// The subnets are stored as addresses built from their IP and mask. A null value
				// stores an empty list.
				IAddressList newList = new AddressList();
				if (value != null)
				{
					foreach (SubnetAddress subnetAddress in value)
					{
						IXrxAddress xrx = new XrxAddress( subnetAddress.subNetIP, subnetAddress.subNetMask );
                        newList.Add( xrx );
                    } // end foreach
                } // end if
                m_discovery.SetBroadcastProperties( m_methodKey, newList );
				m_SubnetAddresses = value;

            } // end set
        } // end prop SubnetAddresses

		//---------------------------------------

        public CompDomainsCollection DomainList
        {
			get { return m_DomainList; }
			set {
				bool different = false;
				if (m_DomainList == null && value == null)
				{
					different = false;
				} // end if
				else if (m_DomainList == null && (value != null && value.Count > 0))
				{
					different = true;
				} // end else if
				else if ((m_DomainList != null && m_DomainList.Count > 0) && value == null)
				{
					different = true;
				} // end else if
				else if (m_DomainList == null || value == null)
				{
					different = false;
				} // end else if
				else
				{
					// Domains are matched by name, in any order. A domain that is missing, or
					// whose ManagedDomain differs, counts as a change. Domains that exist only in
					// the old list are not looked for.
					for (int i = 0; i < value.Count; i++)
					{
						CompDomain cd = null;
						for (int j = 0; j < m_DomainList.Count; j++)
						{
							if (value[i].DomainName == m_DomainList[j].DomainName)
							{
								cd = m_DomainList[j];
						        break;
						    } // end if
						} // end for

                        if (cd == null)
						{
							different = true;
						    break;
					    } // end if

                        if (value[i].ManagedDomain != cd.ManagedDomain)
						{
							different = true;
							break;
						} // end if
					} // end for
				} // end else

				if (different)
				{
					AddChangeDetailDomainList(GetDomainList(m_DomainList), GetDomainList(value));
				} // end if
	    
	            m_discovery.SetCompDiscProperties( m_methodKey, value );
	            m_DomainList = value;
            } // end set

        } // end prop DomainList

		//---------------------------------------

        public List<IpxListEntry> IpxAddressList
        {
			get { return m_IpxAddressList; }
            set {
				bool different = false;
				if (m_IpxAddressList == null && value == null)
				{
					different = false;
				} // end if
				else if (m_IpxAddressList == null && (value != null && value.Count > 0))
				{
					different = true;
				} // end else if
				else if ((m_IpxAddressList != null && m_IpxAddressList.Count > 0) && value == null)
				{
					different = true;
				} // end else if
				else if (m_IpxAddressList == null || value == null)
				{
					different = false;
				} // end else if
				else if (m_IpxAddressList.Count != value.Count)
				{
					different = true;
				} // end else if
				else
				{
					// Only ipxExternal is compared, position by position, so changes to other
					// fields do not show up as a change.
					for (int i = 0; i < m_IpxAddressList.Count; i++)
					{
						if (m_IpxAddressList[i].ipxExternal != value[i].ipxExternal)
						{
							different = true;
				            break;
				        } // end if
				    } // end for
				} // end else

				if (different)
				{
					AddChangeDetailIpxAddressList(GetIpxAddressList(m_IpxAddressList), GetIpxAddressList(value));
				} // end if

                ArrayList list = new ArrayList();
				if (value != null)
				{
					foreach (IpxListEntry ilist in value)
					{
                        list.Add( ilist );
					} // end foreach
				} // end if
				
                // The store is written by method name, not key. A null value is stored as an empty
                // list.
                m_discovery.SetIPXAddressProperties( m_methodName, list );
				m_IpxAddressList = value;
			} // end set
        } // end prop IpxAddressList

		//---------------------------------------

        public List<IpxListEntry> IpxAddressesAvailableList
        {
			get { return m_IpxAddressesAvailableList; }
        } // end prop IpxAddressesAvailableList

		//---------------------------------------

		public List<IpxListEntry> IpxServerList
        {
			get { return m_IpxServerList; }
            set {
				bool different = false;
				if (m_IpxServerList == null && value == null)
				{
					different = false;
				} // end if
				else if (m_IpxServerList == null && (value != null && value.Count > 0))
				{
					different = true;
				} // end else if
				else if ((m_IpxServerList != null && m_IpxServerList.Count > 0) && value == null)
				{
					different = true;
				} // end else if
				else if (m_IpxServerList == null || value == null)
				{
					different = false;
				} // end else if
				else if (m_IpxServerList.Count != value.Count)
				{
					different = true;
				} // end else if
				else
				{
					for (int i = 0; i < m_IpxServerList.Count; i++)
					{
						// Servers are compared by name only, position by position.
						if (m_IpxServerList[i].ipxSrvName != value[i].ipxSrvName)
						{
							different = true;
				            break;
				        } // end if
				    } // end for
				} // end else

				if (different)
				{
					AddChangeDetailIpxServerList(GetIpxServerList(m_IpxServerList), GetIpxServerList(value));
				} // end if

                ArrayList list = new ArrayList();
				if (value != null)
				{
					foreach (IpxListEntry ilist in value)
					{
                        list.Add( ilist );
					} // end foreach
				} // end if
				
                m_discovery.SetIPXServerProperties( m_methodName, list );
				m_IpxServerList = value;
			} // end set
        } // end prop IpxServerList

		//---------------------------------------

        public List<IpxListEntry> IpxServersAvailableList
        {
			get { return m_IpxServersAvailableList; }
        } // end prop IpxServersAvailableList

		//---------------------------------------

        public SchedulerEvent Schedule
        {
            get { return m_schedule; }
            set {
				bool different = false;
				if (m_schedule != null && value != null)
				{
					if (m_schedule.IntervalType != value.IntervalType)
					{
						different = true;
					} // end if
					else
					{
						// Two manual schedules of the same type count as equal, whatever their
						// interval or time.
						if (m_schedule.IntervalType != Obrefen.Scheduler.IntervalEnum.Manual && value.IntervalType != Obrefen.Scheduler.IntervalEnum.Manual)
						{
							if (m_schedule.Interval != value.Interval ||
								DateTime.Compare(m_schedule.NextScheduledTime, value.NextScheduledTime) != 0)
							{
								different = true;
							} // end if
						} // end if
					} // end else
				} // end if
				else if (m_schedule != null || value != null)
				{
					different = true;
				} // end else if

				if (different)
				{
					AddChangeDetailSchedule(m_schedule, value);
				} // end if
				
                m_schedule = value;
                // The new schedule is saved right away, so a null value throws here after
                // m_schedule has already been replaced.
                m_schedule.Save();
            } // end set
        } // end prop Schedule

		//---------------------------------------

        public int HopCount
        {
			get {
                return m_hopCount; 
            }
			set {
				if (value != m_hopCount)
				{
					// Old and new values are sent through GetHopCount, so -1 is logged as the "all
					// within" key for the method's type.
					AddChangeDetailHopCount(GetHopCount(m_hopCount), GetHopCount(value));
				} // end if

				m_discovery.SetHopCount( m_methodKey, value );
				int i = m_discovery.GetHopCount( m_methodKey );
				m_hopCount = value;
			} // end set
        } // end prop HopCount

		/// <summary>
		/// Collects process, loaded-assembly, thread and Windows identity details that are written
		/// ahead of every exception logged by InitializeFromMethodPK, so a load failure can be
		/// traced to the account and assemblies in use.
		/// </summary>
		private System.Text.StringBuilder ExceptionHandler()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();

			sb.Append( "AppDomain.CurrentDomain.FriendlyName=" );
			sb.AppendLine( System.AppDomain.CurrentDomain.FriendlyName );
			sb.Append( "AppDomain.CurrentDomain.BaseDirectory=" );
			sb.AppendLine( System.AppDomain.CurrentDomain.BaseDirectory );
			sb.AppendLine( "Assemblies Loaded:" );

			System.Reflection.Assembly[] asms = AppDomain.CurrentDomain.GetAssemblies();
			foreach( System.Reflection.Assembly asm in  asms )
			{
				sb.Append( "Assembly.FullName=" );
				sb.AppendLine( asm.FullName );
			} // end foreach

			sb.Append( "AppDomain.GetCurrentThreadId=" );
			sb.AppendLine( AppDomain.GetCurrentThreadId().ToString() );
			sb.Append( "Thread.CurrentThread.Name=" );
			sb.AppendLine( System.Threading.Thread.CurrentThread.Name );

			System.Security.Principal.WindowsIdentity winID = System.Security.Principal.WindowsIdentity.GetCurrent();
			sb.Append( "WindowsIdentity winID Name=" );
			sb.AppendLine( winID.Name );
			sb.Append( "winID.IsAnonymous=" );
			sb.AppendLine( winID.IsAnonymous.ToString() );
			sb.Append( "winID.IsAuthenticated=" );
			sb.AppendLine( winID.IsAuthenticated.ToString() );
			sb.Append( "winID.IsGuest=" );
			sb.AppendLine( winID.IsGuest.ToString() );
			sb.Append( "winID.IsSystem=" );
			sb.AppendLine( winID.IsSystem.ToString() );

			return sb;
		} // end ExceptionHandler

		#endregion Properties

		public bool ComputerDomainToQueryAllComputerAddresses { 
			get { return m_computerDomainToQueryAllComputerAddresses; }
			set {
				if (value != m_computerDomainToQueryAllComputerAddresses)
				{
					AddChangeDetailComputerDomainToQueryAllComputerAddresses(GetComputerDomainToQueryAllComputerAddressesLocalizationEnum(m_computerDomainToQueryAllComputerAddresses), GetComputerDomainToQueryAllComputerAddressesLocalizationEnum(value));
				} // end if

				m_discovery.SetComputerDomainToQueryAllComputerAddresses( m_methodKey, value );
				m_computerDomainToQueryAllComputerAddresses = value;
			} // end set
		} // end prop ComputerDomainToQueryAllComputerAddresses

		public bool ComputerDomainToAddAllComputers { 
			get { return m_computerDomainToAddAllComputers; }
			set {
				if (value != m_computerDomainToAddAllComputers)
				{
					AddChangeDetailComputerDomainToAddAllComputers(GetComputerDomainToAddAllComputers(m_computerDomainToAddAllComputers), GetComputerDomainToAddAllComputers(value));
				} // end if

				m_discovery.SetComputerDomainToAddAllComputers( m_methodKey, value );
				m_computerDomainToAddAllComputers = value;
			} // end set
		} // end prop ComputerDomainToAddAllComputers

		public string MethodAssociationID
		{
			get { return m_MethodAssociationID; }
			// Neither this setter nor IsDiscoveryReadOnly adds a change detail.
			set { m_MethodAssociationID = value; m_discovery.SetMethodAssociationID( m_methodKey, value ); }
		} // end MethodAssociationID

		public bool IsDiscoveryReadOnly
		{
			get { return m_IsDiscoveryReadOnly; }
			set { m_IsDiscoveryReadOnly = value; m_discovery.SetReadOnly( MethodKey, value ); }
		} // end IsDiscoveryReadOnly
    } // end class NamedDiscMethod
    
} // end ns Obrefen.CWW.CWWLib
