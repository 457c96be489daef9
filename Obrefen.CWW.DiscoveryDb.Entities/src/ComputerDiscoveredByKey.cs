using System;
using System.Xml.Serialization;
namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// Represents the [dbo].[ComputerDiscoveredBy] table.
	/// </summary>
	/// <remarks>
	/// <para>
	/// Represents a key in the [dbo].[ComputerDiscoveredBy] table.  This type is used by <see cref="ComputerDiscoveredByProviderBase.GetByCdb_primKey(TransactionManager transactionManager, int _cdb_primKey)"/>
	/// </para>
	/// </remarks>
	/// <seealso cref="ComputerDiscoveredByProviderBase.GetByCdb_primKey(TransactionManager transactionManager, int _cdb_primKey)"/>
	/// <seealso cref="ComputerDiscoveredBy"/>
	[Serializable()]
	[CLSCompliant(true)]	
	public class ComputerDiscoveredByKey


	: EntityKeyBase		
	{
		#region Variable Declarations
		private ComputerDiscoveredByBase _entity;
		/// <summary>
		/// Zero is the key value when neither an entity nor an explicit key is given.
		/// </summary>
		private int cdb_primKey = 0;
		#endregion
		
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="ComputerDiscoveredByKey"/> class.
		/// </summary>
		public ComputerDiscoveredByKey()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ComputerDiscoveredByKey"/> class.
		/// </summary>
		/// <param name="entity">The <see cref="ComputerDiscoveredBy"/> object of type <see cref="ComputerDiscoveredByKey"/>.</param>
		public ComputerDiscoveredByKey(ComputerDiscoveredByBase entity)
		{
			this.Entity = entity;
			// With a null entity the key keeps zero and stays detached until Entity is set.
			if ( entity != null )
				this.cdb_primKey = entity.Cdb_primKey;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ComputerDiscoveredByKey"/> class.
		/// </summary>
		/// <param name="cdb_primKey">An item in key.</param>
		public ComputerDiscoveredByKey(int cdb_primKey)
		{
			this.cdb_primKey = cdb_primKey;
		}
		#endregion
		
		#region Public Properties
		/// <summary>
		/// 	Gets or sets the entity object.
		/// </summary>
		/// <value>The entity object.</value>
		public ComputerDiscoveredByBase Entity
		{
			get
			{
				return _entity;
			}
			set
			{
				this._entity = value;
			}
		}
		
		/// <summary>
		/// 	Gets or sets the Cdb_primKey property.
		/// </summary>
		/// <value>This type is int.</value>
		/// <remarks>
		/// 	When this object is set then the entity object will also be updated.
		/// </remarks>
		public int Cdb_primKey
		{
			get { return cdb_primKey; }
			set
			{
				// Writes through to the entity first; the entity's setter writes back to this key
				// through its EntityId, so both end up holding the new value.
				if (this.Entity != null)
				{
					this.Entity.Cdb_primKey = value;
				}

				this.cdb_primKey = value;
			}
		}
		#endregion
		
		#region Methods	
		/// <summary>
		/// Loads the nested values into the current object.
		/// </summary>
		/// <param name="values">An IDictionary containing the values to load.</param>
		public override void Load( System.Collections.IDictionary values )
		{				
			//values is always checked for null in Load(IDictionary) overrides.
			if ( values == null )
				return;
			
			// A missing or null "Cdb_primKey" entry resets the key to zero instead of leaving the
			// old value.
			this.Cdb_primKey = (values["Cdb_primKey"] != null) ? (int) EntityUtil.ChangeType(values["Cdb_primKey"], typeof(int)) : 0;					
		}

		/// <summary>
		/// Returns an IDictionary representing the component values of the composite key.
		/// </summary>
		/// <returns>An IDictionary representing the component values of the composite key.</returns>
		public override System.Collections.IDictionary ToDictionary()
		{
			System.Collections.Hashtable values = new System.Collections.Hashtable();
			// The dictionary key text must match the one read in Load so that a ToDictionary
			// result can be loaded back.
			values.Add("Cdb_primKey", Cdb_primKey);
			return values;
		}

		/// <summary>
		/// Returns a string representation of the current instance.
		/// </summary>
		/// <returns>A System.String object consisting of Cdb_primKey followed by its corresponding value.</returns>
		public override string ToString()
		{
			return string.Format("{0}: {1}{2}",
					"Cdb_primKey",
					Cdb_primKey,
					System.Environment.NewLine);
		}
		#endregion
	}
}
