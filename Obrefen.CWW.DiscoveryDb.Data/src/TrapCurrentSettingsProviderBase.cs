#region Using Directives

using System;
using System.Data;
using System.Data.SqlClient;
using System.Security.Cryptography;
using DateTime = System.DateTime;

using Obrefen.CWW.DiscoveryDb.Data.Bases;

using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.App_Code;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{
    /// <summary>
    /// This class is use to implement any user specific logic for a <see cref="TrapCurrentSettingsProviderBase"/>
    /// for the corresponding <see cref="Obrefen.CWW.DiscoveryDb.Entities.TrapCurrentSettings"/> domain object.
    /// </summary>    
    public abstract class TrapCurrentSettingsProviderBase : TrapCurrentSettingsProviderBaseCore
    {		
        #region Fill Methods
        
        /// <summary>
        /// Fill a TList&lt;TrapCurrentSettings&gt; From a DataReader
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="rows"></param>
        /// <param name="start"></param>
        /// <param name="pageLength"></param>
        /// <returns></returns>
        public static new TList<TrapCurrentSettings> Fill(IDataReader reader, TList<TrapCurrentSettings> rows, int start, int pageLength)
        {
            // The base Fill loads the rows first, so the quote conversion below sees the values as
            // read from the data source.
            TrapCurrentSettingsProviderBaseCore.Fill(reader, rows, start, pageLength);

            //Implementation to remove the two quote to one for TrapCommunity column
            foreach (TrapCurrentSettings entity in rows)
            {
                // This loop visits every item in rows, including any that were already in the list
                // before this call. Those items are converted again.
                ConvertTwoQuoteToOne(entity);
            }

            return rows;
        }

        /// <summary>
        /// Method for doing Two quote to one for TrapCommunity column
        /// </summary>
        /// <param name="entity">TrapCurrentSettings</param>
        private static void ConvertTwoQuoteToOne(TrapCurrentSettings entity)
        {
            // The community value is rewritten without raising change events.
            entity.SuppressEntityEvents = true;
            entity.TrapCommunity = ConvertString.ConvertTwoQuoteToOne(entity.TrapCommunity);
            // AcceptChanges keeps the entity unchanged, so the unescaped community string is not
            // treated as a user edit that needs saving.
            entity.AcceptChanges();
            entity.SuppressEntityEvents = false;
        }
        #endregion
    } // end class
}
