#region Using Directives
using System;
using System.Collections;
using Obrefen.CWW.DiscoveryDb.Entities;
#endregion

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// Wraps the unique identifier values for the 
	/// SweepSettings object.
	/// </summary>
	[CLSCompliant(true)]
	[Serializable]
	public class SweepSettingsKey : EntityKeyBase
	{
		#region Private Members
		private SweepSettingsBase _entity;

		private System.Int32 primKey;
		#endregion

		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="SweepSettingsKey"/> class.
		/// </summary>
		public SweepSettingsKey(){}

		/// <summary>
		/// Initializes a new instance of the <see cref="SweepSettingsKey"/> class.
		/// </summary>
		/// <param name="entity">Entity is used to extract key values.</param>
		public SweepSettingsKey(SweepSettingsBase entity)
		{
			// The key is linked to the entity before PrimKey is copied; the primKey field is set
			// directly so nothing is written back to the entity.
			this.Entity = entity;
			if (entity != null)
			{
				this.primKey = entity.PrimKey;
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SweepSettingsKey"/> class.
		/// </summary>
		public SweepSettingsKey(System.Int32 primKey)
		{
			// A key built from a number alone has no entity, so setting PrimKey later changes only
			// the key.
			this.primKey = primKey;
		}
		#endregion Constructors

		#region Properties
		/// <summary>
		/// Gets the <see cref="Obrefen.CWW.DiscoveryDb.Entities.SweepSettingsBase"/> for this key.
		/// </summary>
		public SweepSettingsBase Entity
		{
			get { return this._entity; }
			set
			{
				this._entity = value;
			}
		}
		
		public System.Int32 PrimKey
		{
			get
			{
				return this.primKey;
			}
			set
			{
				// Writes through to the entity first, and the entity's PrimKey setter then updates
				// its own EntityId as well.
				if (this.Entity != null)
				{
					this.Entity.PrimKey = value;
				}
				this.primKey = value;
			}
		}
		#endregion Properties

		#region Methods
		/// <summary>
		/// Loads this instance.
		/// </summary>
		/// <param name="values">A <see cref="T:System.Collections.IDictionary">IDictionary</see> instance with key values.</param>
		public override void Load(IDictionary values)
		{
			if (values != null)
			{
				// A missing or null "PrimKey" entry sets the key to 0; the value is converted, so
				// numeric strings are accepted. The setter also updates any linked entity.
				this.PrimKey = values["PrimKey"] != null ? (System.Int32)EntityUtil.ChangeType(values["PrimKey"], typeof(System.Int32)) : 0;
			}
		}
		
		/// <summary>
		/// Converts the key data to dictionary.
		/// </summary>
		/// <returns>A <see cref="T:System.Collections.IDictionary">IDictionary</see> instance with key values.</returns>
		public override IDictionary ToDictionary()
		{
			// A Hashtable with one entry, "PrimKey", which Load reads back.
			IDictionary values = new Hashtable();
			
			values.Add("PrimKey", this.PrimKey);
			
			return values;
		}

		/// <summary>
		/// Provides a friendly understanding of the current key.
		/// </summary>
		/// <returns>A <see cref="System.String"/> instance.</returns>
		public override string ToString()
		{
			return
				string.Format("PrimKey: {0}{1}",
				this.PrimKey, 
				Environment.NewLine
				);
		}
		#endregion Methods
	}
}
