using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;
using Obrefen.CWW.DiscoveryDb.Entities.Validation;

namespace Obrefen.CWW.DiscoveryDb.Entities
{	
	///<summary>
	/// An object representation of the 'Applications' table. [No description found]
	///</summary>
	[DataObject]
	[CLSCompliant(true)]
	[Serializable]	
	public abstract class ApplicationsBase : EntityBase, IEntityId<ApplicationsKey>, IEntity, ICloneable, IEditableObject, IComponent, IDisposable, INotifyPropertyChanged
	{
		#region Variable Declarations
		/// <summary>
		/// Current field values; swapped out as a whole by CancelEdit and CancelChanges instead of
		/// being edited field by field.
		/// </summary>
		private ApplicationsEntityData entityData;
        
		/// Primary backup copy to support Cancel functionality       
		private ApplicationsEntityData _originalData = null;
        
		/// Temporary backup copy for restoring the state
		private ApplicationsEntityData backupData = null;

		/// Used by EntityTracker. Do not modify.
		/// It is a key that is used to track this object to update the right one when
		/// a fk property has been changed.
		private string entityTrackingKey;
		
		/// Reference to the TList that contains this object
		[NonSerialized]
		private TList<Applications> parentCollection;
		
		/// <summary>
		/// Maintains state for binding objects
		/// </summary>
		private bool inTxn = false;

		#region Foreign Keys
		/// <summary>
		/// Held only in memory, and nothing shown keeps it in line with Ap_CompRowID.
		/// </summary>
		private DiscoveryComputers _ap_CompRowIDSource;
        #endregion

		private ISite _site;

		#endregion
		
		#region Event Handlers and Events

		/// <summary>
		/// ColumnChanging Event
		/// </summary>
		[field:NonSerialized]
		public event ApplicationsEventHandler ColumnChanging;
		
		/// <summary>
		/// ColumnChanged Event
		/// </summary>
		[field: NonSerialized]
		public event ApplicationsEventHandler ColumnChanged;
		
		#endregion

		#region Constructors

		///<summary>
		/// Creates a new <see cref="Applications"/> instance.
		///</summary>
		public ApplicationsBase()
		{
			// Fields start at 0, empty strings and DateTime.MinValue, not null, so the NotNull
			// rules pass on a fresh entity.
			this.entityData = new ApplicationsEntityData();
			this.backupData = null;
		}
		
		///<summary>
		/// Creates a new <see cref="Applications"/> instance.
		///</summary>
		///<param name="applicationsAp_CompRowID"></param>
		///<param name="applicationsAp_Name"></param>
		///<param name="applicationsAp_Version"></param>
		///<param name="applicationsAp_Url"></param>
		///<param name="applicationsAp_TimeDetected"></param>
		///<param name="applicationsAp_MethodOfDetection"></param>	
		
		public ApplicationsBase
			(
				  int applicationsAp_CompRowID,				  string applicationsAp_Name,				  string applicationsAp_Version,				  string applicationsAp_Url,				  DateTime applicationsAp_TimeDetected,				  int applicationsAp_MethodOfDetection				)
		{
			this.entityData = new ApplicationsEntityData();
			this.backupData = null;

			// Goes through the property setters, so each assignment that differs from the default
			// raises the change events and can move the state to Changed.
			this.Ap_CompRowID = applicationsAp_CompRowID;
			this.Ap_Name = applicationsAp_Name;
			this.Ap_Version = applicationsAp_Version;
			this.Ap_Url = applicationsAp_Url;
			this.Ap_TimeDetected = applicationsAp_TimeDetected;
			this.Ap_MethodOfDetection = applicationsAp_MethodOfDetection;
		}

		///<summary>
		/// Creates a new <see cref="Applications"/> instance.
		///</summary>
		///<param name="applicationsAp_CompRowID"></param>
		///<param name="applicationsAp_Name"></param>
		///<param name="applicationsAp_Version"></param>
		///<param name="applicationsAp_Url"></param>
		///<param name="applicationsAp_TimeDetected"></param>
		///<param name="applicationsAp_MethodOfDetection"></param>
		public static Applications CreateApplications(int applicationsAp_CompRowID, string applicationsAp_Name, string applicationsAp_Version, string applicationsAp_Url, DateTime applicationsAp_TimeDetected, int applicationsAp_MethodOfDetection)
		{
			// Uses the setters like the constructor above and does not call AcceptChanges, so the
			// original snapshot stays unset.
			Applications newApplications = new Applications();
			newApplications.Ap_CompRowID = applicationsAp_CompRowID;
			newApplications.Ap_Name = applicationsAp_Name;
			newApplications.Ap_Version = applicationsAp_Version;
			newApplications.Ap_Url = applicationsAp_Url;
			newApplications.Ap_TimeDetected = applicationsAp_TimeDetected;
			newApplications.Ap_MethodOfDetection = applicationsAp_MethodOfDetection;
			return newApplications;
		}
		
		#endregion

		#region OnColumnChanging/OnColumnChanged Methods
		
		/// <summary>
		/// Raised when a column value is being changed.
		/// </summary>
		/// <param name="column">A ApplicationsColumn object.</param>
		public void OnColumnChanging(ApplicationsColumn column)
		{
			this.OnColumnChanging(column,null);
		}
		
		/// <summary>
		/// Raised when a column value is being changed.
		/// </summary>
		/// <param name="column">A ApplicationsColumn object.</param>
		/// <param name="value">The new column value.</param>
		public void OnColumnChanging(ApplicationsColumn column,object value)
		{
			// stop tracking the original entity since it is changed
			if(this.IsEntityTracked && this.EntityState!= EntityState.Added && !(EntityManager.TrackChangedEntities))
			{
				// When changed entities are not tracked, any edit to a tracked entity that is not
				// newly added drops it from the entity manager.
				EntityManager.StopTracking(this.EntityTrackingKey);
			}

			// fire custom event
			if(!SuppressEntityEvents)
            {
                // The handler is copied to a local so that an unsubscribe on another thread cannot
                // leave a null between the check and the call.
                ApplicationsEventHandler handler = ColumnChanging;
				if(handler!= null)
				{
					handler(this,new ApplicationsEventArgs(column, value));
				}
			}
		}
		
		/// <summary>
		/// Raised when a column value is changed.
		/// </summary>
		/// <param name="column">A ApplicationsColumn object.</param>
		public void OnColumnChanged(ApplicationsColumn column)
		{
			this.OnColumnChanged(column, null);
		}
		
		/// <summary>
		/// Raised when a column value is changed.
		/// </summary>
		/// <param name="column">A ApplicationsColumn object.</param>
		/// <param name="value">The new column value.</param>
		public void OnColumnChanged(ApplicationsColumn column,object value)
		{
			// fire custom event
			if(!SuppressEntityEvents)
            {
                ApplicationsEventHandler handler = ColumnChanged;
				if(handler!= null)
				{
					handler(this, new ApplicationsEventArgs(column, value));
				}
				// The parent list is told of the change only when events are not suppressed.
				this.OnEntityChanged();
			}
		}
		#endregion OnColumnChanging/OnColumnChanged Methods

		#region Properties
		
		///<summary>
		/// 
		/// </summary>
		[ReadOnly(false), Bindable(true), DataObjectField(true, true, false)]
		[Description("")]
		public virtual int PrimKey
		{
			get {return entityData.PrimKey; }
			set
			{
				// Assigning the same value does nothing: no events fire and the state does not
				// change.
				if(entityData.PrimKey == value)
					return;
					
				OnColumnChanging(ApplicationsColumn.PrimKey,this.entityData.PrimKey);
				
				
				entityData.PrimKey = value;
				// Reads EntityId, which builds the key on first use; the key then writes back into
				// this setter, which stops at the equality check above.
				EntityId.PrimKey = value;
				
				// Only Unchanged moves to Changed; Added and other states stay as they are, so a
				// new row is still inserted.
				if (this.EntityState == EntityState.Unchanged)
				{					
					this.EntityState = EntityState.Changed;
				}
				
				// Passes the new value, while ColumnChanging above received the old one.
				OnColumnChanged(ApplicationsColumn.PrimKey,this.entityData.PrimKey);
				
				OnPropertyChanged("PrimKey");
			}
		}

		///<summary>
		/// 
		/// </summary>
		[Bindable(true), DataObjectField(false, false, false)]
		[Description("")]
		public virtual int Ap_CompRowID
		{
			get {return entityData.Ap_CompRowID; }
			set
			{
				if(entityData.Ap_CompRowID == value)
					return;
					
				OnColumnChanging(ApplicationsColumn.Ap_CompRowID,this.entityData.Ap_CompRowID);
				entityData.Ap_CompRowID = value;
				if (this.EntityState == EntityState.Unchanged)
				{					
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(ApplicationsColumn.Ap_CompRowID,this.entityData.Ap_CompRowID);
				
				OnPropertyChanged("Ap_CompRowID");
			}
		}

		///<summary>
		/// 
		/// </summary>
		[Bindable(true), DataObjectField(false, false, false, 255)]
		[Description("")]
		public virtual string Ap_Name
		{
			get {return entityData.Ap_Name; }
			set
			{
				// Plain string equality, so null and an empty string count as different and both
				// raise events.
				if(entityData.Ap_Name == value)
					return;
					
				OnColumnChanging(ApplicationsColumn.Ap_Name,this.entityData.Ap_Name);
				entityData.Ap_Name = value;
				if (this.EntityState == EntityState.Unchanged)
				{					
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(ApplicationsColumn.Ap_Name,this.entityData.Ap_Name);
				
				OnPropertyChanged("Ap_Name");
			}
		}

		///<summary>
		/// 
		/// </summary>
		[Bindable(true), DataObjectField(false, false, false, 50)]
		[Description("")]
		public virtual string Ap_Version
		{
			get {return entityData.Ap_Version; }
			set
			{
				if(entityData.Ap_Version == value)
					return;
					
				OnColumnChanging(ApplicationsColumn.Ap_Version,this.entityData.Ap_Version);
				entityData.Ap_Version = value;
				if (this.EntityState == EntityState.Unchanged)
				{					
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(ApplicationsColumn.Ap_Version,this.entityData.Ap_Version);
				
				OnPropertyChanged("Ap_Version");
			}
		}

		///<summary>
		/// 
		/// </summary>
		[Bindable(true), DataObjectField(false, false, false, 255)]
		[Description("")]
		public virtual string Ap_Url
		{
			get {return entityData.Ap_Url; }
			set
			{
				if(entityData.Ap_Url == value)
					return;
					
				OnColumnChanging(ApplicationsColumn.Ap_Url,this.entityData.Ap_Url);
				entityData.Ap_Url = value;
				if (this.EntityState == EntityState.Unchanged)
				{					
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(ApplicationsColumn.Ap_Url,this.entityData.Ap_Url);
				
				OnPropertyChanged("Ap_Url");
			}
		}

		///<summary>
		/// 
		/// </summary>
		[Bindable(true), DataObjectField(false, false, false)]
		[Description("")]
		public virtual DateTime Ap_TimeDetected
		{
			get {return entityData.Ap_TimeDetected; }
			set
			{
				// Compared to the tick, so a value that differs only in DateTimeKind counts as
				// unchanged.
				if(entityData.Ap_TimeDetected == value)
					return;
					
				OnColumnChanging(ApplicationsColumn.Ap_TimeDetected,this.entityData.Ap_TimeDetected);
				entityData.Ap_TimeDetected = value;
				if (this.EntityState == EntityState.Unchanged)
				{					
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(ApplicationsColumn.Ap_TimeDetected,this.entityData.Ap_TimeDetected);
				
				OnPropertyChanged("Ap_TimeDetected");
			}
		}

		///<summary>
		/// 
		/// </summary>
		[Bindable(true), DataObjectField(false, false, false)]
		[Description("")]
		public virtual int Ap_MethodOfDetection
		{
			get {return entityData.Ap_MethodOfDetection; }
			set
			{
				if(entityData.Ap_MethodOfDetection == value)
					return;
					
				OnColumnChanging(ApplicationsColumn.Ap_MethodOfDetection,this.entityData.Ap_MethodOfDetection);
				entityData.Ap_MethodOfDetection = value;
				if (this.EntityState == EntityState.Unchanged)
				{					
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(ApplicationsColumn.Ap_MethodOfDetection,this.entityData.Ap_MethodOfDetection);
				
				OnPropertyChanged("Ap_MethodOfDetection");
			}
		}


		#region Source Properties
		///<summary>
		/// This property Gets or Sets the current <see cref="DiscoveryComputers"/> reference.
		///</summary>
		[XmlIgnore]
		[Browsable(false)]
		[Bindable(true)]
		public virtual DiscoveryComputers Ap_CompRowIDSource
		{
			get
			{
			    return this._ap_CompRowIDSource;
			}
            set
            {
                // Set without raising events or changing the entity state, so changing the source
                // alone does not mark the row dirty.
                this._ap_CompRowIDSource = value;
            }
		}	
		#endregion
        
		#endregion
		
		#region Entity Methods
		
		///<summary>
		/// Gets the name of the current table.
		///</summary>
		[Browsable(false)]
		[XmlIgnore]
		public override string EntityTableName
		{
			get
			{
				return "Applications";
			}
		} // End EntityTableName
		
		///<summary>
		/// Returns a comma-delimited string of the column names for the current table.
		///</summary>
		///<remarks>
		///The order of the columns is list must exactly match that of the table in the database.
		///Use spaces or carriage returns between the column names as necessary for formatting
		/// and readability.
		///</remarks>
		[Browsable(false)]
		[XmlIgnore]
		public override string[] TableColumns
		{
			get
			{
				// Order follows the database table, and names after PrimKey start with a
				// lower-case letter, unlike the property names.
				return new string[] {
					"PrimKey", "ap_CompRowID", "ap_Name", "ap_Version", "ap_Url", "ap_TimeDetected", "ap_MethodOfDetection"
				};
			}
		}
		#endregion
		
        #region CancelAddNew Event
        /// <summary>
        /// Occurs when a new <see cref="Applications"/> object had EndNew called and
        /// has been created.
        /// </summary>
        [field: NonSerialized]
        public event CancelAddNewEventHandler CancelAddNew;
        
        /// <summary>
        /// OnCancelAddNew
        /// </summary>
        public void OnCancelAddNew()
        {
            if(!SuppressEntityEvents)
            {               
                CancelAddNewEventHandler handler = CancelAddNew;
                if(handler != null)
                {
                    handler(this, EventArgs.Empty);
                }
            }
        }
        #endregion

		#region IEditableObject Members
		void IEditableObject.BeginEdit()			
		{
			// Repeated BeginEdit calls inside one edit keep the first snapshot, so CancelEdit goes
			// back to the state at the first call.
			if (!this.inTxn)
			{
				this.backupData = this.entityData.Clone() as ApplicationsEntityData;
				inTxn = true;				
			}
		}		
		
		void IEditableObject.CancelEdit()		
		{
			
			if (this.inTxn)
			{
				// The backup is used directly rather than cloned, which is fine because it is
				// cleared straight after.
				this.entityData = this.backupData;
				backupData = null;
				inTxn = false;
				
				
				// A row the binding list added and never committed is taken out of its list when
				// its edit is cancelled.
				if (this.bindingIsNew)
				{
					if (this.parentCollection !=null)
					{
						parentCollection.Remove((Applications)this);
					}
				}
			}
		}
		
		void IEditableObject.EndEdit()
		{			
			if (this.inTxn)
			{
				backupData = null;				

				// An edit that left the row clean keeps its state, and bindingIsNew is still
				// cleared below.
				if (this.IsDirty)
				{
					if ( this.bindingIsNew )
					{
						// this was a new item that was added to the list.
						this.EntityState = EntityState.Added;
						bindingIsNew = false;					
					}
					else if (this.EntityState == EntityState.Unchanged)
					{						
						this.EntityState = EntityState.Changed;
					}
				}
				
				// Cleared even when nothing changed, so a later CancelEdit will not remove a row
				// that was already committed.
				bindingIsNew = false;
				inTxn = false;
			}
		}
		#endregion
		
		#region General Properties
		/// <summary>
		/// Returns the associated ITList for this object
		/// </summary>
		/// <value>The list that contains this object</value>
		[Browsable(false)]
		[XmlIgnore]
		public override object ParentCollection
		{
			get
			{
				return this.parentCollection;
			}
			
			set
			{
				this.parentCollection = value as TList<Applications>;
			}
		}
		#endregion
		
		#region Identity/Expando Property
		void OnEntityChanged()
		{
			// No list notifications during an edit; EndEdit does not raise one either, so the list
			// hears of those edits only through later changes.
			if(!SuppressEntityEvents && this.inTxn==false)
			{
				if(this.parentCollection!=null)
				{
					this.parentCollection.EntityChanged(this as Applications);
				}
			}
		}		
		#endregion

		///<summary>
		/// Cancels the changes made to this object since the last AcceptChanges was called.
		///</summary>
		public override void CancelChanges()
		{	
            ((IEditableObject)this).CancelEdit();
            // Nothing is restored if AcceptChanges was never called, because
            // _originalData is still null.
            if (this._originalData == null)
                return;
            this.entityData = null;
            this.entityData = this._originalData.Clone() as ApplicationsEntityData;			
		}
				
		///<summary>
		/// Accepts all changes made since the last call to AcceptChanges.
		///</summary>
		///<remarks>This is usually called after calling DataAccess methods.</remarks>
		public override void AcceptChanges()
		{	
			// Accept all data changes
			base.AcceptChanges();
			
			// Set Original Data to the current data
            this._originalData = null;            
			// A clone, so later edits to the current data do not alter the snapshot.
			this._originalData = this.entityData.Clone() as ApplicationsEntityData; 
		}
		
		///<summary>
		/// Returns a flag indicating whether the entity has changes.
		///</summary>
        ///<param name="column">The ApplicationsColumn to check for changes.</param>
		public bool IsPropertyChanged(ApplicationsColumn column)
		{
            switch(column)
            {
				case ApplicationsColumn.PrimKey:
					// Each comparison needs _originalData, which only AcceptChanges sets; calling
					// this before it throws.
					return this.entityData.PrimKey != this._originalData.PrimKey;
				case ApplicationsColumn.Ap_CompRowID:
					return this.entityData.Ap_CompRowID != this._originalData.Ap_CompRowID;
				case ApplicationsColumn.Ap_Name:
					return this.entityData.Ap_Name != this._originalData.Ap_Name;
				case ApplicationsColumn.Ap_Version:
					return this.entityData.Ap_Version != this._originalData.Ap_Version;
				case ApplicationsColumn.Ap_Url:
					return this.entityData.Ap_Url != this._originalData.Ap_Url;
				case ApplicationsColumn.Ap_TimeDetected:
					return this.entityData.Ap_TimeDetected != this._originalData.Ap_TimeDetected;
				case ApplicationsColumn.Ap_MethodOfDetection:
					return this.entityData.Ap_MethodOfDetection != this._originalData.Ap_MethodOfDetection;
			    // Any value outside the enum reports no change instead of throwing.
			    default:
			        return false;
           }
		}
		
		#region Public Methods

		///<summary>
		/// Determines whether data in fields has been changed and sets the row state.
		///</summary>
		public bool HasDataChanged() {
			// Stops at the first difference; like IsPropertyChanged it needs a snapshot from
			// AcceptChanges first.
			if (this.entityData.PrimKey != this._originalData.PrimKey) { return true;}

			if (this.entityData.Ap_CompRowID != this._originalData.Ap_CompRowID) { return true;}

			if (this.entityData.Ap_Name != this._originalData.Ap_Name) { return true;}

			if (this.entityData.Ap_Version != this._originalData.Ap_Version) { return true;}

			if (this.entityData.Ap_Url != this._originalData.Ap_Url) { return true;}

			if (this.entityData.Ap_TimeDetected != this._originalData.Ap_TimeDetected) { return true;}

			if (this.entityData.Ap_MethodOfDetection != this._originalData.Ap_MethodOfDetection) { return true;}

			return false;
		}

		///<summary>
		/// Creates a new <see cref="Applications"/> object with the same data as the current instance.
		///</summary>
		///<remarks>
		/// This performs a member-wise copy.
		///</remarks>
		public virtual Applications Copy()
		{
			Applications newCopy = new Applications();
			// The copy goes through the setters, then AcceptChanges makes its state clean and
			// takes its snapshot, so it starts with no pending changes whatever the state of the
			// source.
			newCopy.PrimKey = this.PrimKey;
			newCopy.Ap_CompRowID = this.Ap_CompRowID;
			newCopy.Ap_Name = this.Ap_Name;
			newCopy.Ap_Version = this.Ap_Version;
			newCopy.Ap_Url = this.Ap_Url;
			newCopy.Ap_TimeDetected = this.Ap_TimeDetected;
			newCopy.Ap_MethodOfDetection = this.Ap_MethodOfDetection;
			newCopy.AcceptChanges();
			return newCopy;
		} // End Copy Method
		#endregion Public Methods

		#region ICloneable Members
		///<summary>
		/// Creates a new object that is a copy of the current instance.
		///</summary>
		/// A new object that is a copy of this instance.
		public object Clone()
		{
		    // Returns a flat copy; the source reference, tracking key and parent list are not
		    // copied.
		    return this.Copy();
		}
		
		///<summary>
		///   Returns a copy of the object passed as an argument.
		///</summary>
		///<param name="x">The source object to copy.</param>
		///<remarks>
		/// This static method checks if the object passed as an argument
		/// implements the <see cref="ICloneable"/> interface, 
		/// and calls the Clone method if it does.
		///<para>
		/// If the foreign object does not implement the <b>ICloneable</b> interface,
		/// an exception is thrown.
		///</para>
		///</remarks>
		public static object MakeCopyOf(object x)
		{
		    if(x is ICloneable)
		    {
		        return ((ICloneable)x).Clone();
		    }
		    // Non-cloneable input, including null, gives NotSupportedException rather than a null
		    // result.
		    throw(new System.NotSupportedException("Object Does Not Implement the ICloneable Interface."));
		}
		#endregion ICloneable Members

		#region Deep Copy Methods

		///<summary>
		///  Performs a deep copy of the <see cref="Applications"/> object being passed to it.
		///</summary>
		public virtual Applications DeepCopy()
		{
			return EntityHelper.Clone<Applications>(this as Applications);
		}
		#endregion Deep Copy Methods

		#region Equality Methods
		/// <summary>
		/// Returns a flag that indicates whether the property values of the current entity
		/// are equal to the ones of the object being passed as an argument.
		/// </summary>
		/// <param name="toObject">A <see cref="ApplicationsBase"/> object to compare with.</param>
		/// <returns>True if the entities are equal; False otherwise.</returns>
		public virtual bool CompareSettings(ApplicationsBase toObject)
		{
		    // Null is treated as unequal here, although the static Equals treats two nulls as
		    // equal.
		    if (toObject == null)
		        return false;
		    else
		        return ApplicationsBase.Equals(this, toObject);
		}

        /// <summary>
		/// Provides a means to compare the properties of two Applications objects and returns
		///  TRUE is they are equal, and FALSE if not equal.
        /// </summary>
		/// <param name="Object1">A <see cref="Applications"/> object to compare.</param>
		/// <param name="Object2">A <see cref="Applications"/> object to compare.</param>
        /// <returns></returns>
		public static bool Equals(ApplicationsBase Object1, ApplicationsBase Object2)
		{
		    if(Object1 == null && Object2 == null)
		        return true;
		    else if (Object1 == null ^ Object2 == null)
		        return false;
				    
		    bool areEqual = true;
		    
		    // Compares field by field in column order and returns false at the first difference;
		    // the tracking key, source and state are not compared.
		    if(Object1.PrimKey == Object2.PrimKey)
		        areEqual &= true;
		    else
		    {
		        areEqual = false;
		        return areEqual;
		    }		    
		    if(Object1.Ap_CompRowID == Object2.Ap_CompRowID)
		        areEqual &= true;
		    else
		    {
		        areEqual = false;
		        return areEqual;
		    }		    
		    if(Object1.Ap_Name == Object2.Ap_Name)
		        areEqual &= true;
		    else
		    {
		        areEqual = false;
		        return areEqual;
		    }		    
		    if(Object1.Ap_Version == Object2.Ap_Version)
		        areEqual &= true;
		    else
		    {
		        areEqual = false;
		        return areEqual;
		    }		    
		    if(Object1.Ap_Url == Object2.Ap_Url)
		        areEqual &= true;
		    else
		    {
		        areEqual = false;
		        return areEqual;
		    }		    
		    if(Object1.Ap_TimeDetected == Object2.Ap_TimeDetected)
		        areEqual &= true;
		    else
		    {
		        areEqual = false;
		        return areEqual;
		    }		    
		    if(Object1.Ap_MethodOfDetection == Object2.Ap_MethodOfDetection)
		        areEqual &= true;
		    else
		    {
		        areEqual = false;
		        return areEqual;
		    }
		    return areEqual;
		}
		#endregion Equality Methods

		#region ISite and IComponent Members
		///<summary>
		///  Occurs when the component is disposed by a call to the Dispose() method.
		///</summary>
		/// <remarks>
		///  Unless overridden by a derived class, when Dispose is called either by the client
		/// program or another object to get rid of its resources, this event should automatically
		/// be raised.
		///</remarks>                
		[field: NonSerialized]
		public event EventHandler Disposed;
		
		///<summary>
		///  Gets or sets the site of the component.
		///</summary>
		[XmlIgnore]
		[Browsable(false)]
		[SoapIgnore]
		public ISite Site
		{
			get {return _site;}
			set {_site = value;}
		}
		
		///<summary>
		///  Disposes this instance.
		///</summary>
		/// <remarks>
		/// Programs should call this function on an object when they are done using it.
		///</remarks>
		public void Dispose()
		{
			// Removes the link to the list before raising Disposed, but does not take the entity
			// out of that list.
			parentCollection = null;
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		
		///<summary>
		/// Overridable dispose method. Called from Dispose()
		///</summary>
		/// <param name="disposing">A flag specifying whether called by client code or internally by the object.</param>		
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Disposed is raised without copying it to a local first, unlike the column
				// events.
				if (Disposed!= null)
				{
					Disposed(this,EventArgs.Empty);
				}
			}
		}
		#endregion

		#region Binding Interface
		#region Properties for Ad-Hoc queries
		#endregion Properties for Ad-Hoc queries
		#endregion
		
		#region IEntityId Interface
		ApplicationsKey _entityId = null;
		/// <summary>
		/// The BaseEntity's EntityId which serves as the primary key.
		/// </summary>
		[XmlIgnore]
		public ApplicationsKey EntityId
		{
			get
			{
				// Built on first read and cached, so the key keeps the PrimKey it had then unless
				// later writes go through the setters.
				if (this._entityId == null)
					this._entityId = new ApplicationsKey(this);
				
				return this._entityId;
			}
			set
			{
			    // A key assigned from outside is tied back to this entity so that writes to its
			    // PrimKey reach the entity.
			    if(value != null) 
                    value.Entity = this;
                
				this._entityId = value;
			}
		}
		#endregion IEntityId Interface
		
		#region IEntityTrackingKey Members

	    /// <summary>
	    /// Entity tracking key for concurrency/collections
	    /// </summary>
		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				// Built once from PrimKey, for example "Applications" + 42 gives "Applications42";
				// a later PrimKey change does not rebuild it.
				if (this.entityTrackingKey == null)
					this.entityTrackingKey = "Applications" + this.PrimKey.ToString();
				
				return this.entityTrackingKey;
			}
			set
			{
				// A null assignment is ignored, so the cached key cannot be reset this way.
				if(value != null)
					this.entityTrackingKey = value;
			}
		}
		#endregion

		#region String Methods

		#region ToString method (1 of 1)
		
		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		/// <returns>A string that represents the current object.</returns>
		public override string ToString()
		{
		    // Index 8 is the runtime type and index 7 the newline, so the type name comes first
		    // and each field follows on its own line.
		    return String.Format(System.Globalization.CultureInfo.InvariantCulture, 
                "{8}{7}- PrimKey: {0}{7}- Ap_CompRowID: {1}{7}- Ap_Name: {2}{7}- Ap_Version: {3}{7}- Ap_Url: {4}{7}- Ap_TimeDetected: {5}{7}- Ap_MethodOfDetection: {6}{7}", 
            	PrimKey ,
				Ap_CompRowID ,
				Ap_Name ,
				Ap_Version ,
				Ap_Url ,
				Ap_TimeDetected ,
				Ap_MethodOfDetection ,
                Environment.NewLine, 
				this.GetType()
                
                );
		}
		#endregion

		#endregion End String Methods

		
        #region EntityData
        [Serializable]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected internal class ApplicationsEntityData : ICloneable
		{	
			#region Variable Declarations
			public int PrimKey = 0;
			public int Ap_CompRowID = 0;
			/// <summary>
			/// Strings start empty rather than null, matching the NotNull validation rules.
			/// </summary>
			public string Ap_Name = string.Empty;
			public string Ap_Version = string.Empty;
			public string Ap_Url = string.Empty;
			public DateTime Ap_TimeDetected = DateTime.MinValue;
			public int Ap_MethodOfDetection = 0;
			#endregion Variable Declarations			
		
			#region Clone Method
			///<summary>
			/// Creates a new <see cref="ApplicationsEntityData"/> object that is a copy of the current instance.
			///</summary>
			///<remarks>
			/// Clones this object.
			///</remarks>
			///<returns>ApplicationsEntityData</returns>
			public object Clone()
			{					
				ApplicationsEntityData _tmp = new ApplicationsEntityData();
				
				// A flat copy is enough because every field is a value type or an immutable
				// string.
				_tmp.PrimKey = this.PrimKey;
				_tmp.Ap_CompRowID = this.Ap_CompRowID;
				_tmp.Ap_Name = this.Ap_Name;
				_tmp.Ap_Version = this.Ap_Version;
				_tmp.Ap_Url = this.Ap_Url;
				_tmp.Ap_TimeDetected = this.Ap_TimeDetected;
				_tmp.Ap_MethodOfDetection = this.Ap_MethodOfDetection;
							    
				return _tmp;
			}// End Clone
			#endregion

		}// End Nested Class ApplicationsEntityData

		#endregion ApplicationsEntityData
        


		#region Validation
		protected override void AddValidationRules()
        {
			//Name
			ValidationRules.AddRule(CommonRules.NotNull, "Ap_Name");
			// These limits must match the lengths in the DataObjectField attributes: 255 for the
			// name and URL, 50 for the version.
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Ap_Name", 255));
			//Version
			ValidationRules.AddRule(CommonRules.NotNull, "Ap_Version");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Ap_Version", 50));
			//Url
			ValidationRules.AddRule(CommonRules.NotNull, "Ap_Url");
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Ap_Url", 255));

		}
		#endregion
	
		#region CancelAddNewEventHandler delegate
		///<summary>
		///  Represents the method that handles the <see cref="CancelAddNew"/> event.
		///</summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);
		#endregion
	} // End Class
} // End Namespace
