/*
 * Maps a row of MethodSettingsSweepSettings, which ties a MethodSetting and a SweepSetting by
 * their keys and owns a set of MethodSettingsSecurity rows. Column setters follow the same order
 * as the child class: equality check, Changing hook, PropertyChanging, store, PropertyChanged,
 * Changed hook. The two parent references keep MethodPK and SweepSettingPK in step with the
 * parents' PrimKey values. The child EntitySet calls back into this class on add and remove, so
 * each child's parent reference and MSID follow membership of the set.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Collections.Generic;
using System.Data.Common;

namespace Obrefen.CWW.Data.DataContext 
{
	#region Class MethodSettingsSweepSetting
	[global::System.Data.Linq.Mapping.TableAttribute(Name="MethodSettingsSweepSettings")]
	public partial class MethodSettingsSweepSetting : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One instance is shared by every property, so PropertyChanging handlers cannot tell from
		/// the args which property changed.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
	    #region internal members
	    private int _PrimKey;
	    private int _MethodPK;
	    private int _SweepSettingPK;
        /// <summary>
        /// This set holds the child security rows whose MSID equals this row's PrimKey.
        /// </summary>
        private EntitySet<MethodSettingsSecurity> _MethodSettingsSecurities;
	    #endregion
	
		#region Foreign Keys
	    private EntityRef<MethodSetting> _MethodSetting;
	    private EntityRef<SweepSetting> _SweepSetting;
	    #endregion

		public MethodSettingsSweepSetting()
		{
			// The attach and detach callbacks run whenever an item enters or leaves the set. They
			// keep each child's parent reference pointing at this row or cleared.
			this._MethodSettingsSecurities = new EntitySet<MethodSettingsSecurity>(new Action<MethodSettingsSecurity>(this.attach_MethodSettingsSecurities), new Action<MethodSettingsSecurity>(this.detach_MethodSettingsSecurities));

		    this._MethodSetting = default(EntityRef<MethodSetting>);
			this._SweepSetting = default(EntityRef<SweepSetting>);
			OnCreated();
		}


	    #region Columns mapping
        /// <summary>
        /// The identity value is 0 on a new object until the insert is synced back, so children
        /// attached before the first submit copy 0 into MSID.
        /// </summary>
        [Column(Storage="_PrimKey", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int PrimKey
		{
			get
			{
				return this._PrimKey;
			}
			set
			{
				if ((this._PrimKey != value))
				{
					this.OnPrimKeyChanging(value);
					this.SendPropertyChanging();
					this._PrimKey = value;
					this.SendPropertyChanged("PrimKey");
					this.OnPrimKeyChanged();
				}
			}
		}
		
		[Column(Storage="_MethodPK", DbType="Int NOT NULL")]
		public int MethodPK
		{
			get
			{
				return this._MethodPK;
			}
			set
			{
				if ((this._MethodPK != value))
				{
					// Once the MethodSetting reference is loaded or assigned, a differing MethodPK
					// value throws, so the key can only change through that reference.
					if (this._MethodSetting.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnMethodPKChanging(value);
					this.SendPropertyChanging();
					this._MethodPK = value;
					this.SendPropertyChanged("MethodPK");
					this.OnMethodPKChanged();
				}
			}
		}
		
		[Column(Storage="_SweepSettingPK", DbType="Int NOT NULL")]
		public int SweepSettingPK
		{
			get
			{
				return this._SweepSettingPK;
			}
			set
			{
				if ((this._SweepSettingPK != value))
				{
					// The same rule applies here with SweepSetting: a differing key throws once
					// the reference is loaded or assigned.
					if (this._SweepSetting.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnSweepSettingPKChanging(value);
					this.SendPropertyChanging();
					this._SweepSettingPK = value;
					this.SendPropertyChanged("SweepSettingPK");
					this.OnSweepSettingPKChanged();
				}
			}
		}
    #endregion

        #region Children
		/// <summary>
		/// This is the parent side of the link that MethodSettingsSecurity declares with ThisKey
		/// MSID.
		/// </summary>
		[Association(Name="MethodSettingsSweepSetting_MethodSettingsSecurity", Storage="_MethodSettingsSecurities", ThisKey="PrimKey", OtherKey="MSID")]
		public EntitySet<MethodSettingsSecurity> MethodSettingsSecurities
		{
			get
			{
				return this._MethodSettingsSecurities;
			}
			set
			{
				// Assign replaces the set's contents with the given items, so the detach and
				// attach callbacks run for the items that leave and enter.
				this._MethodSettingsSecurities.Assign(value);
			}
		}
		#endregion


        #region Parents
		/// <summary>
		/// With DeleteOnNull, setting MethodSetting to null marks this row for deletion at submit.
		/// </summary>
		[Association(Name="MethodSetting_MethodSettingsSweepSetting", Storage="_MethodSetting", ThisKey="MethodPK", OtherKey="PrimKey", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public MethodSetting MethodSetting
		{ 
			get
			{
				return this._MethodSetting.Entity;
			}
			set
			{
				MethodSetting previousValue = this._MethodSetting.Entity;
				// The second condition lets a first assignment of null run, which marks the
				// reference as assigned.
				if (((previousValue != value) 
							|| (this._MethodSetting.HasLoadedOrAssignedValue == false)))
				{
					this.OnMethodSettingChanging(value);
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing Entity before Remove means any nested assignment back to null
						// finds nothing to change.
						this._MethodSetting.Entity = null;
						previousValue.MethodSettingsSweepSettings.Remove(this);
					}
					this._MethodSetting.Entity = value;
					if ((value != null))
					{
						value.MethodSettingsSweepSettings.Add(this);
						// MethodPK is written directly, without the foreign-key check in the
						// MethodPK setter, and a parent that is not yet saved gives 0.
						this._MethodPK = value.PrimKey;
					}
					else
					{
						this._MethodPK = default(int);
					}
					this.SendPropertyChanged("MethodSetting");
					this.OnMethodSettingChanged();
				}
			}
		}
		
		/// <summary>
		/// This mirrors MethodSetting, but joins SweepSettingPK to the parent's PrimKey.
		/// </summary>
		[Association(Name="SweepSetting_MethodSettingsSweepSetting", Storage="_SweepSetting", ThisKey="SweepSettingPK", OtherKey="PrimKey", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public SweepSetting SweepSetting
		{ 
			get
			{
				return this._SweepSetting.Entity;
			}
			set
			{
				SweepSetting previousValue = this._SweepSetting.Entity;
				if (((previousValue != value) 
							|| (this._SweepSetting.HasLoadedOrAssignedValue == false)))
				{
					this.OnSweepSettingChanging(value);
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._SweepSetting.Entity = null;
						previousValue.MethodSettingsSweepSettings.Remove(this);
					}
					this._SweepSetting.Entity = value;
					if ((value != null))
					{
						value.MethodSettingsSweepSettings.Add(this);
						// SweepSettingPK is written directly; a null parent leaves it at 0.
						this._SweepSettingPK = value.PrimKey;
					}
					else
					{
						this._SweepSettingPK = default(int);
					}
					this.SendPropertyChanged("SweepSetting");
					this.OnSweepSettingChanged();
				}
			}
		}
		#endregion


		#region INotifyPropertyChanging Members

		[method: global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		#endregion
		
		#region INotifyPropertyChanged Members
		[method: global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public event PropertyChangedEventHandler PropertyChanged;
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion
		
        #region Private methods
		/// <summary>
		/// Raising PropertyChanging on this row first lets the tracker record it. Setting the
		/// child's reference then updates the child's MSID through its own setter.
		/// </summary>
		private void attach_MethodSettingsSecurities(MethodSettingsSecurity entity)
		{
			this.SendPropertyChanging();
			entity.MethodSettingsSweepSetting = this;
		}
		
		/// <summary>
		/// Clearing the child's reference sets its MSID to 0, and its DeleteOnNull mapping marks
		/// that child row for deletion at submit.
		/// </summary>
		private void detach_MethodSettingsSecurities(MethodSettingsSecurity entity)
		{
			this.SendPropertyChanging();
			entity.MethodSettingsSweepSetting = null;
		}
        #endregion

        #region Partial methods

		/// <summary>
		/// Calls to hooks with no implementation are removed at compile time.
		/// </summary>
		partial void OnCreated();
        partial void OnPrimKeyChanging(int value);
        partial void OnPrimKeyChanged();
        partial void OnMethodPKChanging(int value);
        partial void OnMethodPKChanged();
        partial void OnSweepSettingPKChanging(int value);
        partial void OnSweepSettingPKChanged();
        partial void OnMethodSettingChanging(MethodSetting value);
        partial void OnMethodSettingChanged();
        partial void OnSweepSettingChanging(SweepSetting value);
        partial void OnSweepSettingChanged();

        #endregion
	}
	#endregion

}
