#region Using Directives

using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.Bases;
using Obrefen.CWW.DiscoveryDb.Data.App_Code;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{
	///<summary>
	/// This class is the base class for any <see cref="CommunityStringsProviderBaseCore"/> implementation.
	/// It exposes predefined extended methods, query methods and DeepSave & DeepLoad methods.
	///</summary>
	public abstract class CommunityStringsProviderBase : CommunityStringsProviderBaseCore
	{
	
		#region Fill Methods
		
		/// <summary>
		/// Fill a TList&lt;CommunityStrings&gt; From a pre-opened <see cref="SqlDataReader"/>.
		/// </summary>
		/// <remarks>Provided so that implementors of this provider can call the fill method from tests.</remarks>
		public static new TList<Obrefen.CWW.DiscoveryDb.Entities.CommunityStrings> Fill(IDataReader reader, TList<Obrefen.CWW.DiscoveryDb.Entities.CommunityStrings> rows, int start, int pageLength)
		{
			// The base Fill fills and tracks the rows first; the quote conversion then runs over
			// every entity in rows, including any the caller passed in beforehand.
			CommunityStringsProviderBaseCore.Fill(reader, rows, start, pageLength);
			foreach (Obrefen.CWW.DiscoveryDb.Entities.CommunityStrings c in rows)
			{
				ConvertTwoQuoteToOne(c);
			}

			return rows;
			
		} // end Fill

		/// <summary>
		/// Rewrites CommString with doubled quotes turned back into single ones, and marks the
		/// result as the saved state.
		/// </summary>
		private static void ConvertTwoQuoteToOne(Obrefen.CWW.DiscoveryDb.Entities.CommunityStrings entity)
		{
				// Events are suppressed and changes accepted so the conversion does not leave the
				// entity looking edited.
				entity.SuppressEntityEvents = true;
				entity.CommString =	ConvertString.ConvertTwoQuoteToOne(entity.CommString);
				entity.AcceptChanges();
				entity.SuppressEntityEvents = false;
		}

		#endregion
		
	} // end class
} // end namespace
