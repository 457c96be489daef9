/*
 * Concrete PrinterAdmin provider that adds no behaviour. Its constructor forwards the connection
 * string, stored-procedure flag and provider invariant name to GenericPrinterAdminProviderBase,
 * where every data operation is implemented.
 */
using System;
using System.Data.Common;
using System.ComponentModel;
using System.Xml.Serialization;

using Microsoft.Practices.EnterpriseLibrary.Data;

using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Entities;


namespace Obrefen.CWW.DiscoveryDb.Data.GenericClient
{
	[DataObject]
	[CLSCompliant(true)]
	public class GenericPrinterAdminProvider : GenericPrinterAdminProviderBase
	{
		public GenericPrinterAdminProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
			: base (connectionString, useStoredProcedure, providerInvariantName)
		{
		}
	}
}
