#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;

using Obrefen.CWW.DiscoveryDb.Entities;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// Represents a primary or unique key for the CodeNamespace.
	/// </summary>
	/// <remarks>
	///		This type exists as a strongly typed parameter in many method calls within this base layer.
	///		This is by design to ensure that the column order is correct.
	/// </remarks>
	[Serializable]
	[CLSCompliant(true)]
	
	public class MethodSettingsSweepSettingsKey : EntityKeyBase
	{
		#region Private Members
		private MethodSettingsSweepSettingsBase _entity;
		
		private int primKey;
		#endregion Private Members
		
		
		#region Constructors
		/// <summary>
		/// Constructs a new instance.
		/// </summary>
		public MethodSettingsSweepSettingsKey()
		{
	    }
		/// <summary>
		/// Constructs a new instance based on an <see cref="MethodSettingsSweepSettingsBase">MethodSettingsSweepSettingsEntity</see> instance.
		/// </summary>
		/// <param name="entity">Instance object which provides the values for the key.</param>
		public MethodSettingsSweepSettingsKey(MethodSettingsSweepSettingsBase entity)
		{
			this.Entity = entity;
			if(entity != null)
			{
				// Copies PrimKey once; later changes through the entity's PrimKey setter update
				// this key because that setter writes EntityId.PrimKey.
				this.primKey = entity.PrimKey;
			}
		}

		/// <summary>
		/// Constructs a new instance.
		/// </summary>
		/// <param name="primKey"></param>
		public MethodSettingsSweepSettingsKey(int primKey)
		{
			this.primKey = primKey;
		}
		#endregion Constructors
	
		#region Public Properties
	
		/// <summary>
		/// Gets or sets the <see cref="EntityBase" /> instance for the key.
		/// </summary>
		public MethodSettingsSweepSettingsBase Entity
		{
			get
			{
				return this._entity;
			}
			set
			{
				this._entity = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the Primkey property.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int", Justification = "Name is derived from underlying DataBase schema.")] 		
		public System.Int32 PrimKey
		{	
			get
			{
				return this.primKey;
			}

			set
			{
				// Writes through to the bound entity first, which in turn sets this key's value
				// through the entity's EntityId.
				if(this.Entity != null)
				{
					this.Entity.PrimKey = value;
				}

				this.primKey = value;
			}
		}
		#endregion

		
		#region Public Methods
		public override void Load(System.Collections.IDictionary values)
		{
			if(values != null)
			{
				// A missing or null "PrimKey" entry sets the key to 0; other values are converted
				// to Int32 and go through the setter, so a bound entity is updated too.
				this.PrimKey = values["PrimKey"] != null? (System.Int32)EntityUtil.ChangeType(values["PrimKey"], typeof(System.Int32)): 0; 			}
		}
		
		public override System.Collections.IDictionary ToDictionary()
		{
			Hashtable values = new Hashtable();
				// Only PrimKey is part of the key; MethodPK and SweepSettingPK are not included.
				values.Add("PrimKey", this.PrimKey);
			return values;
		}
       	
		public override string ToString()
		{
			
			return "PrimKey: " +  PrimKey + Environment.NewLine;
		}
		#endregion		
	}
}
