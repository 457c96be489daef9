using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Obrefen.CWW.DiscoveryDb.Entities.Validation;

namespace Obrefen.CWW.DiscoveryDb.Entities
{
	/// <summary>
	/// The state, change notification and validation every entity shares. A new entity starts
	/// Added; AcceptChanges makes it Unchanged; a property write makes it Changed; MarkToDelete
	/// makes it Deleted.
	/// </summary>
	[Serializable]
	public abstract class EntityBaseCore : IEntity, INotifyPropertyChanged, IDataErrorInfo
	{
		private object tag;
		private EntityState currentEntityState = EntityState.Added;
		private bool isEntityTracked;
		[NonSerialized]
		private bool suppressEntityEvents;
		[NonSerialized]
		private ValidationRules validationRules;

		/// <summary>True until the entity is first accepted or ended in an edit; a row added by binding.</summary>
		protected bool bindingIsNew = true;

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		#region Table information

		[XmlIgnore, Browsable(false)]
		public abstract string EntityTableName { get; }

		[XmlIgnore, Browsable(false)]
		public abstract string[] TableColumns { get; }

		[XmlIgnore, Browsable(false)]
		public abstract string EntityTrackingKey { get; set; }

		[XmlIgnore, Browsable(false)]
		public abstract object ParentCollection { get; set; }

		#endregion

		#region State

		[XmlIgnore, Browsable(false)]
		public object Tag
		{
			get { return tag; }
			set { tag = value; }
		}

		[Browsable(false)]
		public virtual EntityState EntityState
		{
			get { return currentEntityState; }
			set { currentEntityState = value; }
		}

		[XmlIgnore, Browsable(false)]
		public virtual bool IsDirty
		{
			get { return currentEntityState != EntityState.Unchanged; }
		}

		[XmlIgnore, Browsable(false)]
		public virtual bool IsNew
		{
			get { return currentEntityState == EntityState.Added; }
			set { currentEntityState = value ? EntityState.Added : EntityState.Unchanged; }
		}

		[XmlIgnore, Browsable(false)]
		public virtual bool IsDeleted
		{
			get { return currentEntityState == EntityState.Deleted; }
		}

		[XmlIgnore, Browsable(false)]
		public bool IsEntityTracked
		{
			get { return isEntityTracked; }
			set { isEntityTracked = value; }
		}

		[XmlIgnore, Browsable(false)]
		public bool SuppressEntityEvents
		{
			get { return suppressEntityEvents; }
			set { suppressEntityEvents = value; }
		}

		/// <summary>Makes the current values the baseline: the entity becomes Unchanged.</summary>
		public virtual void AcceptChanges()
		{
			bindingIsNew = false;
			currentEntityState = EntityState.Unchanged;
			OnPropertyChanged(string.Empty);
		}

		public abstract void CancelChanges();

		/// <summary>Marks the entity for deletion on the next save.</summary>
		public void MarkToDelete()
		{
			if (currentEntityState != EntityState.Deleted)
				currentEntityState = EntityState.Deleted;
		}

		/// <summary>Forgets the state: the entity counts as freshly loaded.</summary>
		public void RemoveEntityState()
		{
			currentEntityState = EntityState.Unchanged;
		}

		#endregion

		#region Change notification

		protected virtual void OnPropertyChanged(string propertyName)
		{
			OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
		}

		protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
		{
			if (validationRules != null && !string.IsNullOrEmpty(e.PropertyName))
				validationRules.ValidateRules(e.PropertyName);

			if (!suppressEntityEvents)
			{
				PropertyChangedEventHandler handler = PropertyChanged;
				if (handler != null)
					handler(this, e);
			}
		}

		#endregion

		#region Validation

		/// <summary>The rules of this entity, added by <see cref="AddValidationRules"/> on first use.</summary>
		[XmlIgnore, Browsable(false)]
		protected ValidationRules ValidationRules
		{
			get
			{
				if (validationRules == null)
				{
					validationRules = new ValidationRules(this);
					AddValidationRules();
				}
				return validationRules;
			}
		}

		/// <summary>Overridden by each entity to add the rules from its columns.</summary>
		protected virtual void AddValidationRules()
		{
		}

		/// <summary>Runs every rule.</summary>
		public void Validate()
		{
			ValidationRules.ValidateRules();
		}

		/// <summary>Runs every rule and tells whether none is broken.</summary>
		[XmlIgnore, Browsable(false)]
		public virtual bool IsValid
		{
			get
			{
				Validate();
				return ValidationRules.IsValid;
			}
		}

		[XmlIgnore, Browsable(false)]
		public BrokenRulesList BrokenRulesList
		{
			get { return ValidationRules.GetBrokenRules(); }
		}

		/// <summary>The broken rules' descriptions, one a line; empty when valid.</summary>
		[XmlIgnore, Browsable(false)]
		public virtual string Error
		{
			get
			{
				if (IsValid)
					return string.Empty;
				return ValidationRules.GetBrokenRules().ToString();
			}
		}

		string IDataErrorInfo.this[string columnName]
		{
			get
			{
				ValidationRules.ValidateRules(columnName);
				return ValidationRules.GetBrokenRules().GetPropertyErrorDescriptions(columnName);
			}
		}

		#endregion
	}
}
