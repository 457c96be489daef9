using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	#region XcmDevDetailTableKey

	/// <summary>
	///		Wraps the unique identifier values for the <see cref="XcmDevDetailTable"/> object.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class XcmDevDetailTableKey : EntityKeyBase
	{
		#region Private Members

		/// <summary>
		///  Reference to the parent Entity object
		/// </summary>
		private XcmDevDetailTableBase _entity = null;
		private int xcmDevDetail_Id;
		#endregion Private Members

		#region Constructors

		/// <summary>
		///	Initializes a new instance of the <see cref="XcmDevDetailTableKey"/> class.
		/// </summary>
		public XcmDevDetailTableKey()
		{
			// This constructor is used when we have no knowledge of the key
		}

		/// <summary>
		///	Initializes a new instance of the <see cref="XcmDevDetailTableKey"/> class.
		/// </summary>
		/// <param name="entity">The current entity instance.</param>
		public XcmDevDetailTableKey(XcmDevDetailTableBase entity)
		{
			// The entity reference is kept even when null so the key can later forward writes to
			// it.
			this.Entity = entity;

			if (entity != null)
			{
				// The key starts as a snapshot of the entity's id; later id changes on the entity
				// are not pulled in here.
				this.xcmDevDetail_Id = entity.XcmDevDetail_Id;
			}
		}

		/// <summary>
		///	Initializes a new instance of the <see cref="XcmDevDetailTableKey"/> class.
		/// </summary>
		/// <param name="xcmDevDetail_Id">Value of XcmDevDetail_Id.</param>
		public XcmDevDetailTableKey(int xcmDevDetail_Id)
		{
			this.xcmDevDetail_Id = xcmDevDetail_Id;
		}

		#endregion Constructors

		#region Public Properties

		/// <summary>
		///	Gets or sets the reference to the entity instance.	
		/// </summary>
		/// <value></value>
		public XcmDevDetailTableBase Entity
		{
			get { return _entity; }
			set { _entity = value; }
		}


		/// <summary>
		///	Gets or sets the XcmDevDetail_Id property.
		/// </summary>
		public int XcmDevDetail_Id
		{
		    get { return this.xcmDevDetail_Id; }
			set
			{
				// Setting the key also writes through to the owning entity so both stay in step.
				if (Entity != null)
				{
					Entity.XcmDevDetail_Id = value;
				}
				this.xcmDevDetail_Id = value;
			}
		}

		#endregion Public_Properties

		public override void Load(IDictionary values)
		{
			if (values != null)
			{
				// A missing or null value loads as zero rather than leaving the previous id.
				this.XcmDevDetail_Id	= (values["XcmDevDetail_Id"]	!= null) ? (int)EntityUtil.ChangeType(values["XcmDevDetail_Id"], typeof(int))	: 0;
			}
		}

		public override IDictionary ToDictionary()
		{
			IDictionary values = new Hashtable();
			// The dictionary key must match the name Load reads back.
			values.Add("XcmDevDetail_Id", this.XcmDevDetail_Id);
			return values;
		}

		public override string ToString()
		{
			// The trailing newline lets several key strings be concatenated line by line.
			return string.Format("XcmDevDetail_Id: {0}{1}", this.XcmDevDetail_Id, Environment.NewLine);
		}
	}
	#endregion XcmDevDetailTableKey
}
