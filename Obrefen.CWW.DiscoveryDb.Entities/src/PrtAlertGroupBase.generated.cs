using System;
using System.Globalization;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using Obrefen.CWW.DiscoveryDb.Entities;
using System.Data.SqlTypes;


namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	///		The base class for the PrtAlertGroup entity.
	/// </summary>
	[Serializable]
	[DataObject]
	[CLSCompliant(true)]
	public abstract class PrtAlertGroupBase : EntityBase, IEntityId<PrtAlertGroupKey>, IEntity, ICloneable, IEditableObject, IComponent, IDisposable, INotifyPropertyChanged
	{

		#region Variable Declarations

		/// <summary>
		///		Member variable that holds the data for this 
		///		entity.
		/// </summary>
		private PrtAlertGroupEntityData entityData;

		/// <summary>
		///		Member variable that holds the original data 
		///		for this entity.
		/// </summary>
		private PrtAlertGroupEntityData _originalData;

		/// <summary>
		///		Member variable that holds a temporary/transient copy
		///		of the data in this entity. This value is set at the beginning
		///		of a transaction.
		/// </summary>
		private PrtAlertGroupEntityData backupData;

		/// <summary>
		///		A key used to track this entity 
		///		until the point of AcceptChanges.
		/// </summary>
		string entityTrackingKey;

		/// <summary>
		///		The parent collection for this entity.
		///		This is used to support the scenario where <see cref="EntityBase"/>
		///		is created using a constructor which does not require a collection to
		///		span the entity.
		/// </summary>
		[NonSerialized]
		private TList<PrtAlertGroup> parentCollection = null;

		/// <summary>
		///		Variable for tracking changes.
		///		True if we are in a transaction.
		/// </summary>
		private bool inTxn = false;

		/// <summary>
		///		The entity site, used by design surfaces.
		/// </summary>
		private ISite _site;

		/// <summary>
		/// Created lazily by the EntityId getter and kept in step with PrtAlertGroup by its setter,
		/// so the key always reflects the current primary key value.
		/// </summary>
		private PrtAlertGroupKey _entityId;

		/// <summary>
		/// Marked NonSerialized so subscribers are not dragged into serialization of the entity.
		/// </summary>
		[field:NonSerialized] 
		public event PrtAlertGroupEventHandler ColumnChanging;
	
		[field:NonSerialized] 
		public event PrtAlertGroupEventHandler ColumnChanged;
		#endregion
		
		#region Constructors
	
		/// <summary>
		/// Initializes a new instance of the <see cref="PrtAlertGroupBase"></see> class.
		/// Public constructor for PrtAlertGroupBase.
		/// </summary>
		public PrtAlertGroupBase()
		{
			entityData = new PrtAlertGroupEntityData();
			backupData = null;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PrtAlertGroup"></see> class.
		/// Public constructor for PrtAlertGroupBase.
		/// </summary>
		/// <param name="prtAlertGroupPrtAlertGroup"></param>
		/// <param name="prtAlertGroupPrtAlertGroupType"></param>
		/// <param name="prtAlertGroupPrtAlertGroupDesc"></param>
		public PrtAlertGroupBase(System.Int32 prtAlertGroupPrtAlertGroup, System.String prtAlertGroupPrtAlertGroupType, System.String prtAlertGroupPrtAlertGroupDesc)
		{
			entityData = new PrtAlertGroupEntityData();
			backupData = null;

			this.PrtAlertGroup = prtAlertGroupPrtAlertGroup;
			this.PrtAlertGroupType = prtAlertGroupPrtAlertGroupType;
			this.PrtAlertGroupDesc = prtAlertGroupPrtAlertGroupDesc;
		}
	
		/// <summary>
		/// Create a new <see cref="PrtAlertGroup"/>.
		/// </summary>
		public static PrtAlertGroup CreatePrtAlertGroup(int prtAlertGroupPrtAlertGroup, string prtAlertGroupPrtAlertGroupType, string prtAlertGroupPrtAlertGroupDesc)
		{
			PrtAlertGroup newPrtAlertGroup = new PrtAlertGroup();
			newPrtAlertGroup.PrtAlertGroup = prtAlertGroupPrtAlertGroup;
			newPrtAlertGroup.PrtAlertGroupType = prtAlertGroupPrtAlertGroupType;
			newPrtAlertGroup.PrtAlertGroupDesc = prtAlertGroupPrtAlertGroupDesc;
			return newPrtAlertGroup;
		}
		#endregion
		
		#region Events trigger method
		
		/// <summary>
		/// Triggers the ColumnChanging event.
		/// </summary>
		/// <param name="column">Column changing</param>
		public void OnColumnChanging(PrtAlertGroupColumn column)
		{
			OnColumnChanging(column, null);
		}

		/// <summary>
		/// Triggers the ColumnChanged event.
		/// </summary>
		/// <param name="column">Column changed</param>
		public void OnColumnChanged(PrtAlertGroupColumn column)
		{
			OnColumnChanged(column, null);
		}
		
		/// <summary>
		/// Triggers the ColumnChanging event.
		/// </summary>
		/// <param name="column">Column changing</param>
		/// <param name="value">column value</param>
		public void OnColumnChanging(PrtAlertGroupColumn column, object value)
		{
			// Once an existing entity is edited and the manager is not set to track changed
			// entities, it is dropped from tracking; Added entities stay tracked because they have
			// no stored row yet.
			if (this.IsEntityTracked && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
			{
				EntityManager.StopTracking(this.EntityTrackingKey);
			}

			if (!SuppressEntityEvents)
			{ 
				// Copying the delegate to a local first avoids a null call if the last subscriber
				// detaches between the check and the call.
				PrtAlertGroupEventHandler handler = ColumnChanging;
				if( handler != null )
				{
					handler(this, new PrtAlertGroupEventArgs(column, value));
				}
			}
		}

		/// <summary>
		/// Triggers the ColumnChanged event.
		/// </summary>
		/// <param name="column">Column changed</param>
		/// <param name="value">column value</param>
		public void OnColumnChanged(PrtAlertGroupColumn column, object value)
		{		
			if (!SuppressEntityEvents)
			{ 
				PrtAlertGroupEventHandler handler = ColumnChanged;
				if( handler != null )
				{
					handler(this, new PrtAlertGroupEventArgs(column, value));
				}
					
				// Only reached when events are not suppressed, so suppression also keeps the
				// parent collection from hearing of the change.
				OnEntityChanged();
			}
		}

		#endregion
		
		#region Properties	
			
		/// <summary>
		/// Definitions of panels on printer.  Each panel is a subset of the information presented by the printer to a user at the printer's front panel.
		/// 
		///				<para>
		///				Table Name:Printer Column Name: prtAlertGroup Allows Nulls: False
		///				<br>Data Type: Integer Database Type: int</br>
		///				</para>
		///		
		///		<remarks>
		///		Definitions of panels on printer.  Each panel is a subset of the information presented by the printer to a user at the printer's front panel.
		/// 
		/// 			</remarks>
		/// </summary>
		/// <value>
		///		This type is int.
		///	</value>
		[DescriptionAttribute("")]
		[BindableAttribute(true)]
		[DataObjectField(true, false, false)]
		public virtual System.Int32 PrtAlertGroup
		{
			get{ return entityData.PrtAlertGroup; }
			
			set
			{
				// Setting the same value is a no-op, so no events fire and the state does not move
				// to Changed.
				if (entityData.PrtAlertGroup == value)
					return;

				// The changing event carries the old value and the changed event below carries the
				// new one.
				OnColumnChanging(PrtAlertGroupColumn.PrtAlertGroup, entityData.PrtAlertGroup);
				entityData.PrtAlertGroup = value;
				// Keeps the cached key in step with the primary key column; this also creates the
				// key if it did not exist yet.
				this.EntityId.PrtAlertGroup = value;
				// Only Unchanged moves to Changed, so an Added or Deleted state is never
				// overwritten by an edit.
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}

				OnColumnChanged(PrtAlertGroupColumn.PrtAlertGroup, entityData.PrtAlertGroup);
				OnPropertyChanged("PrtAlertGroup");
			}
		}
		/// <summary>
		///		Allows you to access the original value of the PrtAlertGroup property.
		/// </summary>
		[Browsable(false)]
		public virtual System.Int32 OriginalPrtAlertGroup
		{
			get { return entityData.OriginalPrtAlertGroup; }
			set { entityData.OriginalPrtAlertGroup = value; }
		}
		
		/// <summary>
		/// Alert Group Type.
		/// 
		///				<para>
		///				Table Name:Printer Column Name: prtAlertGroupType Allows Nulls: True
		///				<br>Data Type: String Database Type: nvarchar</br>
		///				</para>
		///		
		///		<remarks>
		///		Alert Group Type.
		/// 			</remarks>
		/// </summary>
		/// <value>
		///		This type is nvarchar and has a max length of 50.
		///	</value>
		[DescriptionAttribute("")]
		[BindableAttribute(true)]
		[DataObjectField(false, false, true, 50)]
		public virtual System.String PrtAlertGroupType
		{
			get{ return entityData.PrtAlertGroupType; }
			
			set
			{
				// Uses string equality, so null and empty are different values and a change
				// between them raises events.
				if (entityData.PrtAlertGroupType == value)
					return;

				OnColumnChanging(PrtAlertGroupColumn.PrtAlertGroupType, entityData.PrtAlertGroupType);
				entityData.PrtAlertGroupType = value;
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}

				OnColumnChanged(PrtAlertGroupColumn.PrtAlertGroupType, entityData.PrtAlertGroupType);
				OnPropertyChanged("PrtAlertGroupType");
			}
		}
		
		/// <summary>
		/// Alert Group Description.
		/// 
		///				<para>
		///				Table Name:Printer Column Name: prtAlertGroupDesc Allows Nulls: True
		///				<br>Data Type: String Database Type: nvarchar</br>
		///				</para>
		///		
		///		<remarks>
		///		Alert Group Description.
		/// 			</remarks>
		/// </summary>
		/// <value>
		///		This type is nvarchar and has a max length of 50.
		///	</value>
		[DescriptionAttribute("")]
		[BindableAttribute(true)]
		[DataObjectField(false, false, true, 50)]
		public virtual System.String PrtAlertGroupDesc
		{
			get{ return entityData.PrtAlertGroupDesc; }
			
			set
			{
				if (entityData.PrtAlertGroupDesc == value)
					return;

				OnColumnChanging(PrtAlertGroupColumn.PrtAlertGroupDesc, entityData.PrtAlertGroupDesc);
				entityData.PrtAlertGroupDesc = value;
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}

				OnColumnChanged(PrtAlertGroupColumn.PrtAlertGroupDesc, entityData.PrtAlertGroupDesc);
				OnPropertyChanged("PrtAlertGroupDesc");
			}
		}
		
		#endregion
		
		#region Additional Table Properties

		/// <summary>
		/// Returns the table name that corresponds to the EntityBase.
		/// This is the same as the database table name.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public override string EntityTableName
		{
			get { return "PrtAlertGroup"; }
		}

		/// <summary>
		/// Returns the database table columns
		/// that pertain to this EntityBase object.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public override string[] TableColumns
		{
			get
			{
				return new string[] {
		"prtAlertGroup",
		"prtAlertGroupType",
		"prtAlertGroupDesc"
};
			}
		}
		
		#endregion
		
		#region Events

		/// <summary>
		///		Represents the method that handles the <see cref="CancelAddNew"/> event.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);

		/// <summary>
		///		Occurs when the user cancels editing their entity.
		/// </summary>
		[field:NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;

		/// <summary>
		///		Raises the <see cref="CancelAddNew"/> event.
		/// </summary>
		public void OnCancelAddNew()
		{
			if( !SuppressEntityEvents )
			{
				CancelAddNewEventHandler handler = CancelAddNew;
				if( handler != null )
				{
					handler(this, EventArgs.Empty);
				}
			}
		}

	
		#region editable object code
		
		/// <summary>
		///		Begins an edit on an object.
		/// </summary>
		void IEditableObject.BeginEdit()
		{
			if( !inTxn )
			{
				// Only the first BeginEdit takes a snapshot; nested calls keep the original backup
				// so CancelEdit rolls back to the start of the outermost edit.
				backupData = entityData.Clone() as PrtAlertGroupEntityData;
				inTxn = true;
			}
	
		}

		/// <summary>
		///		Discards changes since the last <see cref="BeginEdit"/> call.
		///	</summary>
		void IEditableObject.CancelEdit()
		{
			if( inTxn )
			{
				// Restores the snapshot taken in BeginEdit, discarding every property change made
				// since then.
				this.entityData = backupData;
				backupData = null;
				inTxn = false;
				
				// A row added through binding and then cancelled is removed from its collection so
				// no empty entity is left behind.
				if( bindingIsNew && parentCollection != null )
				{
					parentCollection.Remove((PrtAlertGroup)this);
				}
			}
		
		}

		/// <summary>
		///		Pushes changes since the last <see cref="BeginEdit"/> or <see cref="IBindingList.AddNew"/> call into the underlying object.
		/// </summary>
		void IEditableObject.EndEdit()
		{
			if( inTxn )
			{
				backupData = null;
				// EndEdit only changes state when there are unsaved changes; a new binding row
				// that was never edited stays out of the Added state.
				if( this.IsDirty )
				{
						
					if( bindingIsNew )
					{
						this.EntityState = Entities.EntityState.Added;
						bindingIsNew = false;
					} 
					else if ( this.EntityState == Entities.EntityState.Unchanged)
					{
						this.EntityState = Entities.EntityState.Changed;	
					}
				}
				
				// Cleared even when nothing changed, so a later cancel will not remove the row
				// from the collection.
				bindingIsNew = false;
				inTxn = false;
			}
			
          
		}
		#endregion
		

		
		#region Parent Methods

		/// <summary>
		///		The parent collection for this entity.
		///		This is used to support the scenario where <see cref="EntityBase"/>
		///		is created using a constructor which does not require a collection to
		///		span the entity.
		/// </summary>
		[XmlIgnore, Browsable(false)]
		public override object ParentCollection
		{
			get{ return parentCollection; }
			set{ parentCollection = value as TList<PrtAlertGroup>; }
		}

		#endregion


	
		
		#region OnEntityChanged
		void OnEntityChanged()
		{
		if(!SuppressEntityEvents)
		{
		    // Notification is held back while a binding edit is open, so the collection does not
		    // react to intermediate values.
		    if(!inTxn && parentCollection != null)
		    {
			    parentCollection.EntityChanged(this as PrtAlertGroup);
		    }
		}
		}
		#endregion
		#endregion
		
		#region Data Properties

		public override void CancelChanges()
		{
			((IEditableObject)this).CancelEdit();
			// _originalData is only set by AcceptChanges; before that the current data is kept.
			if (_originalData != null)
			{
				entityData = null;
				entityData = _originalData.Clone() as PrtAlertGroupEntityData;
			}
		}

		public override void AcceptChanges()
		{
			base.AcceptChanges();
			_originalData = null;
			// The accepted values become the new baseline for IsPropertyChanged, HasDataChanged
			// and CancelChanges.
			_originalData = entityData.Clone() as PrtAlertGroupEntityData;
		}
		
		/// <summary>
		///		Determines whether the specific properties on this object have been changed.
		/// </summary>
		/// <param name="column">The column to check against.</param>
		/// <returns>Returns true or false depending on whether the specific properties on this object have been changed.</returns>
		public bool IsPropertyChanged(PrtAlertGroupColumn column)
		{
			switch( column )
			{
				case PrtAlertGroupColumn.PrtAlertGroup:
				// Like HasDataChanged, this reads _originalData, which is only filled by
				// AcceptChanges.
				return entityData.PrtAlertGroup != _originalData.PrtAlertGroup;
				case PrtAlertGroupColumn.PrtAlertGroupType:
				return entityData.PrtAlertGroupType != _originalData.PrtAlertGroupType;
				case PrtAlertGroupColumn.PrtAlertGroupDesc:
				return entityData.PrtAlertGroupDesc != _originalData.PrtAlertGroupDesc;
				default:
				return false;
			}
		}
		
		/// <summary>
		///		Determines whether the any property on this object has been changed.
		/// </summary>
		/// <returns>Returns true or false depending on whether the any property
		///  on this object has been changed.</returns>
		public bool HasDataChanged()
		{
			// The leading false only lets each column comparison sit on its own line.
			return false 
				|| entityData.PrtAlertGroup != _originalData.PrtAlertGroup
				|| entityData.PrtAlertGroupType != _originalData.PrtAlertGroupType
				|| entityData.PrtAlertGroupDesc != _originalData.PrtAlertGroupDesc;
		}

		/// <summary>
		///	Creates a new <see cref="PrtAlertGroup"/> object that is a copy of the current instance.
		///	All properties of <see cref="PrtAlertGroup"/> are copied,
		///	Deep copies create copies of all child objects and 
		///	their values as opposed to shallow copies.
		///	</summary>
		///	<returns>
		///		A new <see cref="PrtAlertGroup"/> object that is a copy of this instance.
		///	</returns>
		public virtual PrtAlertGroup Copy()
		{
			PrtAlertGroup copy = new PrtAlertGroup();
			
					copy.PrtAlertGroup = this.PrtAlertGroup;
			// Copied after PrtAlertGroup so the copy keeps the source's original key instead of
			// the one set through the property.
			copy.OriginalPrtAlertGroup = this.OriginalPrtAlertGroup;
					copy.PrtAlertGroupType = this.PrtAlertGroupType;
					copy.PrtAlertGroupDesc = this.PrtAlertGroupDesc;
				
			// The copy starts out Unchanged with its current values as the baseline, not as a new
			// pending row.
			copy.AcceptChanges();
			return copy;
		}
	
		/// <summary>
		///		Supports cloning, which creates a new instance of a class with the same value as an existing instance.
		/// </summary>
		/// <returns>A cloned object.</returns>
		public object Clone()
		{
			return Copy();
		}

		/// <summary>
		///		Static method that attempts to cast the object parameter
		///		to ICloneable and return the results.  If the object does
		///		not support ICloneable, it throws a NotSupportedException
		/// </summary>
		/// <param name="x">The object to clone.</param>
		/// <returns>A cloned object.</returns>
		public static object MakeCopyOf(object x)
		{
			if (x is ICloneable)
			{
				return ((ICloneable)x).Clone();
			}
			else
			{
				throw new NotSupportedException("Object Does Not Implement the ICloneable Interface.");
			}
		}

		/// <summary>
		///		Performs a deep copy of <see cref="PrtAlertGroup"/> object. This method returns the 
		///		the current instance with a deep copy of the entire children.  Note that
		///		if you want to create a completely fresh copy of this entity, you should call the
		///		<see cref="PrtAlertGroup.Copy"/> method as it will keep the parent relationships
		/// </summary>
		public virtual PrtAlertGroup DeepCopy()
		{
			return EntityHelper.Clone(this as PrtAlertGroup);
		}
		
		/// <summary>
		/// Compares the settings between this entity, and the one passed in.
		/// </summary>
		/// <param name="toObject">The entity to compare to.</param>
		/// <returns>Returns true or false. Will not compare sub-objects.</returns>
		public virtual bool CompareSettings(PrtAlertGroupBase toObject)
		{
			if (toObject == null) return false;
		
			// Calls the static two-argument Equals below, which compares column values rather than
			// references.
			return Equals(this, toObject);
		}
		
    /// <summary>
    /// Compares the settings to an entity
    /// </summary>
		public static bool Equals(PrtAlertGroupBase Object1, PrtAlertGroupBase Object2)
		{
      // If both null, they're equal
      if (Object1 == null && Object2 == null) return true;
      
      // If comparing an null to a non-null, they're not equal
      if ((Object1 == null ^ Object2 == null)) return false;
      
      // Every column is checked even after a mismatch; the result is simply the conjunction of all
      // comparisons.
      bool equal = true;
			
      
            if (!Object1.PrtAlertGroup.Equals(Object2.PrtAlertGroup))
                {
equal = false;
                }
            // Two null strings count as equal; one null and one non-null count as different.
            if (Object1.PrtAlertGroupType != null && Object2.PrtAlertGroupType != null)
            {
                	if (Object1.PrtAlertGroupType != Object2.PrtAlertGroupType)
                	{
                		equal = false;
                	}
        	}
        	else if( (Object1.PrtAlertGroupType == null ^ Object2.PrtAlertGroupType == null) )
        	{
        		equal = false;
        	}
            if (Object1.PrtAlertGroupDesc != null && Object2.PrtAlertGroupDesc != null)
            {
                	if (Object1.PrtAlertGroupDesc != Object2.PrtAlertGroupDesc)
                	{
                		equal = false;
                	}
        	}
        	else if( (Object1.PrtAlertGroupDesc == null ^ Object2.PrtAlertGroupDesc == null) )
        	{
        		equal = false;
        	}
      
      return equal;
		}
		#endregion

		#region ICloneable Members
		
		#region IComponent Members
		/// <summary>
		///		The entity site, used by design surfaces.
		/// </summary>
		[XmlIgnore, SoapIgnore, Browsable(false)]
		public ISite Site
		{
			get { return _site; }
			set { _site = value; }
		}

		/// <summary>
		///		The Disposed event for the
		///		IComponent interface.
		/// </summary>
		[field:NonSerialized]
		public event EventHandler Disposed;

		public void Dispose()
		{
			// The link to the parent collection is cut before the Disposed event is raised.
			parentCollection = null;

			Dispose(true);
			GC.SuppressFinalize(this);
		}
		
		/// <summary>
		///		Raises the Disposed event when disposing.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if(disposing) 
			{
				if (Disposed != null)
				{
					Disposed(this, EventArgs.Empty);
				}
			}
		}

		#endregion
		
		#endregion
		
		#region EntityId
		/// <summary>
		/// Gets or sets an <see cref="PrtAlertGroupKey"/> object for this object.
		/// </summary>
		[XmlIgnore]
		public PrtAlertGroupKey EntityId
		{
			get
			{
				// Built on first use from the current PrtAlertGroup value, so the key is never
				// null when read.
				if (_entityId == null)
				{
					_entityId = new PrtAlertGroupKey(this);
				}
		
				return _entityId;
			}
		
			set
			{
				if (value != null)
				{
					// Attaching a key binds it to this entity, so later changes to the key's value
					// flow back into the entity.
					value.Entity = this;
				}
		
				_entityId = value;
			}
		}
		#endregion 
			
		#region EntityTrackingKey
		/// <summary>
		///		A string property that can track an entity 
		///		throughout its life until the point of AcceptChanges.
		/// </summary>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				if (entityTrackingKey == null)
				{
					// Built once from the key value at first read; a later change of PrtAlertGroup
					// does not change the key. For example, a value of 7 gives "PrtAlertGroup7".
					entityTrackingKey = "PrtAlertGroup" + this.PrtAlertGroup.ToString(); 
				}
				return entityTrackingKey;
			}
			
			// A null value is ignored, so the key cannot be cleared back to its lazily built form.
			set {if (value != null) entityTrackingKey = value;}
		}
		#endregion
			
		#region To String Method
		/// <summary>
		///		Converts this object into a string representation of its property values.
		/// </summary>
		public override string ToString()
		{
			// Placeholder 4 is the runtime type name and 3 is the line break, so each field sits
			// on its own line under the type name.
			return string.Format(CultureInfo.InvariantCulture, @"{4}{3}- PrtAlertGroup: {0}{3}- PrtAlertGroupType: {1}{3}- PrtAlertGroupDesc: {2}{3}", 
				this.PrtAlertGroup, 
				this.PrtAlertGroupType == null ? string.Empty : this.PrtAlertGroupType.ToString(),
				this.PrtAlertGroupDesc == null ? string.Empty : this.PrtAlertGroupDesc.ToString(),
				Environment.NewLine, this.GetType()
				);
		}
		
		#endregion
		
		#region Validation
		/// <summary>
		/// Adds the validation rules for this object.
		/// </summary>

		protected override void AddValidationRules()
		{
			// Both text columns are nvarchar(50), so values longer than 50 characters fail
			// validation.
			this.ValidationRules.AddRule(new Validation.ValidationRuleHandler(Validation.CommonRules.StringMaxLength), new Validation.CommonRules.MaxLengthRuleArgs("PrtAlertGroupType", 50));
			this.ValidationRules.AddRule(new Validation.ValidationRuleHandler(Validation.CommonRules.StringMaxLength), new Validation.CommonRules.MaxLengthRuleArgs("PrtAlertGroupDesc", 50));
		}
		#endregion
		
		#region Extended Properties

		#region PrtAlertGroupEntityData class

		/// <summary>
		///		Protected member variable that contains the data for the entity.
		/// </summary>
		[Serializable]
		[EditorBrowsableAttribute(EditorBrowsableState.Never)]
		protected internal class PrtAlertGroupEntityData : ICloneable
			{
			
				public System.Int32 PrtAlertGroup;
				/// <summary>
				/// The original key value travels with the data, so a rollback or clone keeps it
				/// together with the current value.
				/// </summary>
				public System.Int32 OriginalPrtAlertGroup;
				public System.String PrtAlertGroupType;
				public System.String PrtAlertGroupDesc;
				#region ICloneable	Members	

				/// <summary>
				///		Clones the underlying data.
				/// </summary>
				public object Clone()
				{
					// Strings are immutable and the remaining fields are value types, so this
					// field copy fully separates the snapshot.
					PrtAlertGroupEntityData _tmp = new PrtAlertGroupEntityData();
					_tmp.PrtAlertGroup = this.PrtAlertGroup;
					_tmp.OriginalPrtAlertGroup = this.OriginalPrtAlertGroup;
					_tmp.PrtAlertGroupType = this.PrtAlertGroupType;
					_tmp.PrtAlertGroupDesc = this.PrtAlertGroupDesc;
				return _tmp;
				}

				#endregion ICloneable Members	
			}
		#endregion
		#endregion
	}
}
