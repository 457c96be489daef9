using System.Data;
using System.Data.SqlClient;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;

#region (DiscoveryDataProviderBase)

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="DiscoveryDataProviderBase"/> implementation.
	/// It exposes methods that returns one or more <c cref="DiscoveryData"/> instances and also methods to persist an <c cref="DiscoveryData"/> instance.
	///</summary>
	public abstract class DiscoveryDataProviderBase : DiscoveryDataProviderBaseCore
	{
	    #region Helper Functions
		
		/// <summary>
		/// 	Fill a TList&lt;DiscoveryData&gt; From a DataReader
		/// </summary>
		/// <param name="reader">Record interface that exposes methods for reading and updating database records.</param>
		/// <param name="rows">The results as a <see cref="TList&lt;DiscoveryData&gt;"/>."/>.</param>
		/// <param name="start">Row number at which to start reading.</param>
		///	<param name="pageLength">Number of rows to return.</param>
		public new static TList<Obrefen.CWW.DiscoveryDb.Entities.DiscoveryData> Fill(IDataReader reader, TList<Obrefen.CWW.DiscoveryDb.Entities.DiscoveryData> rows, int start, int pageLength)
		{
			// The base fill runs first, and then the text fields of every row in the list are
			// converted, including rows the caller had already put in it.
			Obrefen.CWW.DiscoveryDb.Data.Bases.DiscoveryDataProviderBaseCore.Fill(reader, rows, start, pageLength);


			foreach ( DiscoveryData entity in rows )
			{ 
				// Text fields are stored with doubled single quotes, and this turns them back into
				// single quotes for display.
				ConvertTwoQuoteToOne(entity);
			}
			return rows;
		}

		private static void ConvertTwoQuoteToOne(DiscoveryData entity)
		{            
			// Events are suppressed and AcceptChanges is called afterwards, so the quote
			// conversion counts as loaded state rather than a user edit and is not saved back.
			entity.SuppressEntityEvents = true;

			// Each field goes through the same converter; a field left out here keeps its doubled
			// quotes.
			entity.SysName = App_Code.ConvertString.ConvertTwoQuoteToOne(entity.SysName);
			entity.SysLocation = App_Code.ConvertString.ConvertTwoQuoteToOne(entity.SysLocation);
			entity.SysContact = App_Code.ConvertString.ConvertTwoQuoteToOne(entity.SysContact);
			entity.GetCommunityString = App_Code.ConvertString.ConvertTwoQuoteToOne(entity.GetCommunityString);
			entity.SetCommunityString = App_Code.ConvertString.ConvertTwoQuoteToOne(entity.SetCommunityString);
			entity.TrapCommunityString = App_Code.ConvertString.ConvertTwoQuoteToOne(entity.TrapCommunityString);
			entity.CustomerAssetNumber = App_Code.ConvertString.ConvertTwoQuoteToOne(entity.CustomerAssetNumber);
			entity.ObrefenAssetNumber = App_Code.ConvertString.ConvertTwoQuoteToOne(entity.ObrefenAssetNumber);

			entity.AcceptChanges();
			entity.SuppressEntityEvents = false;
		}

		#endregion Helper Functions
	}
}
#endregion (DiscoveryDataProviderBase)
