namespace Obrefen.DeviceManagement.Data.SQL
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using System.ComponentModel;
    using System;

    /// <summary>
    /// Holds the SNMP get, set and trap strings for the printer whose p_printerID equals
    /// ps_PrinterID.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PrinterSnmp")]
    public class PrinterSnmp : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared by every change notification. The empty property name tells listeners only that
        /// the entity is about to change, not which member, and saves one allocation per set.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _ps_ID;
        
        private int _ps_PrinterID;
        
        private string _ps_SnmpGet;
        
        private string _ps_SnmpSet;
        
        private string _ps_SnmpTrap;

        private EntityRef<printer> _printer;

        public PrinterSnmp()
        {
            this._printer = default(EntityRef<printer>);
        }

        /// <summary>
        /// The database fills this on insert and it is read back then. A new instance holds 0 until
        /// SubmitChanges.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ps_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        public int ps_ID
        {
            get
            {
                return this._ps_ID;
            }
            set
            {
                if ((this._ps_ID != value))
                {
                    // Raised before the field changes so a change tracker can copy the original
                    // value first. Reversing the order would record the new value as the original.
                    this.SendPropertyChanging();
                    this._ps_ID = value;
                    this.SendPropertyChanged("ps_ID");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ps_PrinterID", DbType="Int NOT NULL")]
        public int ps_PrinterID
        {
            get
            {
                return this._ps_PrinterID;
            }
            set
            {
                if ((this._ps_PrinterID != value))
                {
                    // Once the printer reference is loaded or assigned, the id must follow it, so
                    // changing the id directly throws. Assign printer instead.
                    if (this._printer.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._ps_PrinterID = value;
                    this.SendPropertyChanged("ps_PrinterID");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ps_SnmpGet", DbType="NVarChar(150)")]
        public string ps_SnmpGet
        {
            get
            {
                return this._ps_SnmpGet;
            }
            set
            {
                if ((this._ps_SnmpGet != value))
                {
                    this.SendPropertyChanging();
                    this._ps_SnmpGet = value;
                    this.SendPropertyChanged("ps_SnmpGet");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ps_SnmpSet", DbType="NVarChar(150)")]
        public string ps_SnmpSet
        {
            get
            {
                return this._ps_SnmpSet;
            }
            set
            {
                if ((this._ps_SnmpSet != value))
                {
                    this.SendPropertyChanging();
                    this._ps_SnmpSet = value;
                    this.SendPropertyChanged("ps_SnmpSet");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ps_SnmpTrap", DbType="NVarChar(150)")]
        public string ps_SnmpTrap
        {
            get
            {
                return this._ps_SnmpTrap;
            }
            set
            {
                if ((this._ps_SnmpTrap != value))
                {
                    this.SendPropertyChanging();
                    this._ps_SnmpTrap = value;
                    this.SendPropertyChanged("ps_SnmpTrap");
                }
            }
        }
        
        /// <summary>
        /// DeleteOnNull means setting printer to null marks this row for deletion on submit,
        /// instead of writing 0 into the NOT NULL key. DeleteRule describes the database rule:
        /// deleting a printer deletes its rows here.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="printer_PrinterSnmp", Storage="_printer", ThisKey="ps_PrinterID", OtherKey="p_printerID", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
        public printer printer
        {
            get
            {
                return this._printer.Entity;
            }
            set
            {
                printer previousValue = this._printer.Entity;
                // This also runs when the reference was never loaded, so assigning null to an
                // untouched reference still marks it assigned and clears the key.
                if (((previousValue != value) 
                            || (this._printer.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Entity is cleared before Remove. If the removal calls back into this
                        // setter with null, the values then already match and the call does
                        // nothing.
                        this._printer.Entity = null;
                        previousValue.PrinterSnmps.Remove(this);
                    }
                    this._printer.Entity = value;
                    if ((value != null))
                    {
                        value.PrinterSnmps.Add(this);
                        // For a printer not yet inserted this is still 0. The key is taken from
                        // the reference when changes are submitted.
                        this._ps_PrinterID = value.p_printerID;
                    }
                    else
                    {
                        this._ps_PrinterID = default(int);
                    }
                    this.SendPropertyChanged("printer");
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
