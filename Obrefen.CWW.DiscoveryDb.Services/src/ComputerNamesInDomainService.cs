using System;
using System.Collections.Specialized;
using System.Data;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Services
{
	[System.CLSCompliant(true)]
	public class ComputerNamesInDomainService : ComputerNamesInDomainServiceBase
	{
		private ComputerDomainsService domainsSrvc = new ComputerDomainsService();

		public ComputerNamesInDomainService()
		{
		}

		public void ClearAllNames()
		{
			// Removes names for every domain, not one.
			ConnectionScope.Current.DataProvider.ExecuteNonQuery(
				CommandType.Text, "delete from ComputerNamesInDomain"
			);
		}

		/// <summary>
		/// Returns computers' current names followed by listed names, with no de-duplication; an
		/// unknown domain gives an empty collection.
		/// </summary>
		public StringCollection GetComputerNamesFromComputersAndComputerNamesInDomain(string domainName)
		{
			StringCollection retList = new StringCollection();
			ComputerDomains domain = this.domainsSrvc.GetByDo_DomName(domainName);
			if (domain != null)
			{					
				DiscoveryComputersService  compSrvc = new DiscoveryComputersService();
				TList<DiscoveryComputers> tComps = compSrvc.GetByCo_DomNameCurrent(domain.Do_DomRowID);
				foreach(DiscoveryComputers comp in tComps)
					retList.Add(comp.Co_CompNameCurrent);
                    					
				TList<ComputerNamesInDomain> tCNames = this.GetByCnd_DomainPk(domain.Do_DomRowID);
				foreach(ComputerNamesInDomain cName in tCNames)
					retList.Add(cName.Cnd_CompName);
			}
			return retList;
		}

		/********************************
		 * Add any computer name that has not already been added to the domain computer list
		 */
		public void AddComputerNames(string domainName, StringCollection computerNames)
		{
			ComputerDomains domain = this.domainsSrvc.GetByDo_DomName(domainName);
			// An unknown domain name is ignored silently.
			if (domain != null)
			{
				TList<ComputerNamesInDomain> tCNames = this.GetByCnd_DomainPk(domain.Do_DomRowID);
				TList<ComputerNamesInDomain> tNewCNames = new TList<ComputerNamesInDomain>();

				if (computerNames != null)
				{
					foreach (string cName in computerNames)
					{
						// Duplicates are checked only against names already stored for the domain,
						// not against tNewCNames, so a name repeated within computerNames is
						// queued more than once.
						if (tCNames.Find(ComputerNamesInDomainColumn.Cnd_CompName, cName) == null)
						{
							ComputerNamesInDomain newCName = new ComputerNamesInDomain();

							newCName.Cnd_CompName = cName;
							newCName.Cnd_DomainPk = domain.Do_DomRowID;
							tNewCNames.Add(newCName);
						}
					}
					// Saves only inside the null check, so a null computerNames writes nothing.
					this.Save(tNewCNames);
				}
            }
		}

    }
}
