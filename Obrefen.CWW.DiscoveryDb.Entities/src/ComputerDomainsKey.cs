using System;
using System.Collections;
using System.Collections.Generic;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	///		Represents the unique key for a record in the ComputerDomains Entity.
	/// </summary>
	[Serializable]
	[System.CLSCompliant(true)]
	public class ComputerDomainsKey : EntityKeyBase
	{
		#region Private members
		private ComputerDomainsBase _entity;
		private int do_DomRowID;
		#endregion

		#region Constructors
		/// <summary>
		/// Creates an instance of a ComputerDomains Key.
		/// </summary>
		public ComputerDomainsKey()
		{ 
		}

		/// <summary>
		/// Creates an instance of the key and initialize with a Entity.
		/// </summary>
		/// <param name="entity">An instance of the ComputerDomains Entity.</param>
		public ComputerDomainsKey(ComputerDomainsBase entity)
		{
			// A null entity is accepted and leaves the id at 0.
			this.Entity = entity;
			if (entity != null)
			{
				// The id is copied once at construction; later changes made directly on the entity
				// are not reflected in the key.
				this.do_DomRowID = entity.Do_DomRowID;
			}
		}

		/// <summary>
		/// Creates an instance of this key, initializing with the parameters acting as the key values.
		/// </summary>
		public ComputerDomainsKey(int do_DomRowID)
			
		{
			this.do_DomRowID = do_DomRowID;
		}
		#endregion
		
		#region Properties
		/// <summary>
		/// Gets or sets which Entity this key is associated with.
		/// </summary>
		public ComputerDomainsBase Entity
		{
			get{ return _entity; }
			set{ _entity = value; }
		}

		/// <summary>Provides access to the "Do_DomRowID" column.</summary>
		public int Do_DomRowID
		{
			get { return do_DomRowID; }
			set 
			{															
				// Keeps the attached entity in step with the key, so setting the key also changes
				// the entity's row id.
				if (this.Entity != null)
				{
					this.Entity.Do_DomRowID = value; 
				}
				do_DomRowID = value; 
			}
		}

		#endregion
		
		#region Methods
		/// <summary>
		/// Loads the key object with values from a dictionary.
		/// </summary>
		/// <param name="values">An <see cref="IDictionary"/> containing the values used to load the Entity key.</param>
		public override void Load(IDictionary values)
		{
			if (null != values)
			{
				// A missing or null "Do_DomRowID" entry sets the key to 0; a null dictionary
				// leaves the key unchanged.
				this.Do_DomRowID = (null != values["Do_DomRowID"]) ? (int)EntityUtil.ChangeType(values["Do_DomRowID"], typeof(int)) : 0;							
			}
		}

		/// <summary>
		/// Converts the key to an IDictionary object.
		/// </summary>
		/// <returns>An instance of type <see cref="IDictionary"/>.</returns>
		public override IDictionary ToDictionary()
		{
			IDictionary values = new Hashtable();
			// The dictionary key name matches the one Load reads, so ToDictionary output can be
			// passed back to Load.
			values.Add("Do_DomRowID", this.Do_DomRowID);
			return values;
		}
		
			
		/// <summary>
		/// Gets a string representation of the entity.
		/// </summary>
		public override string ToString()
		{
			// Ends with a newline so several keys can be concatenated one per line.
			return string.Format("Do_DomRowID: {0}{1}", this.Do_DomRowID, System.Environment.NewLine);
		}
		#endregion
	}
}
