namespace Obrefen.DeviceManagement.Data.SQL
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using System.ComponentModel;
    using System;

    /// <summary>
    /// Links a method, by MethodPK, to a SweepSetting, by SweepSettingPK.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.MethodSettingsSweepSettings")]
    public class MethodSettingsSweepSetting : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _PrimKey;
        
        private int _MethodPK;
        
        private int _SweepSettingPK;
        
        private EntityRef<SweepSetting> _SweepSetting;

        public MethodSettingsSweepSetting()
        {
            this._SweepSetting = default(EntityRef<SweepSetting>);
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrimKey", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
                    this.SendPropertyChanging();
                    this._PrimKey = value;
                    this.SendPropertyChanged("PrimKey");
                }
            }
        }
        
        /// <summary>
        /// No association is mapped for MethodPK here, so unlike SweepSettingPK it can change at
        /// any time without a reference check.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MethodPK", DbType="Int NOT NULL")]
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
                    this.SendPropertyChanging();
                    this._MethodPK = value;
                    this.SendPropertyChanged("MethodPK");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SweepSettingPK", DbType="Int NOT NULL")]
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
                    // Once SweepSetting is loaded or assigned, this key must follow it, so a
                    // direct change throws. Assign the reference instead.
                    if (this._SweepSetting.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._SweepSettingPK = value;
                    this.SendPropertyChanged("SweepSettingPK");
                }
            }
        }
        
        /// <summary>
        /// With DeleteOnNull, clearing this reference, or removing the row from the parent's set,
        /// deletes the row on submit.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="SweepSetting_MethodSettingsSweepSetting", Storage="_SweepSetting", ThisKey="SweepSettingPK", OtherKey="PrimKey", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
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
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Entity is cleared before Remove, so the parent's detach callback that
                        // sets this to null finds no change and returns.
                        this._SweepSetting.Entity = null;
                        previousValue.MethodSettingsSweepSettings.Remove(this);
                    }
                    this._SweepSetting.Entity = value;
                    if ((value != null))
                    {
                        value.MethodSettingsSweepSettings.Add(this);
                        // For a SweepSetting not yet inserted this is still 0. It is filled from
                        // the reference on submit.
                        this._SweepSettingPK = value.PrimKey;
                    }
                    else
                    {
                        this._SweepSettingPK = default(int);
                    }
                    this.SendPropertyChanged("SweepSetting");
                }
            }
        }
        
        public event PropertyChangingEventHandler PropertyChanging;
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
