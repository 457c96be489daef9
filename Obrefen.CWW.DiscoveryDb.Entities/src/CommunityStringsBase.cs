using System;
using System.Data;
using System.ComponentModel;
using System.Xml.Serialization;
using Obrefen.CWW.DiscoveryDb.Entities.Validation;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	///		This is a base class that is used to represent a entity type for the
	///     CommunityStrings object.
	/// </summary>
	[DataObject]
    [CLSCompliant(true)]
    [Serializable]
	public abstract class CommunityStringsBase :
		EntityBase , IEntityId<CommunityStringsKey>, IEntity, System.ICloneable, System.ComponentModel.IEditableObject, System.ComponentModel.IComponent, System.IDisposable, System.ComponentModel.INotifyPropertyChanged
	{
		#region Variable Declarations
		private CommunityStringsEntityData entityData;
		private CommunityStringsEntityData _originalData;
		private CommunityStringsEntityData backupData;
		private string entityTrackingKey;

		[NonSerialized]
		private TList<CommunityStrings> parentCollection;
		private bool inTxn;
		private CommunityStringsKey _entityId;
		
		#endregion
		#region Event Handlers 
 		/// <summary>
		/// Occurs before a value is changed.
		/// </summary>
		[field: NonSerialized]
		public event CommunityStringsEventHandler ColumnChanging;
		
		/// <summary>
		/// Occurs after a value has been changed.
		/// </summary>	
		[field: NonSerialized]
		public event CommunityStringsEventHandler ColumnChanged;

		#endregion

		#region Constructors

		/// <summary>
		/// Creates a new <see cref="CommunityStringsBase"/> instance.
		/// </summary>
		public CommunityStringsBase()
		{
			entityData = new CommunityStringsEntityData();
			backupData = null;
		}

		/// <summary>
		/// Creates a new <see cref="CommunityStringsBase"/> instance.
		/// </summary>
		/// <param name="communityStringsCommStringType"></param>
		/// <param name="communityStringsCommString"></param>
		public CommunityStringsBase(System.Int32 communityStringsCommStringType, System.String communityStringsCommString)
		{
			entityData = new CommunityStringsEntityData();
			backupData = null;
			
			this.CommStringType = communityStringsCommStringType;
			this.CommString = communityStringsCommString;
		}

		/// <summary>
		/// Creates a new <see cref="CommunityStringsBase"/> instance.
		/// </summary>
		/// <param name="communityStringsCommStringType"></param>
		/// <param name="communityStringsCommString"></param>
		public static CommunityStrings CreateCommunityStrings(System.Int32 communityStringsCommStringType, System.String communityStringsCommString)
		{
			CommunityStrings newCommunityStrings = new CommunityStrings();
			newCommunityStrings.CommStringType = communityStringsCommStringType;
			newCommunityStrings.CommString = communityStringsCommString;
			return newCommunityStrings;
		}

		#endregion		
		
		#region Event Methods
		/// <summary>
		/// Raises the ColumnChanging event.
		/// </summary>
		public void OnColumnChanging(CommunityStringsColumn column)
		{
			OnColumnChanging(column, null);
		}
		
		/// <summary>
		/// Raises the ColumnChanged event.
		/// </summary>
		public void OnColumnChanged(CommunityStringsColumn column)
		{			
			OnColumnChanged(column, null);
		}

        /// <summary>
        /// Raises the ColumnChanging event.
        /// </summary>
        public void OnColumnChanging(CommunityStringsColumn column, object value)
        {
            // Editing a tracked entity not in Added state removes it from tracking unless the
            // manager tracks changed entities.
            if (IsEntityTracked && this.EntityState != EntityState.Added && !EntityManager.TrackChangedEntities)
            {
                EntityManager.StopTracking(EntityTrackingKey);
            }

            if (!SuppressEntityEvents)
            {
                CommunityStringsEventHandler handler = ColumnChanging;
                if (handler != null)
                {
                    handler(this, new CommunityStringsEventArgs(column, value));
                }
            }
        }

        /// <summary>
        /// Raises the ColumnChanged event.
        /// </summary>
        public void OnColumnChanged(CommunityStringsColumn column, object value)
        {
            // Suppressing events also stops the parent collection notice in OnEntityChanged.
            if (!SuppressEntityEvents)
            {
                CommunityStringsEventHandler handler = ColumnChanged;
                if (handler != null)
                {
                    handler(this, new CommunityStringsEventArgs(column, value));
                }

                OnEntityChanged();
            }
        }
		#endregion		
		
		#region PrimKey
		/// <summary>
		///		Primary key
		/// </summary>
		/// <value>This type is int.</value>
		[ReadOnly(false)]
		[Bindable(true), Description("")]
		[DataObjectField(true, true, false)]
		public virtual int PrimKey
		{
			get { return entityData.PrimKey; }
			set
			{
				// Same value means no events and no state change.
				if (entityData.PrimKey == value) return; //no changes
				OnColumnChanging(CommunityStringsColumn.PrimKey, entityData.PrimKey);
				entityData.PrimKey = value;
				// Keeps the cached key in step; reading EntityId creates it if needed.
				EntityId.PrimKey = value;
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(CommunityStringsColumn.PrimKey, entityData.PrimKey);
				OnPropertyChanged("PrimKey");
			}
		}				
		#endregion

		#region CommStringType
		/// <summary>
		///		Type of community string
		/// </summary>
		/// <value>This type is int.</value>
		[Bindable(true), Description("")]
		[DataObjectField(false, false, false)]
		public virtual int CommStringType
		{
			get { return entityData.CommStringType; }
			set
			{
				if (entityData.CommStringType == value) return; //no changes
				OnColumnChanging(CommunityStringsColumn.CommStringType, entityData.CommStringType);
				entityData.CommStringType = value;
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(CommunityStringsColumn.CommStringType, entityData.CommStringType);
				OnPropertyChanged("CommStringType");
			}
		}				
		#endregion

		#region CommString
		/// <summary>
		///		The community string to add to the table.
		/// </summary>
		/// <value>This type is string.</value>
		[Bindable(true), Description("")]
		[DataObjectField(false, false, false, 255)]
		public virtual string CommString
		{
			get { return entityData.CommString; }
			set
			{
				// Null and empty strings are treated as different values.
				if (entityData.CommString == value) return; //no changes
				OnColumnChanging(CommunityStringsColumn.CommString, entityData.CommString);
				entityData.CommString = value;
				if (this.EntityState == EntityState.Unchanged)
				{
					this.EntityState = EntityState.Changed;
				}
				OnColumnChanged(CommunityStringsColumn.CommString, entityData.CommString);
				OnPropertyChanged("CommString");
			}
		}
		#endregion
		
		#region Base Method

		#region Table Name

		/// <summary>
		/// /// Gets the name of the underlying database table.
		/// </summary>
		/// <value>The name of the table.</value>
		[Browsable(false), XmlIgnore]
		public override string EntityTableName { get { return "CommunityStrings"; } }
		#endregion

		#region Table Columns

		
		/// <summary>
		/// GetColumns returns an array of columns names in the Table
		/// </summary>
		/// <returns>array of strings</returns>
		[Browsable(false), XmlIgnore]
		public override string[] TableColumns
		{
			get
			{
				return new string[]{"PrimKey", "CommStringType", "CommString"};
			}	
		}
		#endregion

		#endregion
		
		#region IEditableObject Members

		/// <summary>
		/// Represents the method that handles the CancelAddNew event.
		/// </summary>
		public delegate void CancelAddNewEventHandler(object sender, System.EventArgs e);
			
		/// <summary>
		/// Occurs when the cancel command is sent to an entity
		/// </summary>
		[field: NonSerialized]
		public event CancelAddNewEventHandler CancelAddNew;
				
		/// <summary>
		/// Raises the CancelAddNew event
		/// </summary>
		public void OnCancelAddNew()
		{
			if (!SuppressEntityEvents)
			{
				CancelAddNewEventHandler handler = CancelAddNew;
				if (handler != null)
				{
					handler(this, System.EventArgs.Empty);
				}
			}
		}
									
		/// <summary>
		/// Start an edit on an entity.
		/// </summary>
		void System.ComponentModel.IEditableObject.BeginEdit()
		{
			if (!inTxn)
			{
				// Only the first BeginEdit snapshots; later calls keep it.
				backupData = entityData.Clone() as CommunityStringsEntityData;
				inTxn = true;
			}
		}
				
		/// <summary>
		/// To Cancel the edit.
		/// </summary>
		void System.ComponentModel.IEditableObject.CancelEdit()
		{
			if (inTxn)
			{
				this.entityData = backupData;
				backupData = null;
				inTxn = false;

				// A new bound row cancelled during edit is removed from its collection.
				if (this.bindingIsNew)
				{
					if (this.parentCollection != null)
					{
						this.parentCollection.Remove((CommunityStrings)this);
					}
				}
			}
		}
				
		/// <summary>
		/// To end the edit.
		/// </summary>
		void System.ComponentModel.IEditableObject.EndEdit()
		{
			if (inTxn)
			{
				backupData = null;
				
				if (this.IsDirty)
				{
					if (this.bindingIsNew)
					{
						this.EntityState = EntityState.Added;
						bindingIsNew = false;
					}
					else if (this.EntityState == EntityState.Unchanged)
					{
						this.EntityState = EntityState.Changed;
					}
				}
				
				// Cleared regardless of IsDirty, so a later cancel will not remove the row.
				bindingIsNew = false;			
				inTxn = false;
			}	
		}
		
		#endregion
		#region ParentCollection

		/// <summary>
		/// 	Gets or sets a strongly typed parentCollection for the 
		/// 		<see cref="CommunityStrings" /> object.
		/// </summary>
		[XmlIgnore, Browsable(false)]
		public override object ParentCollection
		{
			get { return parentCollection; }
			set { parentCollection = value as TList<CommunityStrings>; }
		}
		#endregion
		#region EntityChanged
		
		private void OnEntityChanged()
		{
			if (!SuppressEntityEvents)
			{
				// No collection notice while an edit is open; it follows EndEdit.
				if (!inTxn && this.parentCollection != null)
				{
					this.parentCollection.EntityChanged(this as CommunityStrings);
				}
			}
		}

		#endregion

		#region CancelChanges
		/// <summary>
		/// Cancels the changes made to this instance.
		/// </summary>
		public override void CancelChanges()
		{
			((System.ComponentModel.IEditableObject) this).CancelEdit();
			// Resets to the AcceptChanges snapshot, when one exists.
			if (_originalData != null)
			{
				this.entityData = null;
				this.entityData = _originalData.Clone() as CommunityStringsEntityData;
			}
		}
		
		#endregion

		#region AcceptChanges
		/// <summary>
	    /// Accepts the changes made to this instance.
	    /// </summary>
		public override void AcceptChanges()
		{
	        base.AcceptChanges();
	
	        _originalData = null;
		    // A fresh copy keeps the baseline independent of further edits.
		    _originalData = entityData.Clone() as CommunityStringsEntityData;
		}
		#endregion
		
		#region Changed Properties
		/// <summary>
		/// Determines whether a specified column value has been changed.
		/// </summary>
		/// <returns>true if the specified column value has been changed; otherwise false.</returns>
		public bool IsPropertyChanged(CommunityStringsColumn column)
		{
			switch(column)
			{
				case CommunityStringsColumn.PrimKey:
					return entityData.PrimKey != _originalData.PrimKey;
				case CommunityStringsColumn.CommStringType:
					return entityData.CommStringType != _originalData.CommStringType;
				case CommunityStringsColumn.CommString:
					return entityData.CommString != _originalData.CommString;
				default:
					return false;
			}
		}
		
		/// <summary>
		/// Determines whether one or more column values have been changed.
		/// </summary>
		/// <returns>true if one or more column values have been changed; otherwise false.</returns>
		public bool HasDataChanged()
		{
			return false || entityData.PrimKey != _originalData.PrimKey|| entityData.CommStringType != _originalData.CommStringType|| entityData.CommString != _originalData.CommString;
		}

		#endregion

		#region Copy
        /// <summary>
        /// Returns a Typed CommunityStrings Entity
        /// </summary>
		public virtual CommunityStrings Copy()
		{
			CommunityStrings copy = new CommunityStrings();
			copy.PrimKey = this.PrimKey;
			copy.CommStringType = this.CommStringType;
			copy.CommString = this.CommString;
			// The copy has its own baseline and reports no changes.
			copy.AcceptChanges();
			return copy;
		}
        #endregion	
		
			

		#region ICloneable members

		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <returns>A new object that is a copy of this instance.</returns>
		public object Clone()
		{
			return Copy();
		}
		
		/// <summary>
		/// Creates a clone of the object supplied.
		/// </summary>
		/// <param name="x">The object to make a copy of.</param>
		/// <returns>A clone of the object supplied.</returns>
		public static object MakeCopyOf(object x)
		{
			if (x is System.ICloneable)
				return ((System.ICloneable)x).Clone();
			else
				throw new System.NotSupportedException("Object Does Not Implement the ICloneable Interface.");
		}
		#endregion
	
		#region DeepCopy
		/// <summary>
		/// Creates a deep copy of the current instance.
		/// </summary>
		public virtual CommunityStrings DeepCopy()
		{
			return EntityHelper.Clone(this as CommunityStrings);
		}
		#endregion	
		
		#region CompareTo
		/// <summary>
		/// Compares to another instance of this class.
		/// </summary>
		/// <param name="toObject">To object.</param>
		/// <returns>boolean indicating no difference was found</returns>
		public virtual bool CompareSettings(CommunityStringsBase toObject)
		{
			if (toObject == null)
				return false;
			
			return Equals(this, toObject);		
		}
		
		/// <summary>
		/// Compares the two objects to each other
		/// </summary>
		/// <param name="Object1">The base object to compare.</param>
		/// <param name="Object2">The other object to compare.</param>
		/// <returns>boolean indicating no difference was found</returns>
		public static bool Equals(CommunityStringsBase Object1, CommunityStringsBase Object2)
		{
			if (Object1 == null && Object2 == null) 
			{ 
				return true;
			}
			
			// XOR returns false when exactly one side is null.
			if (Object1 == null ^ Object2 == null) 
			{ 
				return false; 
			}
			
			bool eq = true;;
			
			if (Object1.PrimKey != Object2.PrimKey)
			{
				eq = false;
			}
			
			if (Object1.CommStringType != Object2.CommStringType)
			{
				eq = false;
			}
			
			if (Object1.CommString != Object2.CommString)
			{
				eq = false;
			}
	
			return eq;
		}
		#endregion
								
		#region Component Members

        /// <summary>
        /// Gets or sets the System.ComponentModel.ISite associated with the System.ComponentModel.Component.
        /// </summary>
        [XmlIgnore, SoapIgnore, Browsable(false)]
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
        
        private ISite _site;

        /// <summary>
        /// Occurs when the System.ComponentModel.Component is disposed by a call
        /// to the System.ComponentModel.Component.Dispose() method.
        /// </summary>
        [field: NonSerialized]
        public event EventHandler Disposed;
        #endregion

		#region Disposable Members	
		/// <summary>
		/// Releases all resources used by this instance.
		/// </summary>
		public void Dispose()
		{
			this.parentCollection = null;		
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Releases resources used by this entity.
		/// </summary>
		/// <param name="disposing">If true, called from the Dispose method.</param>
		protected virtual void Dispose(bool disposing)
		{
		 	if (disposing)
		 	{ 
				EventHandler handler = Disposed;
				if (handler != null)
				{
					handler(this, System.EventArgs.Empty);
				}
			}
		}
		#endregion	

		#region EntityId
		
		[XmlIgnore]
		/// <summary>
		/// Gets the EntityId for the CommunityStrings instance of the entity.
		/// </summary>
		public CommunityStringsKey EntityId
		{
			get
			{
				if(_entityId == null)
                {
                    _entityId = new Obrefen.CWW.DiscoveryDb.Entities.CommunityStringsKey(this);
                }
				
				return _entityId;
			}
			set{	if( value != null ) value.Entity = this; _entityId = value;}
		}
		#endregion

		#region EntityTrackingKey

        /// <summary>
        /// Gets the <see cref="Obrefen.CWW.DiscoveryDb.Entities.CommunityStringsBase"/> EntityTrackingKey so it can be tracked in the <see cref="Obrefen.CWW.DiscoveryDb.Entities.EntityManager"/>.
        /// </summary>
        [XmlIgnore]
        public override string EntityTrackingKey
        {
            get
            {
                if (entityTrackingKey == null)
                {
                    entityTrackingKey = "CommunityStrings";

                    // Fixed on first read, e.g. PrimKey 3 gives "CommunityStrings3"; later key
                    // changes do not alter it.
                    entityTrackingKey += this.PrimKey.ToString();
                }

                return entityTrackingKey;
            }
            set
            {
                if (value != null)
                {
                    entityTrackingKey = value;
                }
            }
        }

		#endregion



		#region Object Level Methods

		/// <summary>
		///		Returns a string representation of the CommunityStrings object.
		/// </summary>
		/// <returns>A string representation of the CommunityStrings object.</returns>
		public override string ToString()
		{
			return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{4}{3}- PrimKey: {0}{3}- CommStringType: {1}{3}- CommString: {2}{3}", PrimKey, CommStringType, CommString, Environment.NewLine, this.GetType());
		}
		#endregion

		#region AddValidationRules
		
		/// <summary>
		/// Adds validation rules for this Entity
		/// </summary>
		protected override void AddValidationRules()
		{
				// CommString must be non-null and at most 255 characters, the column size.
				this.ValidationRules.AddRule(CommonRules.NotNull, "CommString");
				this.ValidationRules.AddRule
				(
					CommonRules.StringMaxLength,
					new CommonRules.MaxLengthRuleArgs("CommString", 255)
				);
		}
		#endregion	
		#region Nested type: CommunityStringsEntityData

		/// <summary>
		/// Holds the current object data in a serializable class.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Serializable]
		protected internal class CommunityStringsEntityData : System.ICloneable
		{
			#region Variable Declarations
			
			/// <summary>
			/// 	The <see cref="PrimKey"/> property value within the instance.
			/// </summary>
			public int PrimKey;
			/// <summary>
			/// 	The <see cref="CommStringType"/> property value within the instance.
			/// </summary>
			public int CommStringType;
			/// <summary>
			/// 	The <see cref="CommString"/> property value within the instance.
			/// </summary>
			public string CommString = string.Empty;
			#endregion
			#region Clone

			/// <summary>
			/// Creates a new <see cref="CommunityStringsBase.CommunityStringsEntityData"/> instance and assigns all the
			/// properties to the new CommunityStrings instance.
			/// </summary>
			public object Clone()
			{
				CommunityStringsEntityData _tmp = new CommunityStringsEntityData();
				_tmp.PrimKey = this.PrimKey;
				_tmp.CommStringType = this.CommStringType;
				_tmp.CommString = this.CommString;
				
				return _tmp;
			}
			#endregion
		}
		#endregion		
	}
}
