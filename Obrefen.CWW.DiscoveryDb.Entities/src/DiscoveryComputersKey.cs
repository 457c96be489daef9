using System;
using System.Collections;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// Represents the DiscoveryComputersKey class that is used to uniquely identify an instance of <see cref="DiscoveryComputers"/>.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class DiscoveryComputersKey : EntityKeyBase
	{	
		#region Constructors
		
		private DiscoveryComputersBase _entity;
		private int co_CompRowID;
		
		/// <summary>
		/// Default constructor.
		/// </summary>
		public DiscoveryComputersKey()
		{
		}
		
		/// <summary>
		///  This can be used to uniquely identify a particular instance of <see cref="DiscoveryComputers"/> in a Dictionary.
		/// </summary>
		/// <param name="entity">The <see cref="DiscoveryComputers"/> instance represented by this DiscoveryComputersKey</param>
		public DiscoveryComputersKey(DiscoveryComputersBase entity)
		{
			this.Entity = entity;
			
			if( entity != null )
			{
				// With a null entity the key keeps row number 0 and no entity is attached.
				this.co_CompRowID = entity.Co_CompRowID;
			}
		}
	
		/// <summary>
		/// Initializes a new instance of the <b>Obrefen.CWW.DiscoveryDb.Entities.DiscoveryComputersKey</b> class.
		/// </summary>
		public DiscoveryComputersKey(int co_CompRowID)
		{
			// Set Properties
			this.co_CompRowID = co_CompRowID;
		}
		
		#endregion Constructors

		#region Properties
	
		/// <summary>
		/// Gets or sets the associated <see cref="DiscoveryComputers"/> instance of this  DiscoveryComputersKey instance.
		/// </summary>
		public DiscoveryComputersBase Entity
		{
			get{ return _entity; }
			set{ _entity = value; }
		}

		public int Co_CompRowID
		{
			get
			{
				return co_CompRowID;
			}
			set
			{
				// The key and its entity are kept in step: setting the row number here also writes
				// it to the attached entity, so both always report the same value after a set.
				if( Entity != null )
				{
					Entity.Co_CompRowID = value;
				}
				
				// The local copy is updated even with no entity attached, so keys built from a
				// bare row number still work.
				co_CompRowID = value;
			}
		}
		#endregion Properties

		#region Methods
		
		/// <summary>
		/// Loads the values from a System.Collections.IDictionary object.
		/// </summary>
		/// <param name="values">The System.Collections.IDictionary that contains the values to be loaded.</param>
        public override void Load(IDictionary values)
        {		
			if( values != null )
			{
				// A missing or null entry loads as row number 0 instead of failing. Because this
				// goes through the property setter, loading also overwrites the row number on any
				// attached entity.
				this.Co_CompRowID = values["Co_CompRowID"] != null ? (System.Int32) EntityUtil.ChangeType(values["Co_CompRowID"], typeof(System.Int32)) : 0;
			}
		}

		/// <summary>
		/// Converts this instance of <see cref="Obrefen.CWW.DiscoveryDb.Entities.DiscoveryComputersKey"/> to a System.Collections.IDictionary
		/// object.
		/// </summary>
		/// <returns>A System.Collections.IDictionary object.</returns>
		public override IDictionary ToDictionary()
		{
			Hashtable values = new Hashtable();
			// The dictionary key name must match the one Load reads, so the output of ToDictionary
			// can be fed back into Load.
			values.Add("Co_CompRowID", Co_CompRowID);
			return values;
		}	

		/// <summary>
		/// Returns a string that represents the value of this <b>Obrefen.CWW.DiscoveryDb.Entities.DiscoveryComputersKey</b> instance.
		/// </summary>
		/// <returns>A string</returns>
		public override string ToString()
		{
			// The trailing newline lets several keys be joined into a multi-line listing; callers
			// comparing this string must allow for it.
			return String.Format("Co_CompRowID: {0}{1}", this.Co_CompRowID, Environment.NewLine);
		}										
		#endregion
	}	
}
