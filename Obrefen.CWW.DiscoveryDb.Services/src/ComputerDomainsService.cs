using System;
using System.Text;
using System.Data;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

namespace Obrefen.CWW.DiscoveryDb.Services
{
    [System.CLSCompliant(true)]
    public class ComputerDomainsService : ComputerDomainsServiceBase
    {
        public ComputerDomainsService()
        {
        }

        /// <summary>
        /// Removes every row of ComputerDomains with no WHERE clause, running on the data provider
        /// of the current connection scope.
        /// </summary>
        public void ClearComputerDomainsTable()
        {
            StringBuilder sqlSb = new StringBuilder(256);
            sqlSb.Length = 0;
            sqlSb.Append(" delete from ");
            sqlSb.Append(" ComputerDomains ");
            ConnectionScope.Current.DataProvider.ExecuteNonQuery(CommandType.Text, sqlSb.ToString());
        }

        public TList<ComputerDomains> GetAllValid()
        {
            ComputerDomainsParameterBuilder parms = new ComputerDomainsParameterBuilder();
            //where DomainName is not null
            parms.AppendIsNotNull(ComputerDomainsColumn.Do_DomName);
            // Rows whose DomainName is null are left out, so callers get only domains that carry a
            // name.
            return Find(parms.GetParameters() );
        }
    }
}
