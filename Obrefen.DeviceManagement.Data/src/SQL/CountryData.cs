using System;
using System.ComponentModel;
using System.Data;
using System.Data.Linq.Mapping;
using System.Data.Linq;
using System.Data.Common;

namespace Obrefen.DeviceManagement.Data.SQL
{
	#region LINQ Entities
	#region "Country"
	///<Summary>
	/// Definition of table dbo.Country
	///</Summary>
	[Table(Name="dbo.Country")]
    public class Country : INotifyPropertyChanging
	, INotifyPropertyChanged
	{
		#region "PROPERTIES"
        int _ID;
		/// <summary>
		/// The database assigns this identity; AutoSync.OnInsert copies the generated value back
		/// into _ID after the insert is submitted.
		/// </summary>
		[Column(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true
		, IsDbGenerated=true)]
		public int ID
		{
			get { return this._ID; }
			set
			{
				// Events fire only on a real change, so assigning the same value leaves LINQ to
				// SQL change tracking untouched.
				if ((this._ID != value))
				{
					// Changing must be raised before the field is overwritten so the DataContext
					// can capture the original value for its update.
					SendPropertyChanging();
					this._ID = value;
					SendPropertyChanged("ID");
				}
			}
		}

        string _Name;
		[Column(Storage="_Name", DbType="NVarChar(75)")]
		public string Name
		{
			get { return this._Name; }
			set
			{
				if ((this._Name != value))
				{
					SendPropertyChanging();
					this._Name = value;
					SendPropertyChanged("Name");
				}
			}
		}

        int? _Code;
		[Column(Storage="_Code", DbType="Int")]
		public int? Code
		{
			get { return this._Code; }
			set
			{
				if ((this._Code != value))
				{
					SendPropertyChanging();
					this._Code = value;
					SendPropertyChanged("Code");
				}
			}
		}

		string _LocalizationEnum;
		[Column(Storage="_LocalizationEnum", DbType="NVarChar(50)")]
		public string LocalizationEnum
		{
			get { return this._LocalizationEnum; }
			set
			{
				if ((this._LocalizationEnum != value))
				{
					SendPropertyChanging();
					this._LocalizationEnum = value;
					SendPropertyChanged("LocalizationEnum");
				}
			}
		}
		#endregion

		#region "Events"
		#region INotifyPropertyChanging Members

		public event PropertyChangingEventHandler PropertyChanging;

		#endregion

		#region INotifyPropertyChanged Members

		public event PropertyChangedEventHandler PropertyChanged;

		#endregion
		#endregion

        #region "Methods"
        protected virtual void SendPropertyChanging()
		{
			if (this.PropertyChanging != null)
			{
				// One shared args instance with an empty property name is reused for every change,
				// so no allocation happens per setter call.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(String propertyName)
		{
			if (PropertyChanged != null)
			{
			   this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        #endregion
    }

    #endregion

    #region XDMObjectsDataContext
    ///<Summary>
    /// a datacontext for data using xdmobjects database tables
    ///</Summary>
    public class XDMObjectsDataContext : XDMDataObjectsDataContext
    {
      /// <summary>
      /// The connection string is read from DBManager each time a context is constructed.
      /// </summary>
      public XDMObjectsDataContext():base(DBManager.Instance.ConnectionString)
      {
      }
    }
    #endregion

    #endregion
}
