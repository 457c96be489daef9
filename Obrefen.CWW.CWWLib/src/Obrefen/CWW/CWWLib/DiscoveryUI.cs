using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Web.UI;
using Obrefen.CWW.Discovery;
using Obrefen.CWW.DiscoveryDb.Services;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Summary description for Discovery.
	/// </summary>
	public class DiscoveryUI : Base
	{
        /// <summary>
        /// This is the different analysis pages that can be performed
        /// Currently there are three different analysis pages: Basic,
        /// Intermediate and Advanced.
        /// </summary>
        public enum QuickConfigMode
        {
            Simple,			// Basic page
            Intermediate,	// Intermediate page
            Advanced		// Advanced page
        }



        [Obsolete("Don't use DiscoveryUI(); use DiscoveryUI( GlobalSettings GS ) instead")]
        public DiscoveryUI()
        {
        }

        public DiscoveryUI( IGlobalSettings GS )
            : base(GS)
        {
        }

		/// <summary>
		/// Returns the translated string for the given discovery type.
        /// use E_DiscoveryType defined in XrxDiscovery.cs
		/// </summary>
		/// <param name="discType">discovery type</param>
		/// <param name="LangObject">LangObject</param>
		/// <param name="LangID">LangID</param>
		/// <returns>a user readable string</returns>
		public static string getDiscTypeString(Obrefen.CWW.XrxDiscoveryConst.E_DiscoveryType discType,
                                                LanguageDictionary LangObject, string LangID)
		{
			// Types without a case return an empty string. IPRANGE and IPSWEEP map to the same
			// label.
			string retVal = "";
            switch (discType)
			{
                case Obrefen.CWW.XrxDiscoveryConst.E_DiscoveryType.SNMP:
					retVal = LangObject.getString(LangID, "SDE_SNMP_V3_IP");
					break;
                case Obrefen.CWW.XrxDiscoveryConst.E_DiscoveryType.IPBCAST:
					retVal = LangObject.getString(LangID, "SDE_IP_BROADCAST");
					break;
                case Obrefen.CWW.XrxDiscoveryConst.E_DiscoveryType.IPRANGE:
					retVal = LangObject.getString(LangID, "SDE_IP_SWEEP");
					break;
                case Obrefen.CWW.XrxDiscoveryConst.E_DiscoveryType.IPXSVR:
					retVal = LangObject.getString(LangID, "SDE_IPX_SERVERS");
					break;
                case Obrefen.CWW.XrxDiscoveryConst.E_DiscoveryType.IPXRANGE:
					retVal = LangObject.getString(LangID, "SDE_IPX_ADDRESSES");
					break;
                case  Obrefen.CWW.XrxDiscoveryConst.E_DiscoveryType.IPXBCAST:
					retVal = LangObject.getString(LangID, "SDE_IPX_NETWORK_SCAN");
					break;
                case Obrefen.CWW.XrxDiscoveryConst.E_DiscoveryType.ARP:
					retVal = LangObject.getString(LangID, "SDE_IP_ARP_CACHE");
					break;
                case Obrefen.CWW.XrxDiscoveryConst.E_DiscoveryType.SUBNETSCAN:
					retVal = LangObject.getString(LangID, "SDE_IP_SUBNET_SCAN");
					break;
                case Obrefen.CWW.XrxDiscoveryConst.E_DiscoveryType.EXISTING:
					retVal = LangObject.getString(LangID, "SDE_REDISCOVER_KNOWN_PRINTERS");
					break;
                case Obrefen.CWW.XrxDiscoveryConst.E_DiscoveryType.IPDOMAIN:
					retVal = LangObject.getString(LangID, "SDE_IP_DOMAIN_SCAN");
					break;
                case Obrefen.CWW.XrxDiscoveryConst.E_DiscoveryType.IPEASY:
					retVal = LangObject.getString(LangID, "SDE_IP_EASY_DISCOVERY");
                    break;
                case Obrefen.CWW.XrxDiscoveryConst.E_DiscoveryType.IPSWEEP:    // type of sweep from MFD discovery
                    retVal = LangObject.getString(LangID, "SDE_IP_SWEEP"); 
                    break;
            }

			return retVal;
		}

        /// <summary>
        /// Returns the next time the discovery is to be performed and the method of choice to be
        /// used when performing the discovery.
        /// </summary>
        /// <param name="nextTime">the next time discovery is to be performed.  If this is set
        /// to DateTime.MaxValue it should be understood that there is no need for discovery
        /// </param>
        /// <returns>Returns the next discovery type.  If this method returns E_DiscoveryType.empty it should be
        /// understood that there was no discovery type or there is no need for a discovery
        /// to be performed</returns>
        public Obrefen.CWW.XrxDiscoveryConst.E_DiscoveryType GetNextScheduledMethod(out DateTime nextTime)
        {
            // If no future schedule matches, the caller gets DateTime.MaxValue together with
            // E_DiscoveryType.empty.
            nextTime = DateTime.MaxValue;

            // Keys must equal e_eventName exactly, since Hashtable string keys are compared
            // case-sensitively. Events with other names are ignored.
            Hashtable MethodLookup = new Hashtable();
            MethodLookup.Add("Broadcast", Obrefen.CWW.XrxDiscoveryConst.E_DiscoveryType.IPBCAST);
            MethodLookup.Add("Sweep", Obrefen.CWW.XrxDiscoveryConst.E_DiscoveryType.IPRANGE);
            MethodLookup.Add("Arp", Obrefen.CWW.XrxDiscoveryConst.E_DiscoveryType.ARP);
            MethodLookup.Add("IPXServer", Obrefen.CWW.XrxDiscoveryConst.E_DiscoveryType.IPXSVR);
            MethodLookup.Add("IPXAddress", Obrefen.CWW.XrxDiscoveryConst.E_DiscoveryType.IPXRANGE); //IPX RANGE OF ADDSSES
            MethodLookup.Add("SubnetScan", Obrefen.CWW.XrxDiscoveryConst.E_DiscoveryType.SUBNETSCAN);//Subnet Scan
            MethodLookup.Add("NetworkScan", Obrefen.CWW.XrxDiscoveryConst.E_DiscoveryType.IPXBCAST);//IPX Network Scan(broadcast first on every IPX Address)
            MethodLookup.Add("IPDomainScan", Obrefen.CWW.XrxDiscoveryConst.E_DiscoveryType.IPDOMAIN);
            MethodLookup.Add("IPEasy", Obrefen.CWW.XrxDiscoveryConst.E_DiscoveryType.IPEASY);
            MethodLookup.Add("SweepExisting", Obrefen.CWW.XrxDiscoveryConst.E_DiscoveryType.EXISTING);//Re-discovery of known printers


            Obrefen.CWW.XrxDiscoveryConst.E_DiscoveryType disc = Obrefen.CWW.XrxDiscoveryConst.E_DiscoveryType.empty;

            // Rows arrive in ascending order, so the first match in the future is the earliest.
            // Disposing the reader also closes its connection.
            using (SqlDataReader DiscRunTime = getEventsSortedByNextScheduled())
            {
                //Iterate thru all schedules, looking for next one that occures after now.
                while (DiscRunTime.Read())
                {
                    string methodName = Common.getDBString(DiscRunTime, "e_eventName");
                    if (MethodLookup.Contains(methodName))
                    {
                        DateTime scheduledTime = Common.getDBDateTime(DiscRunTime, "e_nextScheduledTime");
                        // Schedules at or before the current time are skipped rather than treated
                        // as due.
                        if (scheduledTime > DateTime.Now)
                        {
                            nextTime = scheduledTime;
                            disc = (Obrefen.CWW.XrxDiscoveryConst.E_DiscoveryType)MethodLookup[methodName];
                            break;
                        }
                    }
                }
            }
            return disc;
        }

        public SqlDataReader getEventsSortedByNextScheduled()
        {
            //get only with scheduled Type > 0 (dont need one time only)
            string sql = "select e_eventName, e_nextScheduledTime from [event] where e_intervalType > 0 order by e_nextScheduledTime ASC";

            // The connection is not disposed here. The caller must dispose the reader, which
            // closes the connection through CommandBehavior.CloseConnection.
            SqlConnection conn = new SqlConnection(this.Dsn);
            SqlCommand cmd = new SqlCommand(sql, conn);
            cmd.Connection.Open();

            return (cmd.ExecuteReader(CommandBehavior.CloseConnection));
        }

		/// <summary>
		/// Checks for whether the discovery service is running on the XDO machine.  Moved
		/// here from CWWLibCs.cs to cwwlib.
		/// </summary>
		/// <param name="page"></param>
		/// <param name="objDisc"></param>
		/// <param name="LangObject"></param>
		/// <param name="LangID"></param>
		public static void checkDiscoveryService( Page page, IDiscovery objDisc, LanguageDictionary LangObject, string LangID )
		{
			// Only the first validator on the page is marked invalid. On a page with no
			// validators, nothing is shown.
			if( !objDisc.IsServiceRunning() )
			{
				if( page.Validators.Count > 0 )
				{
					IValidator validator = page.Validators[0];
					validator.IsValid = false;
					validator.ErrorMessage = Common.genErrorText(LangObject.getString(LangID,"SDE_UNABLE_CONNECT_OBREFEN1"),IconType.Error);
				}
			}
		}

		/// <summary>
		/// returns a status string for each discovery status.  Moved
		/// here from DiscHistoryDB.cs  - its only use is in this file.
		/// </summary>
		/// <param name="status"></param>
		/// <param name="LangObject"></param>
		/// <param name="LangID"></param>
		/// <returns></returns>
		public static string getStatusString( E_DiscoveryStatus status, LanguageDictionary LangObject, string LangID )
		{
			// Statuses not listed below fall back to the "never" text.
			string retVal = LangObject.getString(LangID, "SDE_NEVER");
			switch( status )
			{
				case E_DiscoveryStatus.FAILED:
					retVal = LangObject.getString(LangID, "SDE_FAILED1");
					break;
				case E_DiscoveryStatus.COMPLETED:
					retVal = LangObject.getString(LangID, "SDE_COMPLETED");
					break;
				case E_DiscoveryStatus.ABORTED:
					retVal = LangObject.getString(LangID, "SDE_ABORTED_BY_USER");
					break;
				case E_DiscoveryStatus.INPROGRESS:
					retVal = LangObject.getString(LangID, "SDE_RUNNING");
					break;
				case E_DiscoveryStatus.STOPPING:
					retVal = LangObject.getString(LangID, "SDE_STOPPING");
					break;
				case E_DiscoveryStatus.QUEUED:
					retVal = LangObject.getString(LangID, "SDE_QUEUED");
					break;
			}
			return retVal;
		}

		/// <summary>
		/// turns timespans into a human understandable string.  Moved
		/// here from DiscHistoryDB.cs  - its only use is in this file.
		/// </summary>
		/// <param name="duration"></param>
		/// <param name="LangObject"></param>
		/// <param name="LangID"></param>
		/// <returns></returns>
		public static string TimeSpanToString( TimeSpan duration, LanguageDictionary LangObject, string LangID )
		{
			// Zero components are omitted. For example, 1 day 0 h 5 min gives "1 <days> 5
			// <minutes> " with a trailing space. A zero or negative span gives an empty string.
			System.Text.StringBuilder buff = new System.Text.StringBuilder();
			if( duration.Days >= 1 )
				buff.AppendFormat("{0} {1} ", duration.Days, LangObject.getString(LangID, "SDE_DAYS") );
			if( duration.Hours >= 1 )
				buff.AppendFormat("{0} {1} ", duration.Hours, LangObject.getString(LangID, "SDE_HOURS") );
			if( duration.Minutes >= 1 )
				buff.AppendFormat("{0} {1} ", duration.Minutes, LangObject.getString(LangID, "SDE_MINUTES2") );
			if( duration.Seconds >= 1 )
				buff.AppendFormat("{0} {1} ", duration.Seconds, LangObject.getString(LangID, "SDE_SECONDS") );
			return buff.ToString();
		}


        /// <summary>  DEPRECATED.  DO NOT USE.
        /// Get simple quick config name.
        /// </summary>
        /// <returns>Name</returns>
        public string DefaultIPEasyName
        {
            get
            {
                IDiscovery Disc = Common.getDiscovery();

                return Disc.GetMethodName(DefaultIPEasyMethodKey);
            }
        }

        /// <summary>
        /// Return the Key of the default method for IP Easy discovery
        /// </summary>
        public int DefaultIPEasyMethodKey
        {
            get
            {
                Obrefen.CWW.Discovery.IDiscovery Disc = Common.getDiscovery();

                int keyValue = Disc.GetDefaultSimpleMethodPk();

                return keyValue;
            }
        }

        /// <summary>
        /// Returns true if a discovery is in progress, false otherwise.
        /// This method is used to determine whether the discovery button on the NewDiscovery.aspx 
        /// and the RunDiscovery.aspx pages are to be displayed.
        /// </summary>
        /// <param name="strStatusID">Status ID of the current discovery eg. In Progress, Aborted, Queued, etc.</param>
        /// <returns></returns>
        public static bool IsDiscoveryRunning(string strStatusID)
        {
            // A status that cannot be parsed stays COMPLETED and counts as not running. Enum.Parse
            // also accepts numeric strings.
            E_DiscoveryStatus eStatus = E_DiscoveryStatus.COMPLETED;

            try
            {
                eStatus = (E_DiscoveryStatus)Enum.Parse(typeof(E_DiscoveryStatus), strStatusID);
            }
            catch (ArgumentException e)
            {
                ErrorLog.getInstance().logInfo(e.Message);
            }
            catch (OverflowException e)
            {
                ErrorLog.getInstance().logInfo(e.Message);
            }

            bool bRunning = false;

            // Only QUEUED and INPROGRESS count as running.
            if (eStatus == E_DiscoveryStatus.QUEUED ||
                eStatus == E_DiscoveryStatus.INPROGRESS)
                bRunning = true;

            return bRunning;
        }

        public void UpgradeDiscoveryMethodNames()
        {
            DiscoDB disco = new DiscoDB(GS.DiscoDsn);
            // Integers 0 to 9 are cast to E_DiscoveryType. Any value with no case in
            // getDiscTypeString gets an empty name.
            for (int i = 0; i < 10; ++i)
            {
                disco.UpdgradeMethodName(i, getDiscTypeString( (Obrefen.CWW.XrxDiscoveryConst.E_DiscoveryType) i, 
                                                                GS.LangObject, LangID));
            }
        }

        public void UpgradeDiscoverySchedules()
        {
            EventDB Schedule = new EventDB(GS.Dsn);
            DiscoDB disco = new DiscoDB(GS.DiscoDsn);

            // Old method names to internal representation
            Hashtable MethodLookup = new Hashtable();
            // Keys are the stored event names. Values map them to the current type so their
            // localized labels can be found.
            MethodLookup.Add("Sweep", Obrefen.CWW.XrxDiscoveryConst.E_DiscoveryType.IPRANGE);
            MethodLookup.Add("Broadcast", Obrefen.CWW.XrxDiscoveryConst.E_DiscoveryType.IPBCAST);
            MethodLookup.Add("Arp", Obrefen.CWW.XrxDiscoveryConst.E_DiscoveryType.ARP);
            MethodLookup.Add("IPXServer", Obrefen.CWW.XrxDiscoveryConst.E_DiscoveryType.IPXSVR);
            MethodLookup.Add("IPXAddress", Obrefen.CWW.XrxDiscoveryConst.E_DiscoveryType.IPXRANGE); //IPX RANGE OF ADDSSES
            MethodLookup.Add("NetworkScan", Obrefen.CWW.XrxDiscoveryConst.E_DiscoveryType.IPXBCAST);//IPX Network Scan(broadcast first on every IPX Address)

            // Added in XDPCNS 2.0
            MethodLookup.Add("SweepExisting", Obrefen.CWW.XrxDiscoveryConst.E_DiscoveryType.EXISTING);//Re-discovery of known printers
            MethodLookup.Add("IPEasy", Obrefen.CWW.XrxDiscoveryConst.E_DiscoveryType.IPEASY);
            MethodLookup.Add("IPDomainScan", Obrefen.CWW.XrxDiscoveryConst.E_DiscoveryType.IPDOMAIN);
            MethodLookup.Add("SubnetScan", Obrefen.CWW.XrxDiscoveryConst.E_DiscoveryType.SUBNETSCAN);//Subnet Scan

            string newName = "";
            // Hashtable enumeration order is unspecified, so the updates and deletes may run in
            // any order.
            foreach (DictionaryEntry de in MethodLookup)
            {
                // get the new method Name
                newName = getDiscTypeString( (Obrefen.CWW.XrxDiscoveryConst.E_DiscoveryType) de.Value, GS.LangObject, LangID);

                // An event whose method still exists is renamed to "<label>-Discovery". Otherwise
                // its schedule is deleted.
                if (disco.MethodExists(newName))
                {
                    Schedule.UpdateEventNameAndParam((string)de.Key, newName+"-Discovery", newName, false);
                }
                else
                {
                    Schedule.Delete((string)de.Key);
                }
            }   
        }

		/// <summary>
		/// returns a more in depth error per error code.  replaces getIPAddressErrorString.
		/// </summary>
		/// <param name="error"></param>
        /// <param name="LangObject"></param>
        /// <param name="LangID"></param>
		/// <returns></returns>
		public static string GetImportErrorString(E_IMPORT_DISC_SETTINGS_ERROR error, LanguageDictionary LangObject, string LangID)
		{
			// Every unlisted value reaches the default case, so this initial value is always
			// replaced.
			string retVal = error.ToString();
			switch (error)
			{
				case E_IMPORT_DISC_SETTINGS_ERROR.ILLEGAL_IP:
                    retVal = LangObject.getString(LangID, "SDE_ILLEGAL_IP");
					break;
				case E_IMPORT_DISC_SETTINGS_ERROR.ILLEGAL_SUBNET:
                    retVal = LangObject.getString(LangID, "SDE_ILLEGAL_SUBNET_MASK");
					break;
				case E_IMPORT_DISC_SETTINGS_ERROR.ILLEGAL_IP_MASK:
                    retVal = LangObject.getString(LangID, "SDE_ILLEGAL_IP_MASK");
					break;
				case E_IMPORT_DISC_SETTINGS_ERROR.INVALID_SYNTAX1:
                    retVal = LangObject.getString(LangID, "SDE_INVALID_SYNTAX");
					break;
				case E_IMPORT_DISC_SETTINGS_ERROR.INVALID_SYNTAX2:
                    retVal = LangObject.getString(LangID, "SDE_INVALID_SYNTAX_APPEARS");
					break;
				case E_IMPORT_DISC_SETTINGS_ERROR.NO_STARTING_IP:
                    retVal = LangObject.getString(LangID, "SDE_START_IP_ADDRESS");
					break;
				case E_IMPORT_DISC_SETTINGS_ERROR.DUPLICATE_START_ADDRESS:
                    retVal = LangObject.getString(LangID, "SDE_IP_ADDRESS_ALREADY");
					break;
				case E_IMPORT_DISC_SETTINGS_ERROR.IP_WITHIN_PREVIOUS1:
                    retVal = LangObject.getString(LangID, "SDE_ADDRESS_CONTAINED_PREVIOUS");
					break;
				case E_IMPORT_DISC_SETTINGS_ERROR.IP_WITHIN_CURRENT1:
                    retVal = LangObject.getString(LangID, "SDE_RANGE_OVERLAPS_PREVIOUS");
					break;
				case E_IMPORT_DISC_SETTINGS_ERROR.OVERLAP_PREVIOUS1:
					retVal = LangObject.getString(LangID, "SDE_RANGE_OVERLAPS_PREVIOUS1");
					break;
				case E_IMPORT_DISC_SETTINGS_ERROR.GATEWAY_MATCH:
                    retVal = LangObject.getString(LangID, "SDE_SPECIFIED_IP_ADDRESS");
					break;
				case E_IMPORT_DISC_SETTINGS_ERROR.OVERLAP_SWEEPENTRY1:
                    retVal = LangObject.getString(LangID, "SDE_SWEEP_ADDRESS_SHOULD");
					break;
				case E_IMPORT_DISC_SETTINGS_ERROR.IP_WITHIN_SWEEPENTRY1:
                    // Both sweep-entry conflicts share one message.
                    retVal = LangObject.getString(LangID, "SDE_SWEEP_ADDRESS_SHOULD");
					break;
				case E_IMPORT_DISC_SETTINGS_ERROR.BAD_ENTRY:
                    retVal = LangObject.getString(LangID, "SDE_FORMATTING_ERROR");
					break;
				case E_IMPORT_DISC_SETTINGS_ERROR.UNABLE_RESOLVE_DNS:
                    // The placeholder is stripped because no DNS name is substituted into this
                    // message.
                    retVal = LangObject.getString(LangID, "SDE_UNABLE_RESOLVE_DNS").Replace(": %s", "").Replace("%s", ""); 
					break;
				case E_IMPORT_DISC_SETTINGS_ERROR.DUPLICATE_DNS_RECORD:
					retVal = LangObject.getString(LangID, "SDE_DNS_NAME_ALREADY");
					break;
                case E_IMPORT_DISC_SETTINGS_ERROR.READING_FILE_ERROR:
                    retVal = LangObject.getString(LangID, "SDE_ERROR_READING_FILE3");
                    break;
                case E_IMPORT_DISC_SETTINGS_ERROR.NO_V3_CREDENTIALS:
                    retVal = LangObject.getString(LangID, "SDE_SPECIFIED_SNMPV3_CREDENTIALS");
                    break;
                case E_IMPORT_DISC_SETTINGS_ERROR.IPV6_PREFIX_SPECIFIED:
                    retVal = LangObject.getString(LangID, "SDE_IPV6_PREFIX_SPECIFIED");
                    break;
                case E_IMPORT_DISC_SETTINGS_ERROR.IPV6_BAD_ENTRY:
                    retVal = LangObject.getString(LangID, "SDE_INVALID_SYNTAX_APPEARS1");
                    break;
                case E_IMPORT_DISC_SETTINGS_ERROR.NAME_NO_ADDRESS:
                    retVal = LangObject.getString(LangID, "SDE_IP_ADDRESS_DNS4");
                    break;
                case E_IMPORT_DISC_SETTINGS_ERROR.INVALID_MAC_ADDRESS:
                    retVal = LangObject.getString(LangID, "SDE_INVALID_MAC_ADDRESS");
                    break;
                default:
                    retVal = LangObject.getString(LangID, "SDE_ERROR_READING_FILE3");
                    break;
            }

			return retVal;
		}

    }
}
