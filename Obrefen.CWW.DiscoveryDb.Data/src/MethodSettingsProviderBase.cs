using System;
using System.Data;
	
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="MethodSettingsProviderBase"/> implementation.
	/// </summary>
	public abstract class MethodSettingsProviderBase : MethodSettingsProviderBaseCore
	{
        #region Convert '' To '
        public static TList<MethodSettings> Fill(IDataReader reader, TList<MethodSettings> rows, int start, int pageLength)
        {
            MethodSettingsProviderBaseCore.Fill(reader, rows, start, pageLength);
            // Every row in rows is converted, including rows already in the list before this call.
            foreach (MethodSettings m in rows)
            {
                ConvertTwoQuoteToOne(m);
            }
            
            return rows;
        }

        private static void ConvertTwoQuoteToOne(MethodSettings entity)
        {
            // Entity events stay off while names are rewritten and are switched back on only after
            // AcceptChanges.
            entity.SuppressEntityEvents = true;

            entity.MethodName = App_Code.ConvertString.ConvertTwoQuoteToOne(entity.MethodName);
            entity.Comment = App_Code.ConvertString.ConvertTwoQuoteToOne(entity.Comment);
            
            // AcceptChanges marks the record unchanged again, so replacing doubled quotes does not
            // make freshly loaded rows look edited and due for an update.
            entity.AcceptChanges();
            entity.SuppressEntityEvents = false;
        }
        #endregion
    }
}
