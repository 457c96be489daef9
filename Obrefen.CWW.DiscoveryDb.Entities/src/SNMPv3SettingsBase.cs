#region Using Directives

using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Obrefen.CWW.DiscoveryDb.Entities;
using Obrefen.CWW.DiscoveryDb.Entities.Validation;
using System.Data;

using System.ComponentModel.Design;

#endregion

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	#region SNMPv3SettingsBase

	///<summary>
	/// This class is the base class for any <see cref="SNMPv3SettingsBase"/> implementation.
	/// It also implements the deep <see cref="SNMPv3Settings.Clone()"/> method.
	///</summary>
	[CLSCompliant(true)]
	[DataObject, Serializable]
	public abstract class SNMPv3SettingsBase : EntityBase, IEntityId<SNMPv3SettingsKey>, IEntity, System.ICloneable, System.ComponentModel.IEditableObject, System.ComponentModel.IComponent, System.IDisposable, System.ComponentModel.INotifyPropertyChanged
	{
	#region Variable Declarations
		/// <summary>
		/// entityData is the live row; _originalData is the snapshot taken at the last
		/// AcceptChanges; backupData exists only between BeginEdit and EndEdit or CancelEdit.
		/// </summary>
		private SNMPv3SettingsBase.SNMPv3SettingsEntityData entityData;
		private SNMPv3SettingsBase.SNMPv3SettingsEntityData _originalData;
		private SNMPv3SettingsBase.SNMPv3SettingsEntityData backupData;

		private string entityTrackingKey;		
		/// <summary>
		/// Collections and handlers are not serialized, so a deserialized entity has no parent
		/// collection and no subscribers until they are set again.
		/// </summary>
		[NonSerialized]
		private TList<SNMPv3Settings> parentCollection;
		private bool inTxn;
		private DiscoveryData _primaryKeySource;
		private System.ComponentModel.ISite _site;
		private SNMPv3SettingsKey _entityId;
		#endregion
		
		#region Events handling
		
		[NonSerialized] 
		private SNMPv3SettingsEventHandler onColumnChanging;		
		[NonSerialized] 
		private SNMPv3SettingsEventHandler onColumnChanged;
		
		/// <summary>
		/// Occurs when a column value is changing.
		/// </summary>
		public event SNMPv3SettingsEventHandler ColumnChanging
		{
			add {onColumnChanging += value;}
			remove {onColumnChanging -= value;}
		}
		
		/// <summary>
		/// Occurs when a column value has been changed.
		/// </summary>
		public event SNMPv3SettingsEventHandler ColumnChanged
		{
			add {onColumnChanged += value;}
			remove {onColumnChanged -= value;}
		}
		#endregion
		
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="SNMPv3SettingsBase"/> class.
		/// </summary>
		public SNMPv3SettingsBase()
		{
			// Fresh data starts with EncryptionProtocol "0" and EncryptionPrivacyProtocol "1";
			// every other string and the access flag start as null.
			this.entityData = new SNMPv3SettingsBase.SNMPv3SettingsEntityData();
			this.backupData = null;
		}
        
		/// <summary>
		/// Initializes a new instance of the <see cref="SNMPv3SettingsBase"/> class.
		/// </summary>
		/// <param name="sNMPv3SettingsPrimaryKey">Primary Key.</param>
		/// <param name="sNMPv3SettingsContextName">Context Name String.</param>
		/// <param name="sNMPv3SettingsAuthenticationValue">Authentication Value String.</param>
		/// <param name="sNMPv3SettingsEncryptionValue">Encryption Value String.</param>
		/// <param name="sNMPv3SettingsUserName">User Name.</param>
		/// <param name="sNMPv3SettingsIsPasswordBasedAccess">Password Based Access Indicator.</param>
		/// <param name="sNMPv3SettingsEncryptionProtocol">Encryption Protocol Value.</param>
		/// <param name="sNMPv3SettingsEncryptionPrivacyProtocol">Encryption Privacy Protocol Value.</param>
		public SNMPv3SettingsBase(int sNMPv3SettingsPrimaryKey, System.String sNMPv3SettingsContextName, System.String sNMPv3SettingsAuthenticationValue, System.String sNMPv3SettingsEncryptionValue, System.String sNMPv3SettingsUserName, System.Int32? sNMPv3SettingsIsPasswordBasedAccess, System.String sNMPv3SettingsEncryptionProtocol, System.String sNMPv3SettingsEncryptionPrivacyProtocol)
		{
			this.entityData = new SNMPv3SettingsBase.SNMPv3SettingsEntityData();
			this.backupData = null;
		
			// Each assignment goes through the property setter, so change events fire and the
			// state can leave Unchanged during construction.
			this.PrimaryKey = sNMPv3SettingsPrimaryKey;
			this.ContextName = sNMPv3SettingsContextName;
			this.AuthenticationValue = sNMPv3SettingsAuthenticationValue;
			this.EncryptionValue = sNMPv3SettingsEncryptionValue;
			this.UserName = sNMPv3SettingsUserName;
			this.IsPasswordBasedAccess = sNMPv3SettingsIsPasswordBasedAccess;
			this.EncryptionProtocol = sNMPv3SettingsEncryptionProtocol;
			this.EncryptionPrivacyProtocol = sNMPv3SettingsEncryptionPrivacyProtocol;
	    }

		/// <summary>
		/// 	Create a <see cref="SNMPv3Settings"/> object.
		/// </summary>
		/// <param name="sNMPv3SettingsPrimaryKey">Primary Key.</param>
		/// <param name="sNMPv3SettingsContextName">Context Name String.</param>
		/// <param name="sNMPv3SettingsAuthenticationValue">Authentication Value String.</param>
		/// <param name="sNMPv3SettingsEncryptionValue">Encryption Value String.</param>
		/// <param name="sNMPv3SettingsUserName">User Name.</param>
		/// <param name="sNMPv3SettingsIsPasswordBasedAccess">Password Based Access Indicator.</param>
		/// <param name="sNMPv3SettingsEncryptionProtocol">Encryption Protocol Value.</param>
		/// <param name="sNMPv3SettingsEncryptionPrivacyProtocol">Encryption Privacy Protocol Value.</param>
		public static SNMPv3Settings CreateSNMPv3Settings(int sNMPv3SettingsPrimaryKey, System.String sNMPv3SettingsContextName, System.String sNMPv3SettingsAuthenticationValue, System.String sNMPv3SettingsEncryptionValue, System.String sNMPv3SettingsUserName, System.Int32? sNMPv3SettingsIsPasswordBasedAccess, System.String sNMPv3SettingsEncryptionProtocol, System.String sNMPv3SettingsEncryptionPrivacyProtocol)
		{
			// Unlike Copy, no AcceptChanges follows, so _originalData stays null here until the
			// caller accepts changes.
			SNMPv3Settings sNMPv3Settings = new SNMPv3Settings();
			sNMPv3Settings.PrimaryKey = sNMPv3SettingsPrimaryKey;
			sNMPv3Settings.ContextName = sNMPv3SettingsContextName;
			sNMPv3Settings.AuthenticationValue = sNMPv3SettingsAuthenticationValue;
			sNMPv3Settings.EncryptionValue = sNMPv3SettingsEncryptionValue;
			sNMPv3Settings.UserName = sNMPv3SettingsUserName;
			sNMPv3Settings.IsPasswordBasedAccess = sNMPv3SettingsIsPasswordBasedAccess;
			sNMPv3Settings.EncryptionProtocol = sNMPv3SettingsEncryptionProtocol;
			sNMPv3Settings.EncryptionPrivacyProtocol = sNMPv3SettingsEncryptionPrivacyProtocol;
			return sNMPv3Settings;
		}
		
		/// <summary>
		/// Raises the <see cref="ColumnChanging"/> event.
		/// </summary>
		/// <param name="column">The <see cref="SNMPv3SettingsColumn"/> for which the value will change.</param>
		public void OnColumnChanging(SNMPv3SettingsColumn column)
		{
			this.OnColumnChanging(column, null);
		}
		
		/// <summary>
		/// Raises the <see cref="ColumnChanged"/> event.
		/// </summary>
		/// <param name="column">The <see cref="SNMPv3SettingsColumn"/> for which the value has changed.</param>
		public void OnColumnChanged(SNMPv3SettingsColumn column)
		{
			this.OnColumnChanged(column, null);
		}

		/// <summary>
		/// Raises the <see cref="ColumnChanging"/> event.
		/// </summary>
		/// <param name="column">The <see cref="SNMPv3SettingsColumn"/> for which the value will change.</param>
		/// <param name="value">The new column value.</param>
		public void OnColumnChanging(SNMPv3SettingsColumn column, object value)
		{
			// A tracked entity that is not Added leaves the tracking cache on its first change
			// unless changed entities are tracked too.
			if(IsEntityTracked && EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
				EntityManager.StopTracking(this.EntityTrackingKey);
			
			if(!this.SuppressEntityEvents)
			{
				SNMPv3SettingsEventHandler handler = this.onColumnChanging;
				if(handler != null)
					handler(this, new SNMPv3SettingsEventArgs(column, value));
			}
		}
		
		/// <summary>
		/// Raises the <see cref="ColumnChanged"/> event.
		/// </summary>
		/// <param name="column">The <see cref="SNMPv3SettingsColumn"/> for which the value has changed.</param>
		/// <param name="value">The new column value.</param>
		public void OnColumnChanged(SNMPv3SettingsColumn column, object value)
		{
			if(!this.SuppressEntityEvents)
			{
				SNMPv3SettingsEventHandler handler = this.onColumnChanged;

				if(handler != null)
					handler(this, new SNMPv3SettingsEventArgs(column, value));

				// The parent collection is told only when events are not suppressed;
				// OnEntityChanged also skips the call while an edit is open.
				this.OnEntityChanged();
			}
		}
		
		#endregion	
		
	#region Clone Methods
		
		/// <summary>
		/// 	Returns a typed <see cref="SNMPv3Settings"/> entity which is a deep copy of the current entity.
		/// </summary>
		/// <remarks>
		///		The method has a public access so it can be called when the static <see cref="SNMPv3SettingsBase.MakeCopyOf"/>
		///		is not acceptable, for example when some business rules are needed
		///		as part of the copy operation in sub-classes. 
		///		This method has been added so it is not mandatory to use the <see cref="System.ICloneable"/> interface
		///		when only a <see cref="SNMPv3SettingsBase"/> instance is needed. 
		///		Sub-classes of <see cref="SNMPv3SettingsBase"/> can overwrite this method to add additional relation copy logic.
		///		The crated copy is a deep copy which includes all child and many-to-many relation copies.
		/// </remarks>
		/// <returns>A new <see cref="SNMPv3Settings"/> instance.</returns>
		public virtual SNMPv3Settings Copy()
		{
			// Setting PrimaryKey before the other columns keeps the copy's EntityId in step with
			// its key.
			SNMPv3Settings copy = new SNMPv3Settings();
			copy.PrimaryKey = this.PrimaryKey;
			copy.OriginalPrimaryKey = this.OriginalPrimaryKey;
			copy.ContextName = this.ContextName;
			copy.AuthenticationValue = this.AuthenticationValue;
			copy.EncryptionValue = this.EncryptionValue;
			copy.UserName = this.UserName;
			copy.IsPasswordBasedAccess = this.IsPasswordBasedAccess;
			copy.EncryptionProtocol = this.EncryptionProtocol;
			copy.EncryptionPrivacyProtocol = this.EncryptionPrivacyProtocol;
			// Accepting changes makes the copy Unchanged with its own snapshot, so it does not
			// look dirty to its owner.
			copy.AcceptChanges();
			return copy;
		}
		
		
		/// <summary>
		/// Returns a typed <see cref="SNMPv3Settings"/> entity which is a deep copy of the current entity.
		/// </summary>
		/// <returns>A new <see cref="SNMPv3Settings"/> instance.</returns>
		public object Clone()
		{
			return this.Copy();
		}
		
		/// <summary>
		/// Returns true if the two object are a copy.
		/// </summary>
		/// <param name="x">The object to compare against the current entity.</param>
		/// <exception cref="System.NotSupportedException">When the object doesn't implement <see cref="System.ICloneable"/> interface.</exception>
		public static object MakeCopyOf(object x)
		{
			// Any ICloneable is accepted, not only entities; anything else throws rather than
			// returning null.
			if( x is ICloneable )
				return ((ICloneable)x).Clone();
			else
				throw new System.NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}

		/// <summary>
		/// Returns a typed <see cref="SNMPv3Settings"/> entity which is a 
		/// deep copy of the current entity. The method is used when a child or 
		/// many-to-many relation are set.
		/// </summary>
		/// <returns>A new <see cref="SNMPv3Settings"/> instance.</returns>
		public virtual SNMPv3Settings DeepCopy()
		{
			// This goes through EntityHelper rather than Copy, so the two copy routes can differ
			// in what they carry.
			return EntityHelper.Clone<SNMPv3Settings>(this as SNMPv3Settings);
		}
		#endregion

		#region Compare Methods
		/// <summary>
		/// Compares the SNMPv3 Settings to another <see cref="SNMPv3SettingsBase"/> instance.
		/// </summary>
		/// <param name="toObject"><see cref="SNMPv3SettingsBase"/> instance to compare against current.</param>
		/// <returns>Returns true if both instance have the same value.</returns>
		public virtual bool CompareSettings(SNMPv3SettingsBase toObject)
		{
			if (toObject == null)
			{
				return false;
			}
			// The static two-argument Equals below is picked here, a column-by-column compare, not
			// reference identity.
			return SNMPv3SettingsBase.Equals(this, toObject);
		}
		
		/// <summary>
		/// Compares both referenced <see cref="SNMPv3SettingsBase"/> objects.
		/// </summary>
		/// <param name="Object1">First refrenced <see cref="SNMPv3SettingsBase"/> object to compare.</param>
		/// <param name="Object2">Second refrenced <see cref="SNMPv3SettingsBase"/> object to compare.</param>
		/// <returns>Returns true if both SNMP v3 settings have the same value.</returns>
		public static bool Equals(SNMPv3SettingsBase Object1, SNMPv3SettingsBase Object2)
		{
			if (Object1 == null && Object2 == null)
			{
				return true;
			}
			else if(Object1 == null ^ Object2 == null)
			{
				return false;
			}
			else
			{
				// Compare Two SNMP v3 Settings values to each other and if any of them is different,
				// then the function returns false, else it returns true.
			
			bool matching = true;
			// Every column is checked even after a mismatch; matching only ever goes from true to
			// false.
			if ( Object1.PrimaryKey != Object2.PrimaryKey )
			{
				matching = false;
			}
			// Two nulls match, one null against a value does not, and two strings compare by
			// ordinal value.
			if ( (Object1.ContextName != null) && (Object2.ContextName != null))
			{
				if (Object1.ContextName != Object2.ContextName)
				{
					matching = false;
				}
			}
			else if (Object1.ContextName == null ^ Object2.ContextName == null)
			{
				matching = false;
			}
			if ( (Object1.AuthenticationValue != null) && (Object2.AuthenticationValue != null))
			{
				if (Object1.AuthenticationValue != Object2.AuthenticationValue)
				{
					matching = false;
				}
			}
			else if (Object1.AuthenticationValue == null ^ Object2.AuthenticationValue == null)
			{
				matching = false;
			}
			if ( (Object1.EncryptionValue != null) && (Object2.EncryptionValue != null))
			{
				if (Object1.EncryptionValue != Object2.EncryptionValue)
				{
					matching = false;
				}
			}
			else if (Object1.EncryptionValue == null ^ Object2.EncryptionValue == null)
			{
				matching = false;
			}
			if ( (Object1.UserName != null) && (Object2.UserName != null))
			{
				if (Object1.UserName != Object2.UserName)
				{
					matching = false;
				}
			}
			else if (Object1.UserName == null ^ Object2.UserName == null)
			{
				matching = false;
			}
			// For Int32? both sides are already compared with null handling by the language, so
			// the second branch only adds the one-sided null case.
			if ( Object1.IsPasswordBasedAccess != null && Object2.IsPasswordBasedAccess != null && Object1.IsPasswordBasedAccess != Object2.IsPasswordBasedAccess )
			{
				matching = false;
			}
			else if (Object1.IsPasswordBasedAccess == null ^ Object2.IsPasswordBasedAccess == null)
			{
				matching = false;
			}
			if ( (Object1.EncryptionProtocol != null) && (Object2.EncryptionProtocol != null))
			{
				if ( Object1.EncryptionProtocol != Object2.EncryptionProtocol)
				{
					matching = false;
				}
			}
			else if (Object1.EncryptionProtocol == null ^ Object2.EncryptionProtocol == null)
			{
				matching = false;
			}
			if ( (Object1.EncryptionPrivacyProtocol != null) && (Object2.EncryptionPrivacyProtocol != null))
			{
				if ( Object1.EncryptionPrivacyProtocol != Object2.EncryptionPrivacyProtocol){
			
					matching = false;
				}
			}	
			else if (Object1.EncryptionPrivacyProtocol == null ^ Object2.EncryptionPrivacyProtocol == null)
			{
				matching = false;
			}
			return matching;
		}
	}
		#endregion Compare Methods

		#region Data Properties

		/// <summary>
		/// Gets or sets the PrimaryKey property. 
		///  
		///<remarks>
		///		The data type is <c>int</c> with a maximum length of <c>10</c> chars.
		///</remarks>	
		/// <value>This property is required.</value>
		[DescriptionAttribute(""),
		BindableAttribute(BindableSupport.Yes),
		DataObjectField(true, false, false)]
		public virtual System.Int32 PrimaryKey
		{
			get
			{
				return this.entityData.PrimaryKey;
			}
			set
			{
				// Setting the same key again returns early, so no events fire and the state stays
				// as it is.
				if(this.entityData.PrimaryKey == value)
					return;
					
				this.OnColumnChanging(SNMPv3SettingsColumn.PrimaryKey, this.entityData.PrimaryKey);
				this.entityData.PrimaryKey = value;
				// Reading EntityId may create the key object first; keeping it in line here is
				// what makes the key match the row.
				this.EntityId.PrimaryKey = value; 
				// Only Unchanged moves to Changed; Added and Deleted are left alone so an insert
				// is not turned into an update.
				if(this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}

				// The Changing event gets the old value and the Changed event gets the new one.
				this.OnColumnChanged(SNMPv3SettingsColumn.PrimaryKey, this.entityData.PrimaryKey);
				OnPropertyChanged("PrimaryKey");
			}
		}
		/// <summary>
		/// Gets or sets the original value of the PrimaryKey property.
		/// </summary>
		[Browsable(false)]
		public virtual System.Int32 OriginalPrimaryKey
		{
			get { return this.entityData.OriginalPrimaryKey; }
			// No events or state change fire here; this value is what the row was loaded with, for
			// updates that change the key.
			set { this.entityData.OriginalPrimaryKey = value; }
		}

		/// <summary>
		/// Gets or sets the ContextName property. 
		///  
		///<remarks>
		///		The data type is <c>nvarchar</c> with a maximum length of <c>65</c> chars.
		///</remarks>	
		[DescriptionAttribute(""),
		BindableAttribute(BindableSupport.Yes),
		DataObjectField(false, false, true, 65)]
		public virtual System.String ContextName
		{
			get
			{
				return this.entityData.ContextName;
			}
			set
			{
				// String equality here is by value, so assigning an equal string does not mark the
				// entity changed.
				if(this.entityData.ContextName == value)
					return;

				this.OnColumnChanging(SNMPv3SettingsColumn.ContextName, this.entityData.ContextName);
				this.entityData.ContextName = value;
				if(this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}

				this.OnColumnChanged(SNMPv3SettingsColumn.ContextName, this.entityData.ContextName);
				OnPropertyChanged("ContextName");
			}
		}
			
		

		/// <summary>
		/// Gets or sets the AuthenticationValue property. 
		///  
		///<remarks>
		///		The data type is <c>nvarchar</c> with a maximum length of <c>128</c> chars.
		///</remarks>	
		[DescriptionAttribute(""),
		BindableAttribute(BindableSupport.Yes),
		DataObjectField(false, false, true, 128)]
		public virtual System.String AuthenticationValue
		{
			get
			{
				return this.entityData.AuthenticationValue;
			}
			set
			{
				if(this.entityData.AuthenticationValue == value)
					return;

				this.OnColumnChanging(SNMPv3SettingsColumn.AuthenticationValue, this.entityData.AuthenticationValue);
				this.entityData.AuthenticationValue = value;
				if(this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}

				this.OnColumnChanged(SNMPv3SettingsColumn.AuthenticationValue, this.entityData.AuthenticationValue);
				OnPropertyChanged("AuthenticationValue");
			}
		}
			
		

		/// <summary>
		/// Gets or sets the EncryptionValue property. 
		///  
		///<remarks>
		///		The data type is <c>nvarchar</c> with a maximum length of <c>128</c> chars.
		///</remarks>	
		[DescriptionAttribute(""),
		BindableAttribute(BindableSupport.Yes),
		DataObjectField(false, false, true, 128)]
		public virtual System.String EncryptionValue
		{
			get
			{
				return this.entityData.EncryptionValue;
			}
			set
			{
				if(this.entityData.EncryptionValue == value)
					return;

				this.OnColumnChanging(SNMPv3SettingsColumn.EncryptionValue, this.entityData.EncryptionValue);
				this.entityData.EncryptionValue = value;
				if(this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}

				this.OnColumnChanged(SNMPv3SettingsColumn.EncryptionValue, this.entityData.EncryptionValue);
				OnPropertyChanged("EncryptionValue");
			}
		}
			
		

		/// <summary>
		/// Gets or sets the UserName property. 
		///  
		///<remarks>
		///		The data type is <c>nvarchar</c> with a maximum length of <c>65</c> chars.
		///</remarks>	
		[DescriptionAttribute(""),
		BindableAttribute(BindableSupport.Yes),
		DataObjectField(false, false, true, 65)]
		public virtual System.String UserName
		{
			get
			{
				return this.entityData.UserName;
			}
			set
			{
				if(this.entityData.UserName == value)
					return;

				this.OnColumnChanging(SNMPv3SettingsColumn.UserName, this.entityData.UserName);
				this.entityData.UserName = value;
				if(this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}

				this.OnColumnChanged(SNMPv3SettingsColumn.UserName, this.entityData.UserName);
				OnPropertyChanged("UserName");
			}
		}
			
		

		/// <summary>
		/// Gets or sets the IsPasswordBasedAccess property. 
		///  
		///<remarks>
		///		The data type is <c>smallint</c> with a maximum length of <c>2</c> chars.
		///</remarks>	
		[DescriptionAttribute(""),
		BindableAttribute(BindableSupport.Yes),
		DataObjectField(false, false, true)]
		public virtual System.Int32? IsPasswordBasedAccess
		{
			get
			{
				return this.entityData.IsPasswordBasedAccess;
			}
			set
			{
				// Nullable compare: null to null is a no-op, null to any number counts as a
				// change.
				if(this.entityData.IsPasswordBasedAccess == value)
					return;

				this.OnColumnChanging(SNMPv3SettingsColumn.IsPasswordBasedAccess, this.entityData.IsPasswordBasedAccess);
				this.entityData.IsPasswordBasedAccess = value;
				if(this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}

				this.OnColumnChanged(SNMPv3SettingsColumn.IsPasswordBasedAccess, this.entityData.IsPasswordBasedAccess);
				OnPropertyChanged("IsPasswordBasedAccess");
			}
		}
			
		

		/// <summary>
		/// Gets or sets the EncryptionProtocol property. 
		///  
		///<remarks>
		///		The data type is <c>nvarchar</c> with a maximum length of <c>128</c> chars.
		///</remarks>	
		[DescriptionAttribute(""),
		BindableAttribute(BindableSupport.Yes),
		DataObjectField(false, false, true, 128)]
		public virtual System.String EncryptionProtocol
		{
			get
			{
				return this.entityData.EncryptionProtocol;
			}
			set
			{
				if(this.entityData.EncryptionProtocol == value)
					return;

				this.OnColumnChanging(SNMPv3SettingsColumn.EncryptionProtocol, this.entityData.EncryptionProtocol);
				this.entityData.EncryptionProtocol = value;
				if(this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}

				this.OnColumnChanged(SNMPv3SettingsColumn.EncryptionProtocol, this.entityData.EncryptionProtocol);
				OnPropertyChanged("EncryptionProtocol");
			}
		}
			
		

		/// <summary>
		/// Gets or sets the EncryptionPrivacyProtocol property. 
		///  
		///<remarks>
		///		The data type is <c>nvarchar</c> with a maximum length of <c>128</c> chars.
		///</remarks>	
		[DescriptionAttribute(""),
		BindableAttribute(BindableSupport.Yes),
		DataObjectField(false, false, true, 128)]
		public virtual System.String EncryptionPrivacyProtocol
		{
			get
			{
				return this.entityData.EncryptionPrivacyProtocol;
			}
			set
			{
				if(this.entityData.EncryptionPrivacyProtocol == value)
					return;

				this.OnColumnChanging(SNMPv3SettingsColumn.EncryptionPrivacyProtocol, this.entityData.EncryptionPrivacyProtocol);
				this.entityData.EncryptionPrivacyProtocol = value;
				if(this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}

				this.OnColumnChanged(SNMPv3SettingsColumn.EncryptionPrivacyProtocol, this.entityData.EncryptionPrivacyProtocol);
				OnPropertyChanged("EncryptionPrivacyProtocol");
			}
		}


		/// <summary>
		/// Entity 'DiscoveryData' for field 'PrimaryKey'
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		[Bindable(BindableSupport.Yes)]
		public virtual DiscoveryData PrimaryKeySource
		{
			get
			{
				return this._primaryKeySource;
			}
			set
			{
				this._primaryKeySource = value;
			}
		}
		#endregion
		
		#region Data Properties Validation Properties
		/// <summary>
		/// Method that returns the <see cref="SNMPv3SettingsBase"/> table name.
		/// </summary>
		/// <value>The table name used for Entity in Database for <see cref="SNMPv3SettingsBase"/></value>
		[Browsable(false), XmlIgnore]
		public override string EntityTableName
		{
			// The table name and column list must match the database names, including their mixed
			// casing.
			get { return "SNMPv3Settings"; }
		}
		
		/// <summary>
		/// Method used to get the column names for <see cref="SNMPv3SettingsBase"/> record.
		/// </summary>
		/// <value>The column names in Array for <see cref="SNMPv3SettingsBase"/> record</value>
		[Browsable(false), XmlIgnore]
		public override string[] TableColumns
		{
			get
			{
				string[] columns = {
										"primaryKey",
										"contextName",
										"authenticationValue",
										"encryptionValue",
										"userName",
										"isPasswordBasedAccess",
										"EncryptionProtocol",
										"EncryptionPrivacyProtocol"
										};
				return columns;
			}
		}


		#endregion Data Properties Validation Properties
		
		#region Data Methods
		
        /// <summary>
        /// Holds the current data in temporary <see cref="SNMPv3SettingsEntityData"/> object.
        /// </summary>
		[Serializable, EditorBrowsable(EditorBrowsableState.Never)]
        protected internal class SNMPv3SettingsEntityData : ICloneable
		{
			public System.Int32 PrimaryKey;
			public System.Int32 OriginalPrimaryKey;
			public System.String ContextName = null;
			public System.String AuthenticationValue = null;
			public System.String EncryptionValue = null;
			public System.String UserName = null;
			public System.Int32? IsPasswordBasedAccess = null;
			/// <summary>
			/// These defaults are also what a new row writes back unless the caller sets the
			/// protocols.
			/// </summary>
			public System.String EncryptionProtocol = "0";
			public System.String EncryptionPrivacyProtocol = "1";

			/// <summary>
			/// Clone the object for <see cref="SNMPv3SettingsBase.SNMPv3SettingsEntityData"/>
			/// </summary>
			/// <returns>the copy of the object</returns>
			public object Clone()
			{
				// Strings are immutable and Int32? is a value type, so this field-by-field copy is
				// a full copy of the data.
				SNMPv3SettingsBase.SNMPv3SettingsEntityData _tmp = new SNMPv3SettingsBase.SNMPv3SettingsEntityData();
				_tmp.PrimaryKey = this.PrimaryKey;
				_tmp.OriginalPrimaryKey = this.OriginalPrimaryKey;
				_tmp.ContextName = this.ContextName;
				_tmp.AuthenticationValue = this.AuthenticationValue;
				_tmp.EncryptionValue = this.EncryptionValue;
				_tmp.UserName = this.UserName;
				_tmp.IsPasswordBasedAccess = this.IsPasswordBasedAccess;
				_tmp.EncryptionProtocol = this.EncryptionProtocol;
				_tmp.EncryptionPrivacyProtocol = this.EncryptionPrivacyProtocol;
				return _tmp;
			}
	        
		}
		
		#endregion
		
		#region List Methods
	
	
		#region Convenience Methods

		/// <summary>
		/// CancelAddNew event handler occurs when the items are not cancelled.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);

		/// <summary>
		/// Fires the CancelAddNew event on the collection.
		/// </summary>
		public void OnCancelAddNew()
		{
			// The event fires only when entity events are not suppressed.
			if(!SuppressEntityEvents)
			{
				CancelAddNewEventHandler handler = CancelAddNew;
				if(handler != null)
					handler(this, System.EventArgs.Empty);
			}
		}
		
		/// <summary>
		/// Occurs when a value is being cancelled.
		/// </summary>
		[field: NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;
		
		
		#region IEditableObject Members

		void System.ComponentModel.IEditableObject.BeginEdit()
		{
			// A second BeginEdit during an open edit is ignored, so the backup always holds the
			// state at the first BeginEdit.
			if (!this.inTxn)
			{
				this.backupData = this.entityData.Clone() as SNMPv3SettingsBase.SNMPv3SettingsEntityData;
				this.inTxn = true;
			}
		}

		void System.ComponentModel.IEditableObject.CancelEdit()
		{
			if (this.inTxn)
			{
				// The backup replaces the live data as a whole; the setters are bypassed, so no
				// change events fire on cancel.
				this.entityData = this.backupData;
				this.backupData = null;
				this.inTxn = false;

				// A row added through binding and then cancelled is taken out of its collection
				// again.
				if(bindingIsNew && parentCollection != null)
					parentCollection.Remove(this as SNMPv3Settings);
			}
		}

		void System.ComponentModel.IEditableObject.EndEdit()
		{
			if (this.inTxn)
			{
				this.backupData = null;

				// A binding-new row becomes Added only if it was edited; otherwise it keeps its
				// earlier state.
				if(this.IsDirty)
				{
					if(this.bindingIsNew)
					{
						this.EntityState = EntityState.Added;
						this.bindingIsNew = false;
					}
					else if(this.EntityState == EntityState.Unchanged)
					{
						this.EntityState = EntityState.Changed;
					}
				}

				this.bindingIsNew = false;
				this.inTxn = false;
			}
		}

		#endregion

		/// <summary>
		/// Gets or sets the parent collection of this entity.
		/// </summary>
		[XmlIgnore, Browsable(false)]
		public override object ParentCollection
		{
			get
			{
				return this.parentCollection;
			}
			set
			{
				// A collection of any other type is stored as null.
				this.parentCollection = value as TList<SNMPv3Settings>;
			}
		}

		/// <summary>
		/// Notifies the parent collection that this entity has changed.
		/// </summary>
		private void OnEntityChanged()
		{
			// Changes during an open edit do not reach the collection; EndEdit does not send them
			// afterwards either.
			if(!SuppressEntityEvents && !inTxn && this.parentCollection != null)
			{
				this.parentCollection.EntityChanged(this as SNMPv3Settings);
			}
		}
			
		
		/// <summary>
		/// 	Refresh the collection.
		/// </summary>
		/// <remarks>
		/// 	The refresh occurs only for non-deep loaded properties.
		/// </remarks>
		public override void CancelChanges()
		{
			// cancel edit
			((System.ComponentModel.IEditableObject)this).CancelEdit();
			
			if (_originalData != null)
			{
				// clear current data
				this.entityData = null;
			
				// copy the original data into the current data.
				this.entityData = _originalData.Clone() as SNMPv3SettingsBase.SNMPv3SettingsEntityData;
			}
		}

		/// <summary>
		/// This will accept all changes made to the collection and set each items status to unchanged.
		/// </summary>
		public override void AcceptChanges()
		{
			// The snapshot is taken after the base accept, so _originalData matches the state now
			// seen as Unchanged.
			base.AcceptChanges();
			this._originalData = null;
			this._originalData = this.entityData.Clone() as SNMPv3SettingsBase.SNMPv3SettingsEntityData;
		}
		
		/// <summary>
		///  Check if the data has changed from the original.
		/// </summary>
		/// <param name="column">The data column to check</param>
		/// <returns>True if the data has changed.</returns>
		public bool IsPropertyChanged(SNMPv3SettingsColumn column)
		{
			switch(column)
			{
				case SNMPv3SettingsColumn.PrimaryKey:  
			        // _originalData is null until AcceptChanges has run once, and then this would
			        // throw.
			        return (this.entityData.PrimaryKey != this._originalData.PrimaryKey);
				case SNMPv3SettingsColumn.ContextName:  
			        return (this.entityData.ContextName != this._originalData.ContextName);
				case SNMPv3SettingsColumn.AuthenticationValue:  
			        return (this.entityData.AuthenticationValue != this._originalData.AuthenticationValue);
				case SNMPv3SettingsColumn.EncryptionValue:  
			        return (this.entityData.EncryptionValue != this._originalData.EncryptionValue);
				case SNMPv3SettingsColumn.UserName:  
			        return (this.entityData.UserName != this._originalData.UserName);
				case SNMPv3SettingsColumn.IsPasswordBasedAccess:  
			        return (this.entityData.IsPasswordBasedAccess != this._originalData.IsPasswordBasedAccess);
				case SNMPv3SettingsColumn.EncryptionProtocol:  
			        return (this.entityData.EncryptionProtocol != this._originalData.EncryptionProtocol);
				case SNMPv3SettingsColumn.EncryptionPrivacyProtocol:  
			        return (this.entityData.EncryptionPrivacyProtocol != this._originalData.EncryptionPrivacyProtocol);
				// An unknown column counts as unchanged.
				default:
					break;
			}
		
			return false;
		}
		
		
		/// <summary>
		/// Check if the data has changed.
		/// </summary>
		/// <returns>True if the data has changed</returns>
		public bool HasDataChanged()
		{
			// Same null rule as above: this needs AcceptChanges to have been called first.
			return false || (this.entityData.PrimaryKey != this._originalData.PrimaryKey) || (this.entityData.ContextName != this._originalData.ContextName) || (this.entityData.AuthenticationValue != this._originalData.AuthenticationValue) || (this.entityData.EncryptionValue != this._originalData.EncryptionValue) || (this.entityData.UserName != this._originalData.UserName) || (this.entityData.IsPasswordBasedAccess != this._originalData.IsPasswordBasedAccess) || (this.entityData.EncryptionProtocol != this._originalData.EncryptionProtocol) || (this.entityData.EncryptionPrivacyProtocol != this._originalData.EncryptionPrivacyProtocol);
		}
		#endregion Convenience Methods
		
		#region Per-Column Overloads
		
		#endregion
		
		#region Sort Methods
		
		#endregion
		#endregion
		
	#region IComponent Members

		/// <summary>
		/// Provides a mechanism for releasing unmanaged resources.
		/// </summary>
		[field: NonSerialized]
		public event System.EventHandler Disposed;

		/// <summary>
		/// Gets or sets the site of the <see cref="SNMPv3SettingsBase"/> object.
		/// </summary>
		[XmlIgnore, SoapIgnore, Browsable(false)]
		public System.ComponentModel.ISite Site 
		{
			get { return _site; }
			set { _site = value; }
		}
	
		#endregion

	#region IDisposable Members

		/// <summary>
		/// Disposes this instance.
		/// </summary>
		public void Dispose() 
		{
			// The collection link is dropped before the Disposed event so handlers see a detached
			// entity.
			this.parentCollection = null;

			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Disposes the object
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if(disposing)
			{
				// Fire the disposed event.
				EventHandler handler = this.Disposed;
				
				if(handler != null)
					handler(this, EventArgs.Empty);
			}
		}

		#endregion		
		
	#region IEntity Members
		/// <summary>
		/// Gets or sets the EntityId for this entity.
		/// </summary> 
		[XmlIgnore]
		public SNMPv3SettingsKey EntityId
		{
			get
			{
				// The key is made on first read from the current PrimaryKey; the PrimaryKey setter
				// keeps it updated after that.
				if(this._entityId == null)
					this._entityId = new SNMPv3SettingsKey(this);
			
				return this._entityId;
			}
			set
			{
				// Setting a key binds it to this entity, so later key edits write back through the
				// entity's PrimaryKey.
				if(value != null)
					value.Entity = this;
				
				this._entityId = value;
			}
		}
		/// <summary>
		/// The <see cref="SNMPv3SettingsBase"/> resource key. 
		/// </summary>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				// The tracking key is built once and then cached; a later PrimaryKey change does
				// not update it. With PrimaryKey 42 it is "SNMPv3Settings42".
				if(this.entityTrackingKey == null)
					this.entityTrackingKey = "SNMPv3Settings" + this.PrimaryKey.ToString();
				
				return this.entityTrackingKey; 
			}

			set
			{
				// Null is ignored, so the cached key cannot be cleared this way.
				if(value != null)
					this.entityTrackingKey = value;
			}
		}
		#endregion

 		#region ToString Methods

		/// <summary>
		/// Returns a <see cref="String"/> that represents this entity.
		/// </summary>
		/// <returns>Returns a <see cref="String"/> that represents this entity.</returns>
		public override string ToString()
		{
			// Placeholder {7} is the newline, {8} the type, and {9} the privacy protocol, taken
			// out of order.
			return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{8}{7}- PrimaryKey: {0}{7}- ContextName: {1}{7}- AuthenticationValue: {2}{7}- EncryptionValue: {3}{7}- UserName: {4}{7}- IsPasswordBasedAccess: {5}{7}- EncryptionProtocol: {6}{7}- EncryptionPrivacyProtocol: {9}{7}", this.PrimaryKey, this.ContextName == null ? String.Empty : this.ContextName.ToString(), this.AuthenticationValue == null ? String.Empty : this.AuthenticationValue.ToString(), this.EncryptionValue == null ? String.Empty : this.EncryptionValue.ToString(), this.UserName == null ? String.Empty : this.UserName.ToString(), this.IsPasswordBasedAccess == null ? String.Empty : this.IsPasswordBasedAccess.ToString(), this.EncryptionProtocol == null ? String.Empty : this.EncryptionProtocol.ToString(), Environment.NewLine, this.GetType(), this.EncryptionPrivacyProtocol == null ? String.Empty : this.EncryptionPrivacyProtocol.ToString());
		}
		

		/// <summary> 
		/// Add validation rules. 
		/// </summary> 
		protected override void AddValidationRules()
		{
			// These limits match the nvarchar column sizes: 65 for the context and user names, 128
			// for the rest.
			this.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("ContextName", 65));
			this.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("AuthenticationValue", 128));
			this.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("EncryptionValue", 128));
			this.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("UserName", 65));
			this.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("EncryptionProtocol", 128));
			this.ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("EncryptionPrivacyProtocol", 128));
		}
		#endregion
	}
	#endregion
}
