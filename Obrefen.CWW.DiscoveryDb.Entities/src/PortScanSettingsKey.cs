using System;
using System.Collections;

namespace Obrefen.CWW.DiscoveryDb.Entities
{	
	///<summary>
	/// Represents the primary key that uniquely identifies a row in the PortScanSettings table.
	///</summary>
	[CLSCompliant(true)]
	[Serializable]
	public class PortScanSettingsKey : Obrefen.CWW.DiscoveryDb.Entities.EntityKeyBase
	{
		private PortScanSettingsBase _entity;
		private int pss_PrimKey;	

		#region Constructors		
		public PortScanSettingsKey()
		{
		}
		/// <summary>
		/// Stores the entity before copying its key; a null entity leaves the key at zero.
		/// </summary>
		public PortScanSettingsKey(PortScanSettingsBase entity)
		{
			this.Entity = entity;
			if(entity!=null)
			{	
				this.pss_PrimKey = entity.Pss_PrimKey;	
			}
		}
		public PortScanSettingsKey(int pss_PrimKey)
		{			
			this.pss_PrimKey = pss_PrimKey;
		}
		
		#endregion Constructors	
		#region RuntimeEntity
		/// <summary>
		/// Refers to the Entity this key is related to.
		/// </summary>
		public PortScanSettingsBase Entity
		{
			get{ return _entity;}
			set{ _entity = value;}
			}
			#endregion RuntimeEntity
		
		#region Public Properties
		public int Pss_PrimKey
		{
			get {return pss_PrimKey;}
			// Writes through to the bound entity first, which runs its change events and state
			// update.
			set
			{
			
				if( Entity != null)
				{
					Entity.Pss_PrimKey = value;
				}
				this.pss_PrimKey = value;
			}
		}
		#endregion Properties
	
		#region Methods	
		
		///<summary>
		///Loads the Pss_PrimKey from the IDictionary.
		///</summary>
		public override void Load(IDictionary values)
		{
			if(values != null)
			{
				#region Pss_PrimKey
				// A missing or null entry gives zero; any other value is converted to int, and a
				// value that cannot be converted makes the conversion fail.
				this.Pss_PrimKey = (values["Pss_PrimKey"]!=null)? (int)EntityUtil.ChangeType(values["Pss_PrimKey"],typeof(int)): 0;
				#endregion
			}
		}


		///<summary>
		///Returns a IDictionary containing the Pss_PrimKey.
		///</summary>
		public override IDictionary ToDictionary()
		{
			// A new table on each call, keyed by the property name.
			IDictionary values = new Hashtable();
			values.Add("Pss_PrimKey", Pss_PrimKey);
			return values;
		}
		
		
		///<summary>
		///Implements ToString  for the primary key by concatenating the primary key(s) as string values on individual line.
		///</summary>
		public override string ToString()
		{
			return String.Format("Pss_PrimKey: {0}{1}", Pss_PrimKey, Environment.NewLine);
		}
		
		#endregion Methods
	}
}
