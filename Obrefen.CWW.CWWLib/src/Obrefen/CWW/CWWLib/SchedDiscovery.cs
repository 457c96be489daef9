using System;
using System.DirectoryServices;
using System.EnterpriseServices;

using Obrefen.CWW.Discovery;
using Obrefen.CWW.XrxDiscoveryConst;

namespace Obrefen.CWW.CWWLib
{
	/// <summary>
	/// Runs a scheduled discovery.
	/// </summary>
    [Transaction(TransactionOption.Required, Isolation = TransactionIsolationLevel.ReadCommitted)]
    public class SchedDiscovery : Base
    {
        [Obsolete("Don't use SchedDiscovery(); use SchedDiscovery( GlobalSettings GS ) instead")]
		public SchedDiscovery()
		{
		}

        public SchedDiscovery(GlobalSettings GS) : base(GS)
		{
		}

		/// <summary>
		/// strParam names the saved discovery method. The same name is passed to DiscoverNow.
		/// </summary>
		public void wakeUp( string strParam )
		{
			IDiscovery discovery = Common.getDiscovery();

            NamedDiscMethod discoveryMethod = new NamedDiscMethod(GS, strParam, LangID);

            // An IPDomain scan runs only when the domain tables changed. Otherwise no discovery is
            // started for this type.
            if (discoveryMethod.Type == E_DiscoveryType.IPDomain)
            {
                //Reconcile domains tables if the domain list has changed
                Domains domains = new Domains(GS);
                // The scan depends on the domain list, so the tables are reconciled first.
                Int32 changedRows = domains.ReconcileDomainsTables();

                //The Internet Range Scan need the list of domains.  If changes are made
                //to the domain list, we also need to schedule an immediate Internet Range Scan
                if (changedRows != (int)Common.SQLRetCodes.OPERATION_SUCCESS)
                {
                    // The scan is started with the IP domain retrieval properties. Other discovery
                    // types below pass null.
                    discovery.DiscoverNow(strParam, GS.gs_IPDomainScanRetrievalProperties, true);
                }
            }
            else
                discovery.DiscoverNow(strParam, null, true);
		}

	}
}
