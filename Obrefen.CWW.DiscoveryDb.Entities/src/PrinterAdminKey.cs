using System;
using System.Collections;

namespace Obrefen.CWW.DiscoveryDb.Entities
{	
	///<summary>
	/// Represents the primary key that uniquely identifies a row in the PrinterAdmin table.
	///</summary>
	[CLSCompliant(true)]
	[Serializable]
	public class PrinterAdminKey : Obrefen.CWW.DiscoveryDb.Entities.EntityKeyBase
	{
		private PrinterAdminBase _entity;
		private int primaryKey;	

		#region Constructors		
		public PrinterAdminKey()
		{
		}
		/// <summary>
		/// Stores the entity before copying its key, so both sides start aligned; a null entity
		/// leaves the key at zero.
		/// </summary>
		public PrinterAdminKey(PrinterAdminBase entity)
		{
			this.Entity = entity;
			if(entity!=null)
			{	
				this.primaryKey = entity.PrimaryKey;	
			}
		}
		public PrinterAdminKey(int primaryKey)
		{			
			this.primaryKey = primaryKey;
		}
		
		#endregion Constructors	
		#region RuntimeEntity
		/// <summary>
		/// Refers to the Entity this key is related to.
		/// </summary>
		public PrinterAdminBase Entity
		{
			get{ return _entity;}
			set{ _entity = value;}
			}
			#endregion RuntimeEntity
		
		#region Public Properties
		public int PrimaryKey
		{
			get {return primaryKey;}
			// Writes through to the bound entity first, so the entity and this key never hold
			// different values.
			set
			{
			
				if( Entity != null)
				{
					Entity.PrimaryKey = value;
				}
				this.primaryKey = value;
			}
		}
		#endregion Properties
	
		#region Methods	
		
		///<summary>
		///Loads the PrimaryKey from the IDictionary.
		///</summary>
		public override void Load(IDictionary values)
		{
			if(values != null)
			{
				#region PrimaryKey
				// A missing or null "PrimaryKey" entry sets the key to zero; any other value is
				// converted to int, and a value that cannot be converted makes the conversion
				// fail.
				this.PrimaryKey = (values["PrimaryKey"]!=null)? (int)EntityUtil.ChangeType(values["PrimaryKey"],typeof(int)): 0;
				#endregion
			}
		}


		///<summary>
		///Returns a IDictionary containing the PrimaryKey.
		///</summary>
		public override IDictionary ToDictionary()
		{
			// A new table on each call, so callers can change the result without touching this
			// key.
			IDictionary values = new Hashtable();
			values.Add("PrimaryKey", PrimaryKey);
			return values;
		}
		
		
		///<summary>
		///Implements ToString  for the primary key by concatenating the primary key(s) as string values on individual line.
		///</summary>
		public override string ToString()
		{
			return String.Format("PrimaryKey: {0}{1}", PrimaryKey, Environment.NewLine);
		}
		
		#endregion Methods
	}
}
