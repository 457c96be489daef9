using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Serialization;

using Obrefen.CWW.DiscoveryDb.Entities.Validation;
using Obrefen.CWW.DiscoveryDb.Entities;


namespace Obrefen.CWW.DiscoveryDb.Entities
{	
	///	<summary>
	///		The base class for ComputerDomains business entity which 
	///		represents a record in the ComputerDomains database table.
	///	</summary>
	/// <remarks>
	///		The base class not only provides the basic service provided by its child
	///		but also includes overriding virtual functions defined in its parent: the EntityBase class.
	/// </remarks>
	/// <seealso cref="ComputerDomains"/>
	/// <seealso cref="ComputerDomainsKey"/>
	/// <seealso cref="EntityBase"/>
	[Serializable, DataObject, CLSCompliant(true)]
	public abstract class ComputerDomainsBase : EntityBase, IEntityId<ComputerDomainsKey>, IEntity, System.IComparable, ICloneable, System.ComponentModel.IEditableObject, System.ComponentModel.IComponent, System.IDisposable, System.ComponentModel.INotifyPropertyChanged
	{
		#region ComputerDomainsEntityData Struct
		/// <summary>
		/// This holds all column values and child lists behind one reference, so a whole record can
		/// be swapped in at once for backup, cancel and revert.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Serializable]
		protected internal class ComputerDomainsEntityData : System.ICloneable
		{
			public int Do_DomRowID;
			public string Do_DomName;
			public string Do_FQDNSDomName;
			public bool Do_ManagedDom;
			public bool Do_NewManagedDom;
			public bool Do_TrueNetworkDom;
			public int Do_DomStatusCode;
			public System.Nullable<DateTime> Do_LastAttemptComm;
			public System.Nullable<DateTime> Do_LastComm;
			public System.Nullable<bool> Do_ActiveDirectory;
			public System.Nullable<bool> Do_Trusted;
			public System.Nullable<bool> Do_Trusting;
			public System.Nullable<int> Do_NewCompDiscovered;
			public System.Nullable<int> Do_CompChangedDom;
			public System.Nullable<int> Do_CompRemFromDom;
			
			private TList<ComputerNamesInDomain> computerNamesInDomainCnd_DomainPk;
			private TList<DiscoveryComputers> discoveryComputersCo_DomNameCurrent;
			

			/// <summary>
			/// The scalar column fields are copied. The child collections are shared with the
			/// clone, so it keeps the loaded lists.
			/// </summary>
			public object Clone()
			{
				ComputerDomainsEntityData _tmp = new ComputerDomainsEntityData();
				_tmp.Do_DomRowID = this.Do_DomRowID;
				_tmp.Do_DomName = this.Do_DomName;
				_tmp.Do_FQDNSDomName = this.Do_FQDNSDomName;
				_tmp.Do_ManagedDom = this.Do_ManagedDom;
				_tmp.Do_NewManagedDom = this.Do_NewManagedDom;
				_tmp.Do_TrueNetworkDom = this.Do_TrueNetworkDom;
				_tmp.Do_DomStatusCode = this.Do_DomStatusCode;
				_tmp.Do_LastAttemptComm = this.Do_LastAttemptComm;
				_tmp.Do_LastComm = this.Do_LastComm;
				_tmp.Do_ActiveDirectory = this.Do_ActiveDirectory;
				_tmp.Do_Trusted = this.Do_Trusted;
				_tmp.Do_Trusting = this.Do_Trusting;
				_tmp.Do_NewCompDiscovered = this.Do_NewCompDiscovered;
				_tmp.Do_CompChangedDom = this.Do_CompChangedDom;
				_tmp.Do_CompRemFromDom = this.Do_CompRemFromDom;
				_tmp.computerNamesInDomainCnd_DomainPk = this.computerNamesInDomainCnd_DomainPk;
				_tmp.discoveryComputersCo_DomNameCurrent = this.discoveryComputersCo_DomNameCurrent;
				return _tmp;
			}

			public TList<ComputerNamesInDomain> ComputerNamesInDomainCollection
			{
				get
				{ 
					// The list is created on first read, so callers never get null. Reading the
					// property alone allocates an empty list.
					if (computerNamesInDomainCnd_DomainPk == null)
					{
						computerNamesInDomainCnd_DomainPk = new TList<ComputerNamesInDomain>();
						
					}
					return computerNamesInDomainCnd_DomainPk; 
				}
				
				set 
				{
					computerNamesInDomainCnd_DomainPk = value;
					
				}
			}
			public TList<DiscoveryComputers> DiscoveryComputersCollection
			{
				get
				{ 
					if (discoveryComputersCo_DomNameCurrent == null)
					{
						discoveryComputersCo_DomNameCurrent = new TList<DiscoveryComputers>();
						
					}
					return discoveryComputersCo_DomNameCurrent; 
				}
				
				set 
				{
					discoveryComputersCo_DomNameCurrent = value;
					
				}
			}
		}
		#endregion
		
		#region Variable Declarations
		/// <summary>
		/// entityData holds the live values, _originalData the baseline from the last
		/// AcceptChanges, and backupData the snapshot for an open BeginEdit. backupData is null
		/// outside a transaction.
		/// </summary>
		private ComputerDomainsEntityData entityData;
		private ComputerDomainsEntityData _originalData;
		private ComputerDomainsEntityData backupData;
		
		/// <summary>
		/// 	Used to temporarily store the calculated key. Key Pattern: 'ComputerDomains'{Do_DomRowID}
		/// </summary>
		private string entityTrackingKey;
		
		/// <summary>
		/// The parent list is not serialized, so a deserialized entity sends no list notices until
		/// ParentCollection is set again.
		/// </summary>
		[NonSerialized]
		private	 TList<ComputerDomains> parentCollection;
		/// <summary>
		/// This is true between BeginEdit and EndEdit or CancelEdit. It also suppresses the parent
		/// collection notices raised by OnEntityChanged.
		/// </summary>
		bool inTxn;
		
		///<summary>
		///Event delegate for OnCancelAddNew Event
		///</summary>
		public delegate void CancelAddNewEventHandler(object sender, EventArgs e);
		/// <summary>
		/// Event that occurs when AddNew is cancelled
		/// </summary>
		[field:NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;
		
		/// <summary>
		/// Event that occurs before a column value changes.
		/// </summary>
		[field:NonSerialized]
		public event ComputerDomainsEventHandler ColumnChanging;
		
		/// <summary>
		/// Event that occurs after a column value has changed.
		/// </summary>
		[field:NonSerialized]
		public event ComputerDomainsEventHandler ColumnChanged;
		
		private ComputerDomainStatusStates _do_DomStatusCodeSource;

		private ComputerDomainsKey _entityId;

		#endregion
		
		#region Constructors
		 
		/// <summary>
		/// EntityState and _originalData are left at their defaults here. The setters raise no
		/// tracking-relevant state change until AcceptChanges sets a baseline.
		/// </summary>
		public ComputerDomainsBase()
		{
			this.entityData = new ComputerDomainsEntityData();
			this.backupData = null;
		}

		public ComputerDomainsBase(
			System.String computerDomainsDo_DomName, 
			System.String computerDomainsDo_FQDNSDomName, 
			System.Boolean computerDomainsDo_ManagedDom, 
			System.Boolean computerDomainsDo_NewManagedDom, 
			System.Boolean computerDomainsDo_TrueNetworkDom, 
			System.Int32 computerDomainsDo_DomStatusCode, 
			System.Nullable<DateTime> computerDomainsDo_LastAttemptComm, 
			System.Nullable<DateTime> computerDomainsDo_LastComm, 
			System.Nullable<System.Boolean> computerDomainsDo_ActiveDirectory, 
			System.Nullable<System.Boolean> computerDomainsDo_Trusted, 
			System.Nullable<System.Boolean> computerDomainsDo_Trusting, 
			System.Nullable<System.Int32> computerDomainsDo_NewCompDiscovered, 
			System.Nullable<System.Int32> computerDomainsDo_CompChangedDom, 
			System.Nullable<System.Int32> computerDomainsDo_CompRemFromDom)
		{
			this.entityData = new ComputerDomainsEntityData();
			this.backupData = null;

			// Every value goes through its property setter, so column events fire during
			// construction. Do_DomRowID is not set and stays at zero.
			this.Do_DomName = computerDomainsDo_DomName;
			this.Do_FQDNSDomName = computerDomainsDo_FQDNSDomName;
			this.Do_ManagedDom = computerDomainsDo_ManagedDom;
			this.Do_NewManagedDom = computerDomainsDo_NewManagedDom;
			this.Do_TrueNetworkDom = computerDomainsDo_TrueNetworkDom;
			this.Do_DomStatusCode = computerDomainsDo_DomStatusCode;
			this.Do_LastAttemptComm = computerDomainsDo_LastAttemptComm;
			this.Do_LastComm = computerDomainsDo_LastComm;
			this.Do_ActiveDirectory = computerDomainsDo_ActiveDirectory;
			this.Do_Trusted = computerDomainsDo_Trusted;
			this.Do_Trusting = computerDomainsDo_Trusting;
			this.Do_NewCompDiscovered = computerDomainsDo_NewCompDiscovered;
			this.Do_CompChangedDom = computerDomainsDo_CompChangedDom;
			this.Do_CompRemFromDom = computerDomainsDo_CompRemFromDom;
		}
		
		#endregion 	
	
		#region Factory Methods
		
		public static ComputerDomains CreateComputerDomains(
			System.String computerDomainsDo_DomName,
			System.String computerDomainsDo_FQDNSDomName,
			System.Boolean computerDomainsDo_ManagedDom,
			System.Boolean computerDomainsDo_NewManagedDom,
			System.Boolean computerDomainsDo_TrueNetworkDom,
			System.Int32 computerDomainsDo_DomStatusCode,
			System.Nullable<DateTime> computerDomainsDo_LastAttemptComm,
			System.Nullable<DateTime> computerDomainsDo_LastComm,
			System.Nullable<System.Boolean> computerDomainsDo_ActiveDirectory,
			System.Nullable<System.Boolean> computerDomainsDo_Trusted,
			System.Nullable<System.Boolean> computerDomainsDo_Trusting,
			System.Nullable<System.Int32> computerDomainsDo_NewCompDiscovered,
			System.Nullable<System.Int32> computerDomainsDo_CompChangedDom,
			System.Nullable<System.Int32> computerDomainsDo_CompRemFromDom)
		{
			// Do_DomRowID is left at zero, and no AcceptChanges call is made, so there is no
			// change baseline on the returned entity.
			ComputerDomains newComputerDomains = new ComputerDomains();
			newComputerDomains.Do_DomName = computerDomainsDo_DomName;
			newComputerDomains.Do_FQDNSDomName = computerDomainsDo_FQDNSDomName;
			newComputerDomains.Do_ManagedDom = computerDomainsDo_ManagedDom;
			newComputerDomains.Do_NewManagedDom = computerDomainsDo_NewManagedDom;
			newComputerDomains.Do_TrueNetworkDom = computerDomainsDo_TrueNetworkDom;
			newComputerDomains.Do_DomStatusCode = computerDomainsDo_DomStatusCode;
			newComputerDomains.Do_LastAttemptComm = computerDomainsDo_LastAttemptComm;
			newComputerDomains.Do_LastComm = computerDomainsDo_LastComm;
			newComputerDomains.Do_ActiveDirectory = computerDomainsDo_ActiveDirectory;
			newComputerDomains.Do_Trusted = computerDomainsDo_Trusted;
			newComputerDomains.Do_Trusting = computerDomainsDo_Trusting;
			newComputerDomains.Do_NewCompDiscovered = computerDomainsDo_NewCompDiscovered;
			newComputerDomains.Do_CompChangedDom = computerDomainsDo_CompChangedDom;
			newComputerDomains.Do_CompRemFromDom = computerDomainsDo_CompRemFromDom;
			return newComputerDomains;
		}
		#endregion Factory Methods 

		#region Methods		
		
		#region OnColumnChanging / OnColumnChanged / OnColumnChanging Overloads / OnColumnChanged Overloads
		
		public void OnColumnChanging(ComputerDomainsColumn column)
		{
			OnColumnChanging(column, null);
		}

	
		public void OnColumnChanged(ComputerDomainsColumn column)
		{
			OnColumnChanged(column, null);
		}
		
		public void OnColumnChanging(ComputerDomainsColumn column, object value)
		{
			// Stop Tracking if needed
			if (IsEntityTracked && EntityState != Obrefen.CWW.DiscoveryDb.Entities.EntityState.Added && !EntityManager.TrackChangedEntities)
			{
				EntityManager.StopTracking(this.EntityTrackingKey);
			}

			// When events are suppressed, the tracking check above still runs but no
			// ColumnChanging handler is called.
			if (SuppressEntityEvents) 
			{
				return;
			}
			ComputerDomainsEventHandler handler = ColumnChanging;
			if(handler != null)
				handler(this, new ComputerDomainsEventArgs(column, value));
		}

		public void OnColumnChanged(ComputerDomainsColumn column, object value)
		{
			// When events are suppressed, neither the ColumnChanged handlers nor the parent
			// collection are notified.
			if (SuppressEntityEvents) 
			{
				return;
			}
			
			ComputerDomainsEventHandler handler = ColumnChanged;
			
			if(handler != null)
				handler(this, new ComputerDomainsEventArgs(column, value));
				
			// The parent collection is told about the change only after column handlers have run,
			// so list listeners see the final value.
			OnEntityChanged();
		}
		#endregion

		
		#region CancelAddNew
		/// <summary>
		/// Raises the CancelAddNew event.
		/// </summary>
		public void OnCancelAddNew()
		{
			if(!SuppressEntityEvents)
			{
				ComputerDomainsBase.CancelAddNewEventHandler handler = CancelAddNew;
				if(handler != null)
					handler(this, System.EventArgs.Empty);
			}
		}
		#endregion
		
		#region IEditableObject Members
		void System.ComponentModel.IEditableObject.BeginEdit()
		{
			// A second BeginEdit while a transaction is open is ignored, so the backup always
			// holds the state from the first call and nested edits cannot be undone separately.
			if( inTxn )
				return;

			// The backup is a shallow clone of the scalar fields. The child collections are
			// shared, so a later CancelEdit restores a record that still holds the same
			// ComputerNamesInDomain and DiscoveryComputers lists.
			this.backupData = this.entityData.Clone() as ComputerDomainsEntityData;
			inTxn = true;
		}

		void System.ComponentModel.IEditableObject.CancelEdit()
		{
			if( !inTxn )
				return;

			// This restores the snapshot by swapping the whole data object. No property setter
			// runs, so no ColumnChanging, ColumnChanged or PropertyChanged events are raised for
			// the reverted values, and EntityState is left as it was.
			this.entityData = this.backupData;
			this.backupData = null;

			inTxn = false;

			// A row added through data binding and then cancelled is taken out of its owning list,
			// so an abandoned new row does not stay in the collection.
			if (this.bindingIsNew)
			{
				if (this.parentCollection != null)
                {
                    this.parentCollection.Remove((ComputerDomains) this);
                }
			}
		}

		void System.ComponentModel.IEditableObject.EndEdit()
		{
			if( !inTxn )
				return;
				
			this.backupData = null;

			// The entity state is only promoted when IsDirty is true. A new bound row that was
			// never edited stays out of the Added state, and an edit on a Deleted or Added row
			// keeps that state.
			if (this.IsDirty)
			{
				if (this.bindingIsNew)
				{
					this.EntityState = Obrefen.CWW.DiscoveryDb.Entities.EntityState.Added;
					this.bindingIsNew = false;
				}
				else	
				{
					if (this.EntityState == Obrefen.CWW.DiscoveryDb.Entities.EntityState.Unchanged)
						this.EntityState = Obrefen.CWW.DiscoveryDb.Entities.EntityState.Changed;
				}		
			}
			// bindingIsNew is cleared whether or not anything changed, so a later CancelEdit will
			// not remove this row from its parent list.
			this.bindingIsNew = false;	
				
			inTxn = false;
		}
		#endregion
		
		#region  ParentCollection 	
		
		[XmlIgnore]
		[Browsable(false)]
		public override object ParentCollection
		{	
			get
			{
				return parentCollection; 
			}
			
			set
			{ 
				// A value that is not a TList of ComputerDomains becomes null without an error,
				// which detaches the entity from change notices and from removal on cancelled
				// adds.
				parentCollection = value as TList<ComputerDomains>;  
			}
		}
		#endregion Property
				
		
		#region OnEntityChanged
		/// <summary>
		/// Called whenever an entity (or its child) is changed,
		/// including `Add`,	`AcceptChanges` and `CancelChanges`.
		/// </summary>
		private void OnEntityChanged()
		{
			// While a BeginEdit transaction is open, change notices to the parent list are held
			// back, so the list is not told about each field of an edit that may still be
			// cancelled.
			if(SuppressEntityEvents || inTxn)
				return;
			if (parentCollection != null)
				parentCollection.EntityChanged(this as ComputerDomains);
		}
		#endregion
		
		#region AcceptChanges 
 		///<summary>
 		/// Called to CancelChanges.
 		///</summary>
		public override void CancelChanges()
		{
			((System.ComponentModel.IEditableObject)this).CancelEdit();
			// CancelEdit runs first so any open BeginEdit transaction is closed; otherwise a later
			// EndEdit or CancelEdit would act on a stale backup. The current values are kept if
			// AcceptChanges has never been called, because _originalData is only set there.
			if (_originalData == null)
				return;
			this.entityData = null;
			// The snapshot is cloned rather than assigned so later edits do not change the saved
			// original. Clone copies the scalar fields and shares both child collections, so the
			// loaded children are kept.
			this.entityData = _originalData.Clone() as ComputerDomainsEntityData;
		}
		
		public override void AcceptChanges()
		{
			base.AcceptChanges();
			this._originalData = null;
			// The new baseline is a clone, so later property sets change entityData without
			// touching it. Until this runs, _originalData is null, and IsPropertyChanged and
			// HasDataChanged will throw.
			this._originalData = this.entityData.Clone() as ComputerDomainsEntityData;
		}
		#endregion
		
		#region IsPropertyChanged
		/// <summary>
        /// Returns true if the value has changed for a particular database column.
        /// </summary>
		public bool IsPropertyChanged(ComputerDomainsColumn column) 
        {
            switch(column) 
            {
			  
                    case ComputerDomainsColumn.Do_DomRowID:
                    	// This compares against the snapshot from the last AcceptChanges. A value
                    	// changed and then set back reads as unchanged.
                    	return this.entityData.Do_DomRowID != this._originalData.Do_DomRowID;
                    
                    case ComputerDomainsColumn.Do_DomName:
                    	return this.entityData.Do_DomName != this._originalData.Do_DomName;
                    
                    case ComputerDomainsColumn.Do_FQDNSDomName:
                    	return this.entityData.Do_FQDNSDomName != this._originalData.Do_FQDNSDomName;
                    
                    case ComputerDomainsColumn.Do_ManagedDom:
                    	return this.entityData.Do_ManagedDom != this._originalData.Do_ManagedDom;
                    
                    case ComputerDomainsColumn.Do_NewManagedDom:
                    	return this.entityData.Do_NewManagedDom != this._originalData.Do_NewManagedDom;
                    
                    case ComputerDomainsColumn.Do_TrueNetworkDom:
                    	return this.entityData.Do_TrueNetworkDom != this._originalData.Do_TrueNetworkDom;
                    
                    case ComputerDomainsColumn.Do_DomStatusCode:
                    	return this.entityData.Do_DomStatusCode != this._originalData.Do_DomStatusCode;
                    
                    case ComputerDomainsColumn.Do_LastAttemptComm:
                    	return this.entityData.Do_LastAttemptComm != this._originalData.Do_LastAttemptComm;
                    
                    case ComputerDomainsColumn.Do_LastComm:
                    	return this.entityData.Do_LastComm != this._originalData.Do_LastComm;
                    
                    case ComputerDomainsColumn.Do_ActiveDirectory:
                    	return this.entityData.Do_ActiveDirectory != this._originalData.Do_ActiveDirectory;
                    
                    case ComputerDomainsColumn.Do_Trusted:
                    	return this.entityData.Do_Trusted != this._originalData.Do_Trusted;
                    
                    case ComputerDomainsColumn.Do_Trusting:
                    	return this.entityData.Do_Trusting != this._originalData.Do_Trusting;
                    
                    case ComputerDomainsColumn.Do_NewCompDiscovered:
                    	return this.entityData.Do_NewCompDiscovered != this._originalData.Do_NewCompDiscovered;
                    
                    case ComputerDomainsColumn.Do_CompChangedDom:
                    	return this.entityData.Do_CompChangedDom != this._originalData.Do_CompChangedDom;
                    
                    case ComputerDomainsColumn.Do_CompRemFromDom:
                    	return this.entityData.Do_CompRemFromDom != this._originalData.Do_CompRemFromDom;
                    
			  
                // A column not listed here is reported as unchanged.
                default:
                    return false;
            }
        }
		#endregion

		#region HasDataChanged
		/// <summary>
		/// Returns true if the any of the fields in the entity has changed
		/// </summary>	
		public bool HasDataChanged()
		{
			// Returns as soon as one field differs. The result is independent of EntityState, so a
			// state of Changed can still go with false here after a value is restored.
			if (this.entityData.Do_DomRowID != this._originalData.Do_DomRowID) return true;
			if (this.entityData.Do_DomName != this._originalData.Do_DomName) return true;
			if (this.entityData.Do_FQDNSDomName != this._originalData.Do_FQDNSDomName) return true;
			if (this.entityData.Do_ManagedDom != this._originalData.Do_ManagedDom) return true;
			if (this.entityData.Do_NewManagedDom != this._originalData.Do_NewManagedDom) return true;
			if (this.entityData.Do_TrueNetworkDom != this._originalData.Do_TrueNetworkDom) return true;
			if (this.entityData.Do_DomStatusCode != this._originalData.Do_DomStatusCode) return true;
			if (this.entityData.Do_LastAttemptComm != this._originalData.Do_LastAttemptComm) return true;
			if (this.entityData.Do_LastComm != this._originalData.Do_LastComm) return true;
			if (this.entityData.Do_ActiveDirectory != this._originalData.Do_ActiveDirectory) return true;
			if (this.entityData.Do_Trusted != this._originalData.Do_Trusted) return true;
			if (this.entityData.Do_Trusting != this._originalData.Do_Trusting) return true;
			if (this.entityData.Do_NewCompDiscovered != this._originalData.Do_NewCompDiscovered) return true;
			if (this.entityData.Do_CompChangedDom != this._originalData.Do_CompChangedDom) return true;
			if (this.entityData.Do_CompRemFromDom != this._originalData.Do_CompRemFromDom) return true;
	
			return false;
		}
		#endregion

        #region Copy
        /// <summary>
        /// Returns a copy of this instance.  
        /// </summary>
        /// <remarks>
        /// The top-level properties are copied according to their values.  
        /// References to other selfCloned objects (such as foreign key relationships) are copied by reference only.
        /// <para>The object returned is automatically marked as new (IsNew property == true).  </para>
        /// </remarks>
		public virtual ComputerDomains Copy()
		{	
			ComputerDomains copy = new ComputerDomains();
				// The row id is copied as well, so the copy has the same EntityId and
				// EntityTrackingKey as the source.
				copy.Do_DomRowID = this.Do_DomRowID;
				copy.Do_DomName = this.Do_DomName;
				copy.Do_FQDNSDomName = this.Do_FQDNSDomName;
				copy.Do_ManagedDom = this.Do_ManagedDom;
				copy.Do_NewManagedDom = this.Do_NewManagedDom;
				copy.Do_TrueNetworkDom = this.Do_TrueNetworkDom;
				copy.Do_DomStatusCode = this.Do_DomStatusCode;
				copy.Do_LastAttemptComm = this.Do_LastAttemptComm;
				copy.Do_LastComm = this.Do_LastComm;
				copy.Do_ActiveDirectory = this.Do_ActiveDirectory;
				copy.Do_Trusted = this.Do_Trusted;
				copy.Do_Trusting = this.Do_Trusting;
				copy.Do_NewCompDiscovered = this.Do_NewCompDiscovered;
				copy.Do_CompChangedDom = this.Do_CompChangedDom;
				copy.Do_CompRemFromDom = this.Do_CompRemFromDom;
			// AcceptChanges makes the copied values the copy's baseline, so HasDataChanged and
			// IsPropertyChanged report nothing changed on a fresh copy. The child collections are
			// not copied here.
			copy.AcceptChanges();
			return copy;
		}	
			
		/// <summary>
		/// Creates a new instance copy of the <see cref="ComputerDomains"/> object.
		/// </summary>
		/// <returns>A new <see cref="ComputerDomains"/> instance.</returns>
		public object Clone()
		{
			// Clone gives the same result as Copy: scalar values only, with the change baseline
			// already accepted.
			return Copy();
		}

		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <param name="x">A <see cref="ComputerDomains"/> instance to clone.</param>
		/// <returns>A new <see cref="ComputerDomains"/> instance.</returns>
		public static object MakeCopyOf(object x) 
		{
			if (x is System.ICloneable)
				return ((System.ICloneable)x).Clone();
			else
				throw new System.NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}
		
        /// <summary>
        /// Returns a copy of this instance as well as copies of any related children. 
        /// </summary>
        /// <remarks>
        /// This is a recursive operation that copies all hierarchical descendents of this object.  <see cref="Copy()"/>
        /// </remarks>
        /// <returns>A new <see cref="ComputerDomains"/> instance.</returns> 
		public virtual ComputerDomains DeepCopy()
		{	
			// This goes through EntityHelper, unlike Copy, which copies only the scalar fields
			// listed above.
			return EntityHelper.Clone<ComputerDomains>(this as ComputerDomains);
		}	
		#endregion
		
		#region Comparison Methods
		
		/// <summary>
		/// Compares the current instance with another object of the same type.
		/// </summary>
		/// <param name="toObject">An object to compare with this instance.</param>
		/// <returns>true if the other object equals to the current object; otherwise, false.</returns>
		public virtual bool CompareSettings(ComputerDomainsBase toObject)
		{
			if (toObject == null)
			    return false;
			    
			// This calls the static field-by-field Equals defined below, not object.Equals.
			return Equals(this, toObject);
		}
		
		/// <summary>
		/// Compares two Objects.
		/// </summary>
		/// <param name="Object1">The first <see cref="ComputerDomains"/> object to compare.</param>
		/// <param name="Object2">The second <see cref="ComputerDomains"/> object to compare.</param>
		/// <returns>true if the objects are equal; otherwise, false.</returns>
		/// <remarks>
		///		This method compares all data fields of the two objects.
		/// </remarks>
		public static bool Equals(ComputerDomainsBase Object1, ComputerDomainsBase Object2)
		{
			// Two null references count as equal, and exactly one null counts as unequal.
			if (Object1 == null && Object2 == null)
			     return true;// both null
			     
			if (Object1 == null ^ Object2 == null)
				return false;
		
			// Every field is checked even after a mismatch is found. The result is false if any
			// field differs. The child collections are not compared.
			bool equal = true;
			
			if (Object1.Do_DomRowID != Object2.Do_DomRowID)
			{
				equal = false;
			}
			// A string field matches when both values are equal or both are null. Comparison is
			// ordinal and case-sensitive, so "Corp" and "corp" differ.
			if (Object1.Do_DomName != null && Object2.Do_DomName != null)
			{
				if (Object1.Do_DomName != Object2.Do_DomName)  // Compare values
				{
					equal = false;
				}
			}
			else if (Object1.Do_DomName != null ^ Object2.Do_DomName != null)  // Compare null'ness
			{
				equal = false;
			}
			if (Object1.Do_FQDNSDomName != null && Object2.Do_FQDNSDomName != null)
			{
				if (Object1.Do_FQDNSDomName != Object2.Do_FQDNSDomName)  // Compare values
				{
					equal = false;
				}
			}
			else if (Object1.Do_FQDNSDomName != null ^ Object2.Do_FQDNSDomName != null)  // Compare null'ness
			{
				equal = false;
			}
			if (Object1.Do_ManagedDom != Object2.Do_ManagedDom)
			{
				equal = false;
			}
			if (Object1.Do_NewManagedDom != Object2.Do_NewManagedDom)
			{
				equal = false;
			}
			if (Object1.Do_TrueNetworkDom != Object2.Do_TrueNetworkDom)
			{
				equal = false;
			}
			if (Object1.Do_DomStatusCode != Object2.Do_DomStatusCode)
			{
				equal = false;
			}
			// A nullable field matches when both are null or both hold the same value. A null
			// never equals a set value, so null and false differ for the flags.
			if (Object1.Do_LastAttemptComm.HasValue && Object2.Do_LastAttemptComm.HasValue)
			{
				if (Object1.Do_LastAttemptComm.Value != Object2.Do_LastAttemptComm.Value)
				{
					equal = false;
				}
			}
			else if (Object1.Do_LastAttemptComm.HasValue ^ Object2.Do_LastAttemptComm.HasValue)
			{
				equal = false;
			}
			if (Object1.Do_LastComm.HasValue && Object2.Do_LastComm.HasValue)
			{
				if (Object1.Do_LastComm.Value != Object2.Do_LastComm.Value)
				{
					equal = false;
				}
			}
			else if (Object1.Do_LastComm.HasValue ^ Object2.Do_LastComm.HasValue)
			{
				equal = false;
			}
			if (Object1.Do_ActiveDirectory.HasValue && Object2.Do_ActiveDirectory.HasValue)
			{
				if (Object1.Do_ActiveDirectory.Value != Object2.Do_ActiveDirectory.Value)
				{
					equal = false;
				}
			}
			else if (Object1.Do_ActiveDirectory.HasValue ^ Object2.Do_ActiveDirectory.HasValue)
			{
				equal = false;
			}
			if (Object1.Do_Trusted.HasValue && Object2.Do_Trusted.HasValue)
			{
				if (Object1.Do_Trusted.Value != Object2.Do_Trusted.Value)
				{
					equal = false;
				}
			}
			else if (Object1.Do_Trusted.HasValue ^ Object2.Do_Trusted.HasValue)
			{
				equal = false;
			}
			if (Object1.Do_Trusting.HasValue && Object2.Do_Trusting.HasValue)
			{
				if (Object1.Do_Trusting.Value != Object2.Do_Trusting.Value)
				{
					equal = false;
				}
			}
			else if (Object1.Do_Trusting.HasValue ^ Object2.Do_Trusting.HasValue)
			{
				equal = false;
			}
			if (Object1.Do_NewCompDiscovered.HasValue && Object2.Do_NewCompDiscovered.HasValue)
			{
				if (Object1.Do_NewCompDiscovered.Value != Object2.Do_NewCompDiscovered.Value)
				{
					equal = false;
				}
			}
			else if (Object1.Do_NewCompDiscovered.HasValue ^ Object2.Do_NewCompDiscovered.HasValue)
			{
				equal = false;
			}
			if (Object1.Do_CompChangedDom.HasValue && Object2.Do_CompChangedDom.HasValue)
			{
				if (Object1.Do_CompChangedDom.Value != Object2.Do_CompChangedDom.Value)
				{
					equal = false;
				}
			}
			else if (Object1.Do_CompChangedDom.HasValue ^ Object2.Do_CompChangedDom.HasValue)
			{
				equal = false;
			}
			if (Object1.Do_CompRemFromDom.HasValue && Object2.Do_CompRemFromDom.HasValue)
			{
				if (Object1.Do_CompRemFromDom.Value != Object2.Do_CompRemFromDom.Value)
				{
					equal = false;
				}
			}
			else if (Object1.Do_CompRemFromDom.HasValue ^ Object2.Do_CompRemFromDom.HasValue)
			{
				equal = false;
			}
			
			return equal;	
		}
		#endregion
    
		#region CompareTo
		/// <summary>
		/// Sort comparison is not supported by this entity.
		/// </summary>
		/// <param name="obj">The object to compare to.</param>
		/// <exception cref="NotImplementedException">Always thrown.</exception>
		public virtual int CompareTo(object obj)
		{
			// This always throws, so sorting a list of these entities with the default comparer
			// fails.
			throw new NotImplementedException();
		}
		#endregion CompareTo
		
		#region Validation Rules

		/// <summary>
		/// Add the validation Rules for ComputerDomains.
		/// </summary>
		protected override void AddValidationRules()
		{
			// This limit matches the 255 length in the DataObjectField attribute on the property.
			// A longer name fails validation instead of being truncated.
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Do_DomName", 255));
			ValidationRules.AddRule(CommonRules.StringMaxLength, new CommonRules.MaxLengthRuleArgs("Do_FQDNSDomName", 255));
		}
		#endregion

		private ISite _site;
		/// <summary>
		/// Gets or sets the site of the component.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[Browsable(false)]
		public ISite Site
		{
			get 
			{ 
				return this._site; 
			}
			set 
			{ 
				this._site = value; 
			}
		}
		
		#region IComponent Members
		[field:NonSerialized]
		public event EventHandler Disposed;
		#endregion
		#region IDisposable Members

		/// <summary>
		/// Releases all resources used by this service instance.
		/// </summary>
		public void Dispose()
		{			
			// The parent list link is dropped before Disposed is raised, so handlers cannot reach
			// the list through this entity. Dispose does not remove the entity from that list.
			this.parentCollection = null;
		
			
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		
		protected virtual void Dispose(bool disposing) 
		{
			// The Disposed event is raised only on an explicit Dispose call. No finalizer is
			// shown, so the false path does nothing.
			if(disposing) {
				EventHandler h = Disposed;
				if(h != null) {
					h(this, EventArgs.Empty);
				}											     
			}
		}
		
		#endregion
		
		#region EntityId
		[XmlIgnore]
		public ComputerDomainsKey EntityId
		{
			get
			{
				// The key is created lazily and bound to this entity. A key assigned through the
				// setter is re-pointed at this entity first, and assigning null forces a fresh key
				// on the next read.
				if ( _entityId == null ) 
					_entityId = new ComputerDomainsKey(this);
					
				return _entityId;				
			}
			set
			{
				if (value != null)
					value.Entity = this;
				
				_entityId = value;
			}
		}
		
		#endregion
		
		#region String Properties

		[XmlIgnore]
		public override string EntityTrackingKey
		{
			get
			{
				// The key is built once and cached, for example "ComputerDomains42" for row 42. If
				// Do_DomRowID changes afterwards, the cached key keeps the old id. A null value in
				// the setter is ignored, so the cache cannot be cleared this way.
				return entityTrackingKey ?? (entityTrackingKey = "ComputerDomains" + Do_DomRowID.ToString());
			}
			set
			{
				if (value != null)
					this.entityTrackingKey = value;
			}
		}
		#endregion
		
		#region ToString
		
		public override string ToString()
		{
			// Null values print as empty text. Placeholder 15 is the line break between fields and
			// 16 is the runtime type name at the top. Numbers and bools are formatted with the
			// invariant culture, while nullable dates use the current culture through their own
			// ToString.
			return string.Format(
				CultureInfo.InvariantCulture,
		        "{16}"
		        +"{15}- Do_DomRowID: {0}"
		        +"{15}- Do_DomName: {1}"
		        +"{15}- Do_FQDNSDomName: {2}"
		        +"{15}- Do_ManagedDom: {3}"
		        +"{15}- Do_NewManagedDom: {4}"
		        +"{15}- Do_TrueNetworkDom: {5}"
		        +"{15}- Do_DomStatusCode: {6}"
		        +"{15}- Do_LastAttemptComm: {7}"
		        +"{15}- Do_LastComm: {8}"
		        +"{15}- Do_ActiveDirectory: {9}"
		        +"{15}- Do_Trusted: {10}"
		        +"{15}- Do_Trusting: {11}"
		        +"{15}- Do_NewCompDiscovered: {12}"
		        +"{15}- Do_CompChangedDom: {13}"
		        +"{15}- Do_CompRemFromDom: {14}"
		        +"{15}",
			    this.Do_DomRowID,
			    this.Do_DomName == null ? string.Empty : this.Do_DomName.ToString(),
			    this.Do_FQDNSDomName == null ? string.Empty : this.Do_FQDNSDomName.ToString(),
			    this.Do_ManagedDom,
			    this.Do_NewManagedDom,
			    this.Do_TrueNetworkDom,
			    this.Do_DomStatusCode,
			    this.Do_LastAttemptComm == null ? string.Empty : this.Do_LastAttemptComm.ToString(),
			    this.Do_LastComm == null ? string.Empty : this.Do_LastComm.ToString(),
			    this.Do_ActiveDirectory == null ? string.Empty : this.Do_ActiveDirectory.ToString(),
			    this.Do_Trusted == null ? string.Empty : this.Do_Trusted.ToString(),
			    this.Do_Trusting == null ? string.Empty : this.Do_Trusting.ToString(),
			    this.Do_NewCompDiscovered == null ? string.Empty : this.Do_NewCompDiscovered.ToString(),
			    this.Do_CompChangedDom == null ? string.Empty : this.Do_CompChangedDom.ToString(),
			    this.Do_CompRemFromDom == null ? string.Empty : this.Do_CompRemFromDom.ToString(),
			    System.Environment.NewLine,
				this.GetType());
		}
		#endregion		
		#endregion
		
		#region Properties
		
		#region Data Properties
		
		[Description("")]
		[Bindable(true)]
		[ReadOnly(false)]
		[DataObjectField(true, true, false)]
		public virtual System.Int32 Do_DomRowID
		{
			get { return this.entityData.Do_DomRowID; }
			
			set
			{
				// Setting the same value again returns at once, raises no events and leaves
				// EntityState untouched.
				if (this.entityData.Do_DomRowID == value) return;

				// ColumnChanging receives the old value and ColumnChanged receives the new one.
				// This order lets the tracker stop tracking before the change is applied.
				OnColumnChanging(ComputerDomainsColumn.Do_DomRowID, this.entityData.Do_DomRowID);
				this.entityData.Do_DomRowID = value;
				// The cached key object is kept in step with the row id, so EntityId always
				// reports the current primary key.
				EntityId.Do_DomRowID = value;
				// Only an Unchanged entity becomes Changed. Added and Deleted states are kept, so
				// a new row is still inserted rather than updated.
				if (this.EntityState == Obrefen.CWW.DiscoveryDb.Entities.EntityState.Unchanged)
					this.EntityState = Obrefen.CWW.DiscoveryDb.Entities.EntityState.Changed;

				OnColumnChanged(ComputerDomainsColumn.Do_DomRowID, this.entityData.Do_DomRowID);
				OnPropertyChanged("Do_DomRowID");
			}
		}

		[Description("")]
		[Bindable(true)]
		[DataObjectField(false, false, true, 255)]
		public virtual System.String Do_DomName
		{
			get { return this.entityData.Do_DomName; }
			
			set
			{
				// Strings are compared by value, so assigning an equal string, or null over null,
				// counts as no change.
				if (this.entityData.Do_DomName == value) return;

				OnColumnChanging(ComputerDomainsColumn.Do_DomName, this.entityData.Do_DomName);
				this.entityData.Do_DomName = value;
				if (this.EntityState == Obrefen.CWW.DiscoveryDb.Entities.EntityState.Unchanged)
					this.EntityState = Obrefen.CWW.DiscoveryDb.Entities.EntityState.Changed;

				OnColumnChanged(ComputerDomainsColumn.Do_DomName, this.entityData.Do_DomName);
				OnPropertyChanged("Do_DomName");
			}
		}

		[Description("")]
		[Bindable(true)]
		[DataObjectField(false, false, true, 255)]
		public virtual System.String Do_FQDNSDomName
		{
			get { return this.entityData.Do_FQDNSDomName; }
			
			set
			{
				if (this.entityData.Do_FQDNSDomName == value) return;

				OnColumnChanging(ComputerDomainsColumn.Do_FQDNSDomName, this.entityData.Do_FQDNSDomName);
				this.entityData.Do_FQDNSDomName = value;
				if (this.EntityState == Obrefen.CWW.DiscoveryDb.Entities.EntityState.Unchanged)
					this.EntityState = Obrefen.CWW.DiscoveryDb.Entities.EntityState.Changed;

				OnColumnChanged(ComputerDomainsColumn.Do_FQDNSDomName, this.entityData.Do_FQDNSDomName);
				OnPropertyChanged("Do_FQDNSDomName");
			}
		}

		[Description("")]
		[Bindable(true)]
		[DataObjectField(false, false, false)]
		public virtual System.Boolean Do_ManagedDom
		{
			get { return this.entityData.Do_ManagedDom; }
			
			set
			{
				if (this.entityData.Do_ManagedDom == value) return;

				OnColumnChanging(ComputerDomainsColumn.Do_ManagedDom, this.entityData.Do_ManagedDom);
				this.entityData.Do_ManagedDom = value;
				if (this.EntityState == Obrefen.CWW.DiscoveryDb.Entities.EntityState.Unchanged)
					this.EntityState = Obrefen.CWW.DiscoveryDb.Entities.EntityState.Changed;

				OnColumnChanged(ComputerDomainsColumn.Do_ManagedDom, this.entityData.Do_ManagedDom);
				OnPropertyChanged("Do_ManagedDom");
			}
		}

		[Description("")]
		[Bindable(true)]
		[DataObjectField(false, false, false)]
		public virtual System.Boolean Do_NewManagedDom
		{
			get { return this.entityData.Do_NewManagedDom; }
			
			set
			{
				if (this.entityData.Do_NewManagedDom == value) return;

				OnColumnChanging(ComputerDomainsColumn.Do_NewManagedDom, this.entityData.Do_NewManagedDom);
				this.entityData.Do_NewManagedDom = value;
				if (this.EntityState == Obrefen.CWW.DiscoveryDb.Entities.EntityState.Unchanged)
					this.EntityState = Obrefen.CWW.DiscoveryDb.Entities.EntityState.Changed;

				OnColumnChanged(ComputerDomainsColumn.Do_NewManagedDom, this.entityData.Do_NewManagedDom);
				OnPropertyChanged("Do_NewManagedDom");
			}
		}

		[Description("")]
		[Bindable(true)]
		[DataObjectField(false, false, false)]
		public virtual System.Boolean Do_TrueNetworkDom
		{
			get { return this.entityData.Do_TrueNetworkDom; }
			
			set
			{
				if (this.entityData.Do_TrueNetworkDom == value) return;

				OnColumnChanging(ComputerDomainsColumn.Do_TrueNetworkDom, this.entityData.Do_TrueNetworkDom);
				this.entityData.Do_TrueNetworkDom = value;
				if (this.EntityState == Obrefen.CWW.DiscoveryDb.Entities.EntityState.Unchanged)
					this.EntityState = Obrefen.CWW.DiscoveryDb.Entities.EntityState.Changed;

				OnColumnChanged(ComputerDomainsColumn.Do_TrueNetworkDom, this.entityData.Do_TrueNetworkDom);
				OnPropertyChanged("Do_TrueNetworkDom");
			}
		}

		[Description("")]
		[Bindable(true)]
		[DataObjectField(false, false, false)]
		public virtual System.Int32 Do_DomStatusCode
		{
			get { return this.entityData.Do_DomStatusCode; }
			
			set
			{
				if (this.entityData.Do_DomStatusCode == value) return;

				OnColumnChanging(ComputerDomainsColumn.Do_DomStatusCode, this.entityData.Do_DomStatusCode);
				this.entityData.Do_DomStatusCode = value;
				if (this.EntityState == Obrefen.CWW.DiscoveryDb.Entities.EntityState.Unchanged)
					this.EntityState = Obrefen.CWW.DiscoveryDb.Entities.EntityState.Changed;

				OnColumnChanged(ComputerDomainsColumn.Do_DomStatusCode, this.entityData.Do_DomStatusCode);
				OnPropertyChanged("Do_DomStatusCode");
			}
		}

		[Description("")]
		[Bindable(true)]
		[DataObjectField(false, false, true)]
		public virtual System.Nullable<DateTime> Do_LastAttemptComm
		{
			get { return this.entityData.Do_LastAttemptComm; }
			
			set
			{
				// Nullable values are compared with lifted equality: null equals null, and null
				// differs from any value, so clearing a date is recorded as a change.
				if (this.entityData.Do_LastAttemptComm == value) return;

				OnColumnChanging(ComputerDomainsColumn.Do_LastAttemptComm, this.entityData.Do_LastAttemptComm);
				this.entityData.Do_LastAttemptComm = value;
				if (this.EntityState == Obrefen.CWW.DiscoveryDb.Entities.EntityState.Unchanged)
					this.EntityState = Obrefen.CWW.DiscoveryDb.Entities.EntityState.Changed;

				OnColumnChanged(ComputerDomainsColumn.Do_LastAttemptComm, this.entityData.Do_LastAttemptComm);
				OnPropertyChanged("Do_LastAttemptComm");
			}
		}

		[Description("")]
		[Bindable(true)]
		[DataObjectField(false, false, true)]
		public virtual System.Nullable<DateTime> Do_LastComm
		{
			get { return this.entityData.Do_LastComm; }
			
			set
			{
				if (this.entityData.Do_LastComm == value) return;

				OnColumnChanging(ComputerDomainsColumn.Do_LastComm, this.entityData.Do_LastComm);
				this.entityData.Do_LastComm = value;
				if (this.EntityState == Obrefen.CWW.DiscoveryDb.Entities.EntityState.Unchanged)
					this.EntityState = Obrefen.CWW.DiscoveryDb.Entities.EntityState.Changed;

				OnColumnChanged(ComputerDomainsColumn.Do_LastComm, this.entityData.Do_LastComm);
				OnPropertyChanged("Do_LastComm");
			}
		}

		[Description("")]
		[Bindable(true)]
		[DataObjectField(false, false, true)]
		public virtual System.Nullable<System.Boolean> Do_ActiveDirectory
		{
			get { return this.entityData.Do_ActiveDirectory; }
			
			set
			{
				if (this.entityData.Do_ActiveDirectory == value) return;

				OnColumnChanging(ComputerDomainsColumn.Do_ActiveDirectory, this.entityData.Do_ActiveDirectory);
				this.entityData.Do_ActiveDirectory = value;
				if (this.EntityState == Obrefen.CWW.DiscoveryDb.Entities.EntityState.Unchanged)
					this.EntityState = Obrefen.CWW.DiscoveryDb.Entities.EntityState.Changed;

				OnColumnChanged(ComputerDomainsColumn.Do_ActiveDirectory, this.entityData.Do_ActiveDirectory);
				OnPropertyChanged("Do_ActiveDirectory");
			}
		}

		[Description("")]
		[Bindable(true)]
		[DataObjectField(false, false, true)]
		public virtual System.Nullable<System.Boolean> Do_Trusted
		{
			get { return this.entityData.Do_Trusted; }
			
			set
			{
				if (this.entityData.Do_Trusted == value) return;

				OnColumnChanging(ComputerDomainsColumn.Do_Trusted, this.entityData.Do_Trusted);
				this.entityData.Do_Trusted = value;
				if (this.EntityState == Obrefen.CWW.DiscoveryDb.Entities.EntityState.Unchanged)
					this.EntityState = Obrefen.CWW.DiscoveryDb.Entities.EntityState.Changed;

				OnColumnChanged(ComputerDomainsColumn.Do_Trusted, this.entityData.Do_Trusted);
				OnPropertyChanged("Do_Trusted");
			}
		}

		[Description("")]
		[Bindable(true)]
		[DataObjectField(false, false, true)]
		public virtual System.Nullable<System.Boolean> Do_Trusting
		{
			get { return this.entityData.Do_Trusting; }
			
			set
			{
				if (this.entityData.Do_Trusting == value) return;

				OnColumnChanging(ComputerDomainsColumn.Do_Trusting, this.entityData.Do_Trusting);
				this.entityData.Do_Trusting = value;
				if (this.EntityState == Obrefen.CWW.DiscoveryDb.Entities.EntityState.Unchanged)
					this.EntityState = Obrefen.CWW.DiscoveryDb.Entities.EntityState.Changed;

				OnColumnChanged(ComputerDomainsColumn.Do_Trusting, this.entityData.Do_Trusting);
				OnPropertyChanged("Do_Trusting");
			}
		}

		[Description("")]
		[Bindable(true)]
		[DataObjectField(false, false, true)]
		public virtual System.Nullable<System.Int32> Do_NewCompDiscovered
		{
			get { return this.entityData.Do_NewCompDiscovered; }
			
			set
			{
				if (this.entityData.Do_NewCompDiscovered == value) return;

				OnColumnChanging(ComputerDomainsColumn.Do_NewCompDiscovered, this.entityData.Do_NewCompDiscovered);
				this.entityData.Do_NewCompDiscovered = value;
				if (this.EntityState == Obrefen.CWW.DiscoveryDb.Entities.EntityState.Unchanged)
					this.EntityState = Obrefen.CWW.DiscoveryDb.Entities.EntityState.Changed;

				OnColumnChanged(ComputerDomainsColumn.Do_NewCompDiscovered, this.entityData.Do_NewCompDiscovered);
				OnPropertyChanged("Do_NewCompDiscovered");
			}
		}

		[Description("")]
		[Bindable(true)]
		[DataObjectField(false, false, true)]
		public virtual System.Nullable<System.Int32> Do_CompChangedDom
		{
			get { return this.entityData.Do_CompChangedDom; }
			
			set
			{
				if (this.entityData.Do_CompChangedDom == value) return;

				OnColumnChanging(ComputerDomainsColumn.Do_CompChangedDom, this.entityData.Do_CompChangedDom);
				this.entityData.Do_CompChangedDom = value;
				if (this.EntityState == Obrefen.CWW.DiscoveryDb.Entities.EntityState.Unchanged)
					this.EntityState = Obrefen.CWW.DiscoveryDb.Entities.EntityState.Changed;

				OnColumnChanged(ComputerDomainsColumn.Do_CompChangedDom, this.entityData.Do_CompChangedDom);
				OnPropertyChanged("Do_CompChangedDom");
			}
		}

		[Description("")]
		[Bindable(true)]
		[DataObjectField(false, false, true)]
		public virtual System.Nullable<System.Int32> Do_CompRemFromDom
		{
			get { return this.entityData.Do_CompRemFromDom; }
			
			set
			{
				if (this.entityData.Do_CompRemFromDom == value) return;

				OnColumnChanging(ComputerDomainsColumn.Do_CompRemFromDom, this.entityData.Do_CompRemFromDom);
				this.entityData.Do_CompRemFromDom = value;
				if (this.EntityState == Obrefen.CWW.DiscoveryDb.Entities.EntityState.Unchanged)
					this.EntityState = Obrefen.CWW.DiscoveryDb.Entities.EntityState.Changed;

				OnColumnChanged(ComputerDomainsColumn.Do_CompRemFromDom, this.entityData.Do_CompRemFromDom);
				OnPropertyChanged("Do_CompRemFromDom");
			}
		}
		#endregion Data Properties

		#region DomainObject Do_DomStatusCode Properties

		/// <summary>
		/// The status lookup object is held apart from Do_DomStatusCode, so setting one never
		/// updates the other.
		/// </summary>
		[XmlIgnore]
		[Browsable(false), Bindable(true)]
		public virtual ComputerDomainStatusStates Do_DomStatusCodeSource
		{
			get { return this._do_DomStatusCodeSource; }
			set { this._do_DomStatusCodeSource = value; }
		}
		#endregion DomainObject Do_DomStatusCode Properties
		
		#region Source Table Properties
		
		[XmlIgnore]
		[Browsable(false)]
		public override string EntityTableName
		{
			get { return "ComputerDomains"; }
		}
		
		[XmlIgnore]
		[Browsable(false)]
		public override string[] TableColumns
		{
			get
			{
				// These are database column names in column order, matching the
				// ComputerDomainsColumn cases. The first letter is lowercase, unlike the property
				// names.
				return new string[] {
			        "do_DomRowID",
			        "do_DomName",
			        "do_FQDNSDomName",
			        "do_ManagedDom",
			        "do_NewManagedDom",
			        "do_TrueNetworkDom",
			        "do_DomStatusCode",
			        "do_LastAttemptComm",
			        "do_LastComm",
			        "do_ActiveDirectory",
			        "do_Trusted",
			        "do_Trusting",
			        "do_NewCompDiscovered",
			        "do_CompChangedDom",
			        "do_CompRemFromDom"};
			}
		}
		#endregion

		#region One To Many source=>target collection properties

		#region ComputerNamesInDomainCollection

		[Bindable(true)]
		public TList<ComputerNamesInDomain> ComputerNamesInDomainCollection
		{
			// The list lives in entityData, so it is swapped out together with the values on
			// CancelEdit and CancelChanges.
			get { return entityData.ComputerNamesInDomainCollection; }
			set { entityData.ComputerNamesInDomainCollection = value; }
		}
		#endregion

		#region DiscoveryComputersCollection

		[Bindable(true)]
		public TList<DiscoveryComputers> DiscoveryComputersCollection
		{
			get { return entityData.DiscoveryComputersCollection; }
			set { entityData.DiscoveryComputersCollection = value; }
		}
		#endregion

		#endregion One To Many source=>target collection properties
		#endregion
	}
}
