using System;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Collections.Generic;
using System.Xml.Serialization;

using Obrefen.CWW.DiscoveryDb.Entities;
using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Common;

using Obrefen.CWW.DiscoveryDb.Entities.Validation;

namespace Obrefen.CWW.DiscoveryDb.Entities
{	
	///<summary>
	/// An object representation of the 'TrapSubscribers' table. [No description found]
	///</summary>
	[Serializable]
	[CLSCompliant(true)]
	[DataObject]
	public abstract partial class TrapSubscribersBase : EntityBase, IEntityId<TrapSubscribersKey>, IEntity, ICloneable, IEditableObject, IComponent, IDisposable, INotifyPropertyChanged
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="TrapSubscribersBase"/> class.
		/// </summary>
		public TrapSubscribersBase()
		{
			// An entity starts with blank data, an empty Address and no edit in progress.
			entityData = new TrapSubscribersEntityData();
			backupData = null;
        }

		/// <summary>
		/// Initializes a new instance of the <see cref="TrapSubscribersBase"/> class.
		/// </summary>
		/// <param name="trapSubscribersDiscoveryDataID">Initial value of the <see cref="DiscoveryDataID" /> property.</param>
		/// <param name="trapSubscribersAddress">Initial value of the <see cref="Address" /> property.</param>
		/// <param name="trapSubscribersPortNumber">Initial value of the <see cref="PortNumber" /> property.</param>
		/// <param name="trapSubscribersProtocolTypeEnumID">Initial value of the <see cref="ProtocolTypeEnumID" /> property.</param>
		/// <param name="trapSubscribersCommunity">Initial value of the <see cref="Community" /> property.</param>
		/// <param name="trapSubscribersTypeFlag">Initial value of the <see cref="TypeFlag" /> property.</param>
		public TrapSubscribersBase(int trapSubscribersDiscoveryDataID, string trapSubscribersAddress, int trapSubscribersPortNumber, int trapSubscribersProtocolTypeEnumID, string trapSubscribersCommunity, int? trapSubscribersTypeFlag)
		{
			entityData = new TrapSubscribersEntityData();
			backupData = null;

			// These go through the property setters, so change events fire and EntityState can
			// move from Unchanged to Changed during construction.
			this.DiscoveryDataID = trapSubscribersDiscoveryDataID;
			this.Address = trapSubscribersAddress;
			this.PortNumber = trapSubscribersPortNumber;
			this.ProtocolTypeEnumID = trapSubscribersProtocolTypeEnumID;
			this.Community = trapSubscribersCommunity;
			this.TypeFlag = trapSubscribersTypeFlag;
		}

        /// <summary>
		/// Creates a new <see cref="TrapSubscribers"
		/// /> instance.
		/// </summary>
		/// <param name="trapSubscribersDiscoveryDataID">Initial value of the <see cref="DiscoveryDataID" /> property.</param>
		/// <param name="trapSubscribersAddress">Initial value of the <see cref="Address" /> property.</param>
		/// <param name="trapSubscribersPortNumber">Initial value of the <see cref="PortNumber" /> property.</param>
		/// <param name="trapSubscribersProtocolTypeEnumID">Initial value of the <see cref="ProtocolTypeEnumID" /> property.</param>
		/// <param name="trapSubscribersCommunity">Initial value of the <see cref="Community" /> property.</param>
		/// <param name="trapSubscribersTypeFlag">Initial value of the <see cref="TypeFlag" /> property.</param>
		public static TrapSubscribers CreateTrapSubscribers(int trapSubscribersDiscoveryDataID, string trapSubscribersAddress, int trapSubscribersPortNumber, int trapSubscribersProtocolTypeEnumID, string trapSubscribersCommunity, int? trapSubscribersTypeFlag)
		{
			// Unlike the constructor, this returns the concrete TrapSubscribers type, which TList
			// and the comparers expect.
			TrapSubscribers entity = new TrapSubscribers();
			entity.DiscoveryDataID = trapSubscribersDiscoveryDataID;
			entity.Address = trapSubscribersAddress;
			entity.PortNumber = trapSubscribersPortNumber;
			entity.ProtocolTypeEnumID = trapSubscribersProtocolTypeEnumID;
			entity.Community = trapSubscribersCommunity;
			entity.TypeFlag = trapSubscribersTypeFlag;
			return entity;
		}
		#endregion
		
		#region Events

		/// <summary>
		/// Occurs before a column value is changed.
		/// </summary>
		[field:NonSerialized]
		public event TrapSubscribersEventHandler ColumnChanging;

		/// <summary>
		/// Occurs after a column value has been changed.
		/// </summary>
		[field:NonSerialized]
		public event TrapSubscribersEventHandler ColumnChanged;

		/// <summary>
		/// Raises the <see cref="ColumnChanging" /> event.
		/// </summary>
		/// <param name="column">The column.</param>
		public void OnColumnChanging(TrapSubscribersColumn column)
		{
			OnColumnChanging(column, null);
		}

		/// <summary>
		/// Raises the <see cref="ColumnChanged" /> event.
		/// </summary>
		/// <param name="column">The column.</param>
		public void OnColumnChanged(TrapSubscribersColumn column)
		{
			OnColumnChanged(column, null);
		}

		/// <summary>
		/// Raises the <see cref="ColumnChanging" /> event.
		/// </summary>
		/// <param name="column">The column.</param>
		/// <param name="value">The value.</param>
		public void OnColumnChanging(TrapSubscribersColumn column, object value)
		{
			// Once a tracked entity that is not newly Added is edited while TrackChangedEntities
			// is off, it is dropped from the EntityManager cache, so a cached copy is never served
			// with changes.
			if(this.IsEntityTracked && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
			{
				EntityManager.StopTracking(this.EntityTrackingKey);
			}

			if(!this.SuppressEntityEvents)
			{
				// The handler is copied first so that an unsubscribe on another thread between the
				// check and the call cannot cause a null call.
				TrapSubscribersEventHandler handler = this.ColumnChanging;
				if(handler != null)
					handler(this, new TrapSubscribersEventArgs(column, value));
			}
		}
		
		/// <summary>
		/// Raises the <see cref="ColumnChanged" /> event.
		/// </summary>
		/// <param name="column">The column.</param>
		/// <param name="value">The value.</param>
		public void OnColumnChanged(TrapSubscribersColumn column, object value)
		{
			if(!SuppressEntityEvents)
			{
				TrapSubscribersEventHandler handler = this.ColumnChanged;
				if(handler != null)
					handler(this, new TrapSubscribersEventArgs(column, value));
			
				// warn parent collection of change
				this.OnEntityChanged();
			}
		}

		#endregion

		#region Properties	
	
		[ReadOnly(false), DescriptionAttribute(""), BindableAttribute( true, BindingDirection.OneWay ), DataObjectField(true, true, false)]
		public virtual int TrapSubscribersID
		{
			get
			{
				return entityData.TrapSubscribersID;
			}
			
			set
			{
				// Writing the same value returns early, so no events fire and the state stays
				// Unchanged.
				if (entityData.TrapSubscribersID == value)
					return;

				OnColumnChanging(TrapSubscribersColumn.TrapSubscribersID, entityData.TrapSubscribersID);
				entityData.TrapSubscribersID = value;
				// The key object is kept in step; reading EntityId here creates it on first use.
				EntityId.TrapSubscribersID = value;
				// Added and Deleted states are kept; only Unchanged becomes Changed.
				if(this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(TrapSubscribersColumn.TrapSubscribersID, entityData.TrapSubscribersID);
                this.OnPropertyChanged("TrapSubscribersID");
            }
		}


		[DescriptionAttribute(""), BindableAttribute( true, BindingDirection.OneWay ), DataObjectField(false, false, false)]
		public virtual int DiscoveryDataID
		{
			get
			{
				return entityData.DiscoveryDataID;
			}
			
			set
			{
				if (entityData.DiscoveryDataID == value)
					return;

				OnColumnChanging(TrapSubscribersColumn.DiscoveryDataID, entityData.DiscoveryDataID);
				entityData.DiscoveryDataID = value;
				if(this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(TrapSubscribersColumn.DiscoveryDataID, entityData.DiscoveryDataID);
                this.OnPropertyChanged("DiscoveryDataID");
            }
		}


		/// <summary>
		/// Address is not nullable and at most 255 characters, matching the rules in
		/// AddValidationRules.
		/// </summary>
		[DescriptionAttribute(""), BindableAttribute( true, BindingDirection.OneWay ), DataObjectField(false, false, false, 255)]
		public virtual string Address
		{
			get
			{
				return entityData.Address;
			}
			
			set
			{
				// String comparison is by value, so setting an equal string raises no change.
				if (entityData.Address == value)
					return;

				OnColumnChanging(TrapSubscribersColumn.Address, entityData.Address);
				entityData.Address = value;
				if(this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(TrapSubscribersColumn.Address, entityData.Address);
                this.OnPropertyChanged("Address");
            }
		}


		[DescriptionAttribute(""), BindableAttribute( true, BindingDirection.OneWay ), DataObjectField(false, false, false)]
		public virtual int PortNumber
		{
			get
			{
				return entityData.PortNumber;
			}
			
			set
			{
				if (entityData.PortNumber == value)
					return;

				OnColumnChanging(TrapSubscribersColumn.PortNumber, entityData.PortNumber);
				entityData.PortNumber = value;
				if(this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(TrapSubscribersColumn.PortNumber, entityData.PortNumber);
                this.OnPropertyChanged("PortNumber");
            }
		}


		[DescriptionAttribute(""), BindableAttribute( true, BindingDirection.OneWay ), DataObjectField(false, false, false)]
		public virtual int ProtocolTypeEnumID
		{
			get
			{
				return entityData.ProtocolTypeEnumID;
			}
			
			set
			{
				if (entityData.ProtocolTypeEnumID == value)
					return;

				OnColumnChanging(TrapSubscribersColumn.ProtocolTypeEnumID, entityData.ProtocolTypeEnumID);
				entityData.ProtocolTypeEnumID = value;
				if(this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(TrapSubscribersColumn.ProtocolTypeEnumID, entityData.ProtocolTypeEnumID);
                this.OnPropertyChanged("ProtocolTypeEnumID");
            }
		}


		/// <summary>
		/// Community may be null in the table; the 255 limit is checked by a validation rule.
		/// </summary>
		[DescriptionAttribute(""), BindableAttribute( true, BindingDirection.OneWay ), DataObjectField(false, false, true, 255)]
		public virtual string Community
		{
			get
			{
				return entityData.Community;
			}
			
			set
			{
				if (entityData.Community == value)
					return;

				OnColumnChanging(TrapSubscribersColumn.Community, entityData.Community);
				entityData.Community = value;
				if(this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(TrapSubscribersColumn.Community, entityData.Community);
                this.OnPropertyChanged("Community");
            }
		}


		[DescriptionAttribute(""), BindableAttribute( true, BindingDirection.OneWay ), DataObjectField(false, false, true)]
		public virtual int? TypeFlag
		{
			get
			{
				return entityData.TypeFlag;
			}
			
			set
			{
				// Lifted nullable equality: null equals null, so clearing an already null flag
				// does nothing.
				if (entityData.TypeFlag == value)
					return;

				OnColumnChanging(TrapSubscribersColumn.TypeFlag, entityData.TypeFlag);
				entityData.TypeFlag = value;
				if(this.EntityState == EntityState.Unchanged) this.EntityState = EntityState.Changed;
				OnColumnChanged(TrapSubscribersColumn.TypeFlag, entityData.TypeFlag);
                this.OnPropertyChanged("TypeFlag");
            }
		}

		/// <summary>
		/// The related DiscoveryData is not kept in step with DiscoveryDataID; setting one leaves
		/// the other as is.
		/// </summary>
		[XmlIgnore()]
		[Browsable(false)]
		[Bindable(true)]
		public virtual DiscoveryData DiscoveryDataIDSource
		{	
			get { return _discoveryDataIDSource; }
			set { _discoveryDataIDSource = value; }
		}
		
		[XmlIgnore()]
		[Browsable(false)]
		[Bindable(true)]
		public virtual ProtocolTypeEnum ProtocolTypeEnumIDSource
		{	
			get { return _protocolTypeEnumIDSource; }
			set { _protocolTypeEnumIDSource = value; }
		}
	
		///<summary>
		/// Tracks the name of the table that this object represents.
		///</summary>
		[Browsable(false)]
		[XmlIgnore()]
		public override string EntityTableName
		{
			get { return "TrapSubscribers"; }
		}
	
		///<summary>
		/// Tracks the database columns that this object represents.
		///</summary>
		[Browsable(false)]
		[XmlIgnore()]
		public override string[] TableColumns
		{
			get 
			{
				// The order and names here must match the table's columns and the
				// TrapSubscribersColumn names.
				return new string[] {
					"TrapSubscribersID",
					"DiscoveryDataID",
					"Address",
					"PortNumber",
					"ProtocolTypeEnumID",
					"Community",
					"TypeFlag"};
			}
		}
		
		#endregion		

		#region IEditableObject Members	
		private TrapSubscribersEntityData backupData;
		private bool inTxn = false;

		/// <summary>
		/// Represents the method that handles the <see cref="CancelAddNew"/> event.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);

		/// <summary>
		/// Occurs when a new item is added to the collection.
		/// </summary>
		[field:NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;

		/// <summary>
		/// Raises the event when a new item is added to the collection.
		/// </summary>
		public void OnCancelAddNew()
		{
			if(!SuppressEntityEvents)
			{
				CancelAddNewEventHandler handler = this.CancelAddNew;
				if (handler != null)
				{
					handler(this, EventArgs.Empty);
				}	
			}	
		}

		/// <summary>
		/// Begins an edit on an object.
		/// </summary>
		void IEditableObject.BeginEdit()
		{
			{					
				// Nested BeginEdit calls keep the first snapshot, so CancelEdit goes back to the
				// state before the first call.
				if(!inTxn)
				{
					this.backupData = entityData.Clone() as TrapSubscribersEntityData;
					inTxn = true;
				}
			}
		}
		
		/// <summary>
		/// Discards changes since the last <c>BeginEdit</c> call.
		/// </summary>
		void IEditableObject.CancelEdit()
		{
			if(this.inTxn)
			{
				// The snapshot is put back as it is; no change events fire for the restored
				// values.
				this.entityData = this.backupData;
				this.backupData = null;
				this.inTxn = false;

				// A row added through binding and then cancelled is taken out of its parent
				// collection.
				if (this.bindingIsNew && this.parentCollection != null)
				{
					this.parentCollection.Remove((TrapSubscribers)this);
				}
			}
		}
		
		/// <summary>
		/// Pushes changes since the last <c>BeginEdit</c> or <c>IBindingList.AddNew</c> call into the underlying object.
		/// </summary>
		void IEditableObject.EndEdit()
		{
			if(this.inTxn)
			{
				this.backupData = null;
				
				// An entity added through binding becomes Added only if something was changed;
				// otherwise it stays as it was.
				if (this.IsDirty)
				{
					if (this.bindingIsNew)
					{
						this.EntityState = EntityState.Added;
						this.bindingIsNew = false;
					}
					else if(EntityState.Unchanged == this.EntityState)
					{
						this.EntityState = EntityState.Changed;	
					}
				}
				
				// Cleared even when not dirty, so a later CancelEdit does not remove a row that
				// was already ended.
				this.bindingIsNew = false;
				this.inTxn = false;
			}
		}
		#endregion

		#region Parent Member

		/// <summary>
		/// The Parent Collection.
		/// </summary>
		[XmlIgnore()]
		[Browsable(false)]
		public override object ParentCollection
		{
			get { return this.parentCollection; }
			// A parent of any other type is stored as null, so the entity then sends no change
			// notices.
			set { this.parentCollection = value as TList<TrapSubscribers>; }
		}

		/// <summary>
		/// Notifies the parent collection that this entity has changed.
		/// </summary>
		private void OnEntityChanged()
		{
			if (!SuppressEntityEvents)
			{
				// During an edit the parent is not told; EndEdit does not send a notice afterwards
				// either.
				if (!inTxn && this.parentCollection != null) 
				{
					this.parentCollection.EntityChanged(this as TrapSubscribers);
				}
			}
		}
		#endregion
		
		/// <summary>
		/// Adds the validation rules for the columns of this entity.
		/// </summary>
		protected override void AddValidationRules()
		{
			// Only Address must be present; Community may be null but is limited to 255 characters
			// like Address.
			ValidationRules.AddRule(CommonRules.NotNull, "Address");
			ValidationRules.AddRule(CommonRules.StringMaxLength, 
				new CommonRules.MaxLengthRuleArgs("Address", 255));
			ValidationRules.AddRule(CommonRules.StringMaxLength, 
				new CommonRules.MaxLengthRuleArgs("Community", 255));
		}

		/// <summary>
		/// Revert all changes and restores original values.
		/// </summary>
		public override void CancelChanges()
		{
			((IEditableObject)this).CancelEdit();
			// This needs _originalData to be set, which AcceptChanges does; before that the data
			// is left as it is.
			if (this._originalData != null)
			{
				this.entityData = null;
				this.entityData = this._originalData.Clone() as TrapSubscribersEntityData;
			}
		}

		/// <summary>
		/// Resets the <see cref="IsDirty"/> property to false.
		/// </summary>
		public override void AcceptChanges()
		{
			base.AcceptChanges();
			this._originalData = null;
			// A separate clone is kept so later edits to entityData cannot alter the baseline.
			this._originalData = this.entityData.Clone() as TrapSubscribersEntityData;
		}

		/// <summary>
		/// Determines whether the specified column has been Changed.
		/// </summary>
		public bool IsPropertyChanged(TrapSubscribersColumn column)
		{
			switch(column)
			{
				case TrapSubscribersColumn.TrapSubscribersID:
					// Like every case here, this needs _originalData, set only by AcceptChanges.
					return !(this.entityData.TrapSubscribersID == this._originalData.TrapSubscribersID);

				case TrapSubscribersColumn.DiscoveryDataID:
					return !(this.entityData.DiscoveryDataID == this._originalData.DiscoveryDataID);

				case TrapSubscribersColumn.Address:
					return !(this.entityData.Address == this._originalData.Address);

				case TrapSubscribersColumn.PortNumber:
					return !(this.entityData.PortNumber == this._originalData.PortNumber);

				case TrapSubscribersColumn.ProtocolTypeEnumID:
					return !(this.entityData.ProtocolTypeEnumID == this._originalData.ProtocolTypeEnumID);

				case TrapSubscribersColumn.Community:
					return !(this.entityData.Community == this._originalData.Community);

				case TrapSubscribersColumn.TypeFlag:
					return !(this.entityData.TypeFlag == this._originalData.TypeFlag);

				default:
					// A column with no case is reported as unchanged.
					return false;
			}
		}

		///<summary>
		/// Determines whether any column has been changed.
		///</summary>
		public bool HasDataChanged()
		{
			// Compares every column against the baseline from the last AcceptChanges; throws if
			// there was none.
			return (
				(false) ||
				!(this.entityData.TrapSubscribersID == this._originalData.TrapSubscribersID) ||
				!(this.entityData.DiscoveryDataID == this._originalData.DiscoveryDataID) ||
				!(this.entityData.Address == this._originalData.Address) ||
				!(this.entityData.PortNumber == this._originalData.PortNumber) ||
				!(this.entityData.ProtocolTypeEnumID == this._originalData.ProtocolTypeEnumID) ||
				!(this.entityData.Community == this._originalData.Community) ||
				!(this.entityData.TypeFlag == this._originalData.TypeFlag)
				);
		}

		///<summary>
		/// Creates a new <see cref="TrapSubscribers"
		/// /> instance and copies the properties of this object to it.
		///</summary>
		/// <remarks>
		/// This is a shallow copy.
		/// </remarks>
		public virtual TrapSubscribers Copy()
		{
			TrapSubscribers copy = new TrapSubscribers();
			{
				// Each assignment goes through the setter, so the copy's state may move off
				// Unchanged; AcceptChanges below resets its baseline to these values.
				copy.TrapSubscribersID = this.TrapSubscribersID;
				copy.DiscoveryDataID = this.DiscoveryDataID;
				copy.Address = this.Address;
				copy.PortNumber = this.PortNumber;
				copy.ProtocolTypeEnumID = this.ProtocolTypeEnumID;
				copy.Community = this.Community;
				copy.TypeFlag = this.TypeFlag;
			}
			// After this the copy reports no changes, whatever the state of the original.
			copy.AcceptChanges();
			return copy;
		}
		
		/// <summary>
		/// Clones this instance.
		/// </summary>
		/// <returns>A new instance of the TrapSubscribers class.</returns>
		public object Clone()
		{
			return this.Copy();
		}
		
		/// <summary>
		/// Makes a copy.
		/// </summary>
		/// <param name="x">The x.</param>
		public static object MakeCopyOf(object x)
		{
			// Any ICloneable is accepted, not just entities; anything else throws
			// NotSupportedException.
			if (x is ICloneable)
				return ((ICloneable)x).Clone();
			else
				throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}

		/// <summary>
		/// Creates a new <see cref="TrapSubscribers"
		/// /> instance and recursively copies all embedded object properties.
		/// </summary>
		public virtual TrapSubscribers DeepCopy()
		{
			return EntityHelper.Clone<TrapSubscribers>(this as TrapSubscribers);
		}

		/// <summary>
		/// Compares the settings.
		/// </summary>
		/// <param name="toObject">Object to.</param>
		public virtual bool CompareSettings(TrapSubscribersBase toObject)
		{
			// A null argument gives false here, while the static Equals treats two nulls as equal.
			if (toObject == null)
			{ return false; }
			return TrapSubscribersBase.Equals(this, toObject);
		}
		
		/// <summary>
		/// Equalses the specified Object 1.
		/// </summary>
		/// <param name="Object1">The Object 1.</param>
		/// <param name="Object2">The Object 2.</param>
		public static bool Equals(TrapSubscribersBase Object1, TrapSubscribersBase Object2)
		{
			// Two nulls are equal; exactly one null is unequal.
			if (Object1 == null && Object2 == null) return true;
			if ((Object1 == null && Object2 != null) || (Object2 == null && Object1 != null)) return false;

			bool result = true;
			if (Object1.TrapSubscribersID != Object2.TrapSubscribersID) result = false;
			if (Object1.DiscoveryDataID != Object2.DiscoveryDataID) result = false;
			if (Object1.Address != Object2.Address) result = false;
			if (Object1.PortNumber != Object2.PortNumber) result = false;
			if (Object1.ProtocolTypeEnumID != Object2.ProtocolTypeEnumID) result = false;
			// The null checks below give the same result as a plain != on string and int?; both
			// nulls count as equal.
			if(Object1.Community != null && Object2.Community != null)
			{
				if (Object1.Community != Object2.Community) result = false;
			}
			else if((Object1.Community == null && Object2.Community != null) || (Object2.Community == null && Object1.Community != null))
			{
                result = false;
			}
			if(Object1.TypeFlag != null && Object2.TypeFlag != null)
			{
				if (Object1.TypeFlag != Object2.TypeFlag) result = false;
			}
			else if((Object1.TypeFlag == null && Object2.TypeFlag != null) || (Object2.TypeFlag == null && Object1.TypeFlag != null))
			{
                result = false;
			}
			return result;
		}

		#region TrapSubscribersEntityData class
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Serializable]
		protected internal class TrapSubscribersEntityData : System.ICloneable
		{
			public int TrapSubscribersID;
			public int DiscoveryDataID;
			public int PortNumber;
			public int ProtocolTypeEnumID;
			public string Community;
			public int? TypeFlag;
			/// <summary>
			/// Address starts empty rather than null, so a new entity passes the NotNull rule;
			/// Community starts null.
			/// </summary>
			public string Address = string.Empty;

			public object Clone()
			{
				// Strings are shared and the rest are values, so this copy is independent of the
				// source.
				TrapSubscribersEntityData _tmp = new TrapSubscribersEntityData();
				_tmp.TrapSubscribersID = this.TrapSubscribersID;
				_tmp.DiscoveryDataID = this.DiscoveryDataID;
				_tmp.Address = this.Address;
				_tmp.PortNumber = this.PortNumber;
				_tmp.ProtocolTypeEnumID = this.ProtocolTypeEnumID;
				_tmp.Community = this.Community;
				_tmp.TypeFlag = this.TypeFlag;
				return _tmp;
			}
		}

		#endregion

		#region IDisposable Members
		
		/// <summary>
		/// Occurs when the component is disposed by a call to the <see cref="M:System.ComponentModel.Component.Dispose()"/> method.
		/// </summary>
		[field:NonSerialized]
		public event EventHandler Disposed;

		/// <summary>
		/// Releases all resources used by the <see cref="T:System.ComponentModel.Component"></see>.
		/// </summary>
		public void Dispose()
		{
			// The parent link is cut first so that Disposed handlers do not reach back into the
			// collection.
			this.parentCollection = null;
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Disposes of the resources (other than memory) used by the <see cref="T:System.ComponentModel.Component"/>.
		/// </summary>
		/// <param name="disposing">
		/// 	<c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.
		/// </param>
		protected virtual void Dispose(bool disposing)
		{
			if(disposing)
			{
				EventHandler handler = Disposed;
				if(handler != null)
					handler(this, EventArgs.Empty);
			}
		}
		#endregion

		#region IComponent Members
		private ISite _site;

		/// <summary>
		/// Gets or sets the site.
		/// </summary>
		/// <value>The site.</value>
		[XmlIgnore()]
		[SoapIgnore()]
		[Browsable(false)]
		public ISite Site
		{
			get
			{
				return _site;
			}
			set
			{
				_site = value;
			}
		}
		#endregion

		#region IEntityId<TrapSubscribersKey> Members

		private TrapSubscribersKey _entityId;

		///<summary>
		/// Tracks the primary key for this instance.
		///</summary>
		[XmlIgnore()]
		public TrapSubscribersKey EntityId
		{
			get
			{
				if(_entityId == null)
				{
					// Made on first read from the current TrapSubscribersID; later ID changes go
					// through the setter, which updates it.
					_entityId = new TrapSubscribersKey(this);
				}
				return _entityId;
			}
			set
			{
				// Assigning a key binds it to this entity, so writes through the key change this
				// entity's ID.
				if (value != null)
					value.Entity = this;
				_entityId = value;
			}
		}
		#endregion

		#region IEntityTrackingKey Members

		private string entityTrackingKey;

		/// <summary>
		/// Tracks a unique identifier for objects being caching.
		/// </summary>
		[XmlIgnore()]
		public override string EntityTrackingKey
		{
			get
			{
				if(this.entityTrackingKey == null)
				{
					// Built once from the ID at first use; if TrapSubscribersID changes later the
					// key is not rebuilt.
					this.entityTrackingKey = "TrapSubscribers" + TrapSubscribersID.ToString();
				}
				return this.entityTrackingKey;
			}
			set
			{
				// Null is ignored, so the key cannot be reset to be built again.
				if(value != null)
				{
					this.entityTrackingKey = value;
				}
			}
		}

		#endregion

		#region Private Members
		private TrapSubscribersEntityData entityData;
		private TrapSubscribersEntityData _originalData;

		private DiscoveryData _discoveryDataIDSource;
		private ProtocolTypeEnum _protocolTypeEnumIDSource;

		/// <summary>
		/// The parent is not serialised and is null after deserialisation until it is set again.
		/// </summary>
		[NonSerialized]
		private TList<TrapSubscribers> parentCollection;

		#endregion
		
		#region ToString Method
		/// <summary>
		/// Returns a <see cref="T:System.String"></see> that represents the current <see cref="T:System.Object"></see>.
		/// </summary>
		/// <returns>
		/// A <see cref="T:System.String"></see> that represents the current <see cref="T:System.Object"></see>.
		/// </returns>
		public override string ToString()
		{
			// Argument 8 is the runtime type and 7 the newline, so the output begins with the type
			// name and has one line per column.
			return String.Format(CultureInfo.InvariantCulture, @"{8}{7}- TrapSubscribersID: {0}{7}- DiscoveryDataID: {1}{7}- Address: {2}{7}- PortNumber: {3}{7}- ProtocolTypeEnumID: {4}{7}- Community: {5}{7}- TypeFlag: {6}{7}",
				this.TrapSubscribersID,
				this.DiscoveryDataID,
				this.Address,
				this.PortNumber,
				this.ProtocolTypeEnumID,
				this.Community == null ? String.Empty : this.Community.ToString(),
				this.TypeFlag == null ? String.Empty : this.TypeFlag.ToString(),
				Environment.NewLine, 
				this.GetType());
		}
		#endregion
	}//End bllBase Class
}// End Namespace
