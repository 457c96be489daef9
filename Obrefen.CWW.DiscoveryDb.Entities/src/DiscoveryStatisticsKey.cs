using System;
using System.Xml.Serialization;
namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// Represents the [dbo].[DiscoveryStatistics] table.
	/// </summary>
	/// <remarks>
	/// <para>
	/// Represents a key in the [dbo].[DiscoveryStatistics] table.  This type is used by <see cref="DiscoveryStatisticsProviderBase.GetByPrimKey(TransactionManager transactionManager, int _primKey)"/>
	/// </para>
	/// </remarks>
	/// <seealso cref="DiscoveryStatisticsProviderBase.GetByPrimKey(TransactionManager transactionManager, int _primKey)"/>
	/// <seealso cref="DiscoveryStatistics"/>
	[Serializable()]
	[CLSCompliant(true)]	
	public class DiscoveryStatisticsKey


	: EntityKeyBase		
	{
		#region Variable Declarations
		private DiscoveryStatisticsBase _entity;
		/// <summary>
		/// Zero is the key value when neither an entity nor an explicit key is given.
		/// </summary>
		private int primKey = 0;
		#endregion
		
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="DiscoveryStatisticsKey"/> class.
		/// </summary>
		public DiscoveryStatisticsKey()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DiscoveryStatisticsKey"/> class.
		/// </summary>
		/// <param name="entity">The <see cref="DiscoveryStatistics"/> object of type <see cref="DiscoveryStatisticsKey"/>.</param>
		public DiscoveryStatisticsKey(DiscoveryStatisticsBase entity)
		{
			this.Entity = entity;
			// With a null entity the key keeps zero and stays detached until Entity is set.
			if ( entity != null )
				this.primKey = entity.PrimKey;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DiscoveryStatisticsKey"/> class.
		/// </summary>
		/// <param name="primKey">An item in key.</param>
		public DiscoveryStatisticsKey(int primKey)
		{
			this.primKey = primKey;
		}
		#endregion
		
		#region Public Properties
		/// <summary>
		/// 	Gets or sets the entity object.
		/// </summary>
		/// <value>The entity object.</value>
		public DiscoveryStatisticsBase Entity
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
		/// 	Gets or sets the PrimKey property.
		/// </summary>
		/// <value>This type is int.</value>
		/// <remarks>
		/// 	When this object is set then the entity object will also be updated.
		/// </remarks>
		public int PrimKey
		{
			get { return primKey; }
			set
			{
				// Writes through to the entity first so the entity and this key hold the same
				// value after the set.
				if (this.Entity != null)
				{
					this.Entity.PrimKey = value;
				}

				this.primKey = value;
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
			
			// A missing or null "PrimKey" entry resets the key to zero instead of leaving the old
			// value.
			this.PrimKey = (values["PrimKey"] != null) ? (int) EntityUtil.ChangeType(values["PrimKey"], typeof(int)) : 0;					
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
			values.Add("PrimKey", PrimKey);
			return values;
		}

		/// <summary>
		/// Returns a string representation of the current instance.
		/// </summary>
		/// <returns>A System.String object consisting of PrimKey followed by its corresponding value.</returns>
		public override string ToString()
		{
			return string.Format("{0}: {1}{2}",
					"PrimKey",
					PrimKey,
					System.Environment.NewLine);
		}
		#endregion
	}
}
