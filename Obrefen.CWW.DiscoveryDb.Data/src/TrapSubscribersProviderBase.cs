#region Using Directives

using System.Data;
using System.Data.Common;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.App_Code;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{	
	///<summary>
	///	This class is the base class for implementations of the <see cref="DataRepository.TrapSubscribersProvider"/> class.
	/// The DataRepository is a wrapper of this class. One can directly use this wrapper class.
	///</summary>
	public abstract class TrapSubscribersProviderBase : TrapSubscribersProviderBaseCore
	{
	
	#region Fill Method
		/// <summary>
		/// Fill a list using a DataReader.
		/// </summary>
		public static new TList<TrapSubscribers> Fill(IDataReader reader, TList<TrapSubscribers> rows, int start, int pageLength)
		{
			// The base Fill appends into rows, so the loop below also revisits any entities that
			// were already in the list before this call.
			TrapSubscribersProviderBaseCore.Fill(reader, rows, start, pageLength);
			
			// now reset two quote to one
			foreach (TrapSubscribers row in rows)
				ConvertTwoQuoteToOne(row);
			
			// Returns the caller's list, now holding rows with the quotes restored.
			return rows;
		}
		
		/// <summary>
		/// Rows passed through here twice are converted twice, which would reduce a stored run of
		/// four quotes down to one.
		/// </summary>
		private static void ConvertTwoQuoteToOne(TrapSubscribers entity)
		{
			// Muting events keeps the community change from showing up as a user edit.
			entity.SuppressEntityEvents = true;
			entity.Community = ConvertString.ConvertTwoQuoteToOne(entity.Community);
			// The converted value becomes the accepted baseline, so the entity is not marked as
			// changed.
			entity.AcceptChanges();
			entity.SuppressEntityEvents = false;
		}
	#endregion	
	} // end class
}
