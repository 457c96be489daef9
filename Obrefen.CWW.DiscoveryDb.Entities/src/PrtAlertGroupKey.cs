using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;

using Obrefen.CWW.DiscoveryDb.Entities;
namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	///		This type represents the primary key for a PrtAlertGroup object.
	/// </summary>
	[Serializable, CLSCompliant(true)]
	public class PrtAlertGroupKey : EntityKeyBase
	{
		#region Variable Declarations
		private PrtAlertGroupBase _entity;

		private int prtAlertGroup;
		#endregion

		#region Public Constructors
		/// <summary>
		///		Constructs an empty key.
		/// </summary>
		public PrtAlertGroupKey()
		{ 		
		}


		/// <summary>
		///		Constructs a key based on the values contained in a <see cref="PrtAlertGroup"/> object.
		/// </summary>
		/// <param name="entity">An instance of <see cref="PrtAlertGroup"/> for which the key is to be constructed.</param>
		public PrtAlertGroupKey(PrtAlertGroupBase entity) 
		{
			// The entity is attached before its value is read; with a null entity the key value
			// stays 0.
			Entity = entity;
					
			if (entity != null)
			{
				this.prtAlertGroup = entity.PrtAlertGroup;
			}			
		}

		/// <summary>
		///		Constructs a key based on the passed in values
		/// </summary>
		
		public PrtAlertGroupKey(int prtAlertGroup) 
		{			
			this.prtAlertGroup = prtAlertGroup;
		}
		#endregion
			
		#region	Properties

		/// <summary>
		///		Gets or sets the <see cref="PrtAlertGroup"/> object for this key.
		/// </summary>
		public PrtAlertGroupBase Entity
		{
			get { return _entity; }
			set { _entity = value; }
		}
						
		/// <summary>
		///		Gets or sets the value for the PrtAlertGroup property.
		/// </summary>
		public int PrtAlertGroup
		{
			get { return prtAlertGroup; }
			
			set
			{
				// When attached, the new value is pushed to the entity first, and that entity's
				// setter writes it back into this key.
				if (Entity != null)
				{
					Entity.PrtAlertGroup = value;
				}
				
				prtAlertGroup = value;
			}
		}
		#endregion	
		
		#region Methods
		
		/// <summary>
		///		Loads the values of this key from a Hashtable.
		/// </summary>
		/// <param name="values">A Hashtable that represents the data of the entity key.</param>
		/// <remarks>
		///		The Hashtable keys are the string representation of the table schema.
		///		I.e. to pull a value for the PrtAlertGroup property, pull a value using a
		///		string literal, i.e. Hashtable["PrtAlertGroup"].
		///
		///		The method uses EntityUtil.ChangeType
		///		so that it can load the value irrespective of the types specified in the Hashtable.
		/// 
		/// </remarks>
		public override void Load(IDictionary values)
		{			
			if (values != null)
			{		
				// A missing or null entry sets the key to 0; any other value is converted to
				// Int32, so it has to be convertible.
				this.PrtAlertGroup = values["PrtAlertGroup"] != null ? (System.Int32) EntityUtil.ChangeType(values["PrtAlertGroup"], typeof(System.Int32)) : 0;	
			}
		}
		
		/// <summary>
		/// Converts the entity key to a Hashtable.
		/// </summary>
		/// <returns>The entity key as a Hashtable.</returns>
		/// <remarks>
		///		The Hashtable keys are the string representation of the table schema.
		///		I.e. to pull a value for the PrtAlertGroup property, pull a value using a
		///		string literal, i.e. Hashtable["PrtAlertGroup"].
		/// </remarks>
		public override IDictionary ToDictionary()
		{
			System.Collections.Hashtable target = new Hashtable();
			
			// The dictionary key name matches the one Load reads, so the two round-trip.
			target.Add("PrtAlertGroup", this.PrtAlertGroup);
			
			return target;
		}
		
		/// <summary>
		///		Converts this object into a string representation of the
		///		property names and values for the key.
		/// </summary>
		public override string ToString()
		{
			return string.Format("PrtAlertGroup: {0}{1}",
				this.PrtAlertGroup,				Environment.NewLine);
		}
		#endregion
	}
}
