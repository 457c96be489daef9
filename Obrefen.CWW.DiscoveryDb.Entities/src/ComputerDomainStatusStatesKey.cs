using System;
using System.Collections;

using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// Represents the Unique Key for the <see cref="ComputerDomainStatusStates"/> object
	/// </summary>
	/// <remarks>
	/// Use this class to represent a row in the '{0}' table.
	/// </remarks>
	[Serializable]
    [CLSCompliant(true)]
	public class ComputerDomainStatusStatesKey : EntityKeyBase
	{		
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="ComputerDomainStatusStatesKey"/> class.
		/// </summary>
		public ComputerDomainStatusStatesKey()
		{	
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ComputerDomainStatusStatesKey"/> class.
		/// </summary>
		public ComputerDomainStatusStatesKey(ComputerDomainStatusStatesBase entity)
		{
			this.Entity = entity;
			if (entity != null)
			{
				this.ds_DomStatusCode = entity.Ds_DomStatusCode;
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ComputerDomainStatusStatesKey"/> class.
		/// </summary>
		/// <param name="ds_DomStatusCode">Ds_DomStatusCode</param>
		public ComputerDomainStatusStatesKey
			(int ds_DomStatusCode)
		{
			this.ds_DomStatusCode = ds_DomStatusCode;
		}
		#endregion Constructors
		#region Properties and Methods
		/// <summary>
		/// Accessor for the Entity object that owns this Key.
		/// </summary>
		public ComputerDomainStatusStatesBase Entity
		{
			get { return _entity; }
			set { _entity = value;}
		}
		
		/// <summary>
		/// The 'Ds_DomStatusCode' column.
		/// </summary>
		/// <remarks>
		///     This column is the primary key for this table.
		/// </remarks>
		/// <value>This property is mapped to the 'Ds_DomStatusCode' column, and is the primary key of the '{0}' table.</value>
		public int Ds_DomStatusCode
		{
			get { return ds_DomStatusCode; }
			set 
			{ 
				// When the key is bound to an entity, the write goes to the entity first. The
				// entity's setter writes the value back into this key, and the assignment below
				// then stores the same value again.
				if (this.Entity != null)
				{	
					this.Entity.Ds_DomStatusCode = value;
				}

				this.ds_DomStatusCode = value;
			}
		}

		/// <summary>
		/// Loads the key from a dictionary.
		/// </summary>
		/// <param name="values">A dictionary containing the key values.</param>
		public override void Load(IDictionary values)
		{
			if(values != null)
			{
				// A missing or null entry loads as 0. Any other value is converted to int, which
				// throws if it cannot be converted.
				this.Ds_DomStatusCode = values["Ds_DomStatusCode"] != null ? (int)EntityUtil.ChangeType(values["Ds_DomStatusCode"], typeof(int)) : 0;
			}
		}

		/// <summary>
		/// Converts an object into a dictionary.
		/// </summary>
		/// <returns>A dictionary form of the object.</returns>
		public override IDictionary ToDictionary()
		{
			IDictionary values = new Hashtable();
			values.Add("Ds_DomStatusCode", Ds_DomStatusCode);
			return values;
		}

		/// <summary>
		/// Converts an object into a string.
		/// </summary>
		/// <returns>A string form of the object.</returns>
		public override string ToString()
		{
			return String.Format("Ds_DomStatusCode: {0}{1}", this.Ds_DomStatusCode, System.Environment.NewLine);
		}

		private ComputerDomainStatusStatesBase _entity;
		private int ds_DomStatusCode;

		#endregion
	}
	
}
