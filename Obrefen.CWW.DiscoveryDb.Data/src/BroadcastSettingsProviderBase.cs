#region Using Directives

using System;
using System.Data;
using System.Data.SqlClient;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Data.App_Code;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Data.Bases
{	
	///<summary>
	/// This class is the base class for any <see cref="BroadcastSettingsProviderBase"/> implementation.
	/// It exposes predefined Find methods based on selected indexes, both unique and non-unique
	/// and implements all interface methods.	
	///</summary>
	public abstract class BroadcastSettingsProviderBase : Obrefen.CWW.DiscoveryDb.Data.Bases.BroadcastSettingsProviderBaseCore
	{	
        /// <summary>
		/// Fill the Collection with the values from the datareader.
		/// </summary>
		/// <param name="reader">A <see cref="IDataReader"/> object.</param>
		/// <param name="rows">The collection to fill.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return. 0 Equal All Records. </param>
		public static new TList<BroadcastSettings> Fill(IDataReader reader, TList<BroadcastSettings> rows, int start, int pageLength)
		{
			// The base fill runs first, so every loaded entity exists before the comments are
			// converted. Entities already in rows before this call are converted too.
			BroadcastSettingsProviderBaseCore.Fill(reader, rows, start, pageLength);

			// This loops over the whole collection, not only the rows added by this call.
			foreach(BroadcastSettings entity in rows)
			{
				ConvertTwoQuoteToOne(entity);
			}

			return rows;
		}

		/// <summary>
		/// Converts the two quote to one.
		/// </summary>
		/// <param name="entity">The entity.</param>
		private static void ConvertTwoQuoteToOne(BroadcastSettings entity)
		{
			// Events are suppressed so the conversion does not raise change notifications.
			entity.SuppressEntityEvents = true;
			// Doubled quotes stored in the comment are turned back into single quotes for
			// in-memory use.
			entity.BCComment = ConvertString.ConvertTwoQuoteToOne(entity.BCComment);
			// AcceptChanges keeps the converted comment from marking the entity as Changed.
			// Because of this, a later save does not write the unescaped text back on its own.
			entity.AcceptChanges();
			entity.SuppressEntityEvents = false;
		}

	}
	
	#region BroadcastSettingsFilterBuilder
	
	///<summary>
	///Strongly Typed FilterParameterCollection for the BroadcastSettingsFilterBuilder class.
	///</summary>
	[CLSCompliant(true)]
	public class BroadcastSettingsFilterBuilder : SqlFilterBuilder<BroadcastSettingsColumn>
	{
		#region Constructors
		
		///<summary>
		/// Constructs a new instance of the <see cref="BroadcastSettingsFilterBuilder"/> class.
		///</summary>
		public BroadcastSettingsFilterBuilder() : base() { }
		
		///<summary>
		/// Constructs a new instance of the <see cref="BroadcastSettingsFilterBuilder"/> class.
		///</summary>
		public BroadcastSettingsFilterBuilder(bool ignoreCase) : base(ignoreCase) { }
		
		///<summary>
		/// Constructs a new instance of the <see cref="BroadcastSettingsFilterBuilder"/> class.
		///</summary>
		/// <param name="useAnd">if set to <c>true</c> [use and].</param>
		public BroadcastSettingsFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd){ }
		
		#endregion

	}
	
	#endregion

	#region BroadcastSettingsParameterBuilder
	
	///<summary>
	///Strongly Typed ParameterCollection for the BroadcastSettingsFilterBuilder class.
	///</summary>
	[CLSCompliant(true)]
	public class BroadcastSettingsParameterBuilder : ParameterizedSqlFilterBuilder<BroadcastSettingsColumn>
	{		
		#region Constructors

		///<summary>
		/// Constructs a new instance of the <see cref="BroadcastSettingsParameterBuilder"/> class.
		///</summary>
		public BroadcastSettingsParameterBuilder() : base() {}

		///<summary>
		/// Constructs a new instance of the <see cref="BroadcastSettingsParameterBuilder"/> class.
		///</summary>
		public BroadcastSettingsParameterBuilder(bool ignoreCase) : base(ignoreCase) {}

		///<summary>
		/// Constructs a new instance of the <see cref="BroadcastSettingsParameterBuilder"/> class.
		///</summary>
		/// <param name="useAnd">if set to <c>true</c> [use and].</param>
		public BroadcastSettingsParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd){ }

		#endregion
	}
	#endregion
}
