using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections.ObjectModel;

using Microsoft.Practices.EnterpriseLibrary.Data;

using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{	
	///<summary>
	/// This class represent a provider for Obrefen.CWW.DiscoveryDb.Entities.DiscoveryStatistics objects.
	///</summary>
	public abstract class DiscoveryStatisticsProviderBase : DiscoveryStatisticsProviderBaseCore
	{
		#region Convert methods
		/// <summary>
		/// Fill a TList&lt;DiscoveryStatistics&gt; From a DataReader and turns doubled single quotes into single ones
		/// </summary>
		/// <param name="reader">The data reader object.</param>
		/// <param name="rows">Collection of entities that will be filled.</param>
		/// <param name="start">The row number to start reading</param>
		/// <param name="pageLength">The number of rows to read.</param>
		/// <returns>TList&lt;DiscoveryStatistics&gt;</returns>
		public static TList<DiscoveryStatistics> Fill(IDataReader reader, TList<DiscoveryStatistics> rows, int start, int pageLength)
		{
			// Fill
			DiscoveryStatisticsProviderBaseCore.Fill(reader, rows, start, pageLength);
			//foreach DiscoveryStatistics
			foreach(DiscoveryStatistics _DiscoveryStatistics in rows)
			{
				// Each entity has its doubled single quotes in StatisticsName undone after the
				// base fill, so callers see the stored text with one quote where the database held
				// two.
				ConvertTwoQuoteToOne(_DiscoveryStatistics);
				
			}
			
			return rows;
		}
		
		/// <summary>
		/// Changes two charactar string (two single quote) in one
		/// </summary>
		/// <param name="entity">The data source.</param>
		private static void ConvertTwoQuoteToOne(DiscoveryStatistics entity)
		{
			// Events stay suppressed while the name is rewritten, and AcceptChanges then marks the
			// entity unchanged, so this clean-up never shows as a user edit or makes a later save
			// treat the row as changed.
			entity.SuppressEntityEvents = true;
			
			// StatisticsName
			entity.StatisticsName = Obrefen.CWW.DiscoveryDb.Data.App_Code.ConvertString.ConvertTwoQuoteToOne(entity.StatisticsName);			
			
			entity.AcceptChanges();
			entity.SuppressEntityEvents = false;
		}
		#endregion
	} // end class
}
