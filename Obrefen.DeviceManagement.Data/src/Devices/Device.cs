using System;
using System.Data;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace Obrefen.DeviceManagement.Data.Devices
{
	/// <summary>
	/// Object representation of Device table.
	/// </summary>
	[Serializable(), DataContract(Name="_DataDevice"), XmlRoot("Device")]
	public class Device : IDevice
	{

#region Fields
		
		#region Field definition
		/// <summary>
		/// Internal field for property <see cref="Changed"/>.
		/// </summary>
		protected bool _Changed = false;
		/// <summary>
		/// Internal field for property <see cref="DeviceID"/>.
		/// </summary>
		protected System.Guid _DeviceID;
		/// <summary>
		/// Internal field for property <see cref="IsMobilePrint"/>.
		/// </summary>
		protected bool _IsMobilePrint = false;
		/// <summary>
		/// Internal field for property <see cref="DocumentConversionEngineID"/>.
		/// </summary>
		protected System.Guid _DocumentConversionEngineID;
		/// <summary>
		/// Internal field for property <see cref="EmbedFonts"/>.
		/// </summary>
		protected bool _EmbedFonts = false;
		/// <summary>
		/// Internal field for property <see cref="LongEdgeBindingDuplexCapable"/>.
		/// </summary>
		protected bool _LongEdgeBindingDuplexCapable = false;
		/// <summary>
		/// Internal field for property <see cref="ShortEdgeBindingDuplexCapable"/>.
		/// </summary>
		protected bool _ShortEdgeBindingDuplexCapable = false;
		/// <summary>
		/// Internal field for property <see cref="IsNew"/>.
		/// </summary>
		protected bool _IsNew = true;

		/// <summary>
		/// Internal field for property <see cref="p_printerid"/>.
		/// </summary>
		protected int _p_printerid = -1;
		/// <summary>
		/// Internal field for property <see cref="p_accountEnabled"/>.
		/// </summary>
		protected int _p_accountEnabled = -1;
		/// <summary>
		/// Internal field for property <see cref="p_ipAddress"/>.
		/// </summary>
		protected string _p_ipAddress = "";
		/// <summary>
		/// Internal field for property <see cref="p_macAddress"/>.
		/// </summary>
		protected string _p_macAddress = "";
		/// <summary>
		/// Internal field for property <see cref="p_sysObjectID"/>.
		/// </summary>
		protected string _p_sysObjectID = "";
		/// <summary>
		/// Internal field for property <see cref="IPv4Address"/>.
		/// </summary>
		protected string _IPv4Address = "";

		/// <summary>
		/// Internal field for property <see cref="IPv6Address"/>.
		/// </summary>
		protected string _IPv6Address = "";
		/// <summary>
		/// Internal field for property <see cref="p_model"/>.
		/// </summary>
		protected string _p_model = "";
		/// <summary>
		/// Internal field for property <see cref="p_printerName"/>.
		/// </summary>
		protected string _p_printerName = "";
		/// <summary>
		/// Internal field for property <see cref="p_statusID"/>.
		/// </summary>
		protected long _p_statusID = -1;

		/// <summary>
		/// Internal field for property <see cref="Alias"/>.
		/// </summary>
		protected string _Alias = "";

		/// <summary>
		/// Internal field for property <see cref="DocuworksCapableBit"/>.
		/// </summary>
		protected int _DocuworksCapableBit = -1;

		/// <summary>
		/// Internal field for property <see cref="ConsoleLanguage"/>.
		/// </summary>
		protected string _ConsoleLanguage = "";
		/// <summary>
		/// Internal field for property <see cref="p_colorCapable"/>.
		/// </summary>
		protected int _p_colorCapable = -1;
		/// <summary>
		/// Internal field for property <see cref="p_duplexCapable"/>.
		/// </summary>
		protected int _p_duplexCapable = -1;
		/// <summary>
		/// Internal field for property <see cref="p_finishingCap"/>.
		/// </summary>
		protected int _p_finishingCap = -1;

		/// <summary>
		/// Internal field for property <see cref="GPDModelName"/>.
		/// </summary>
		protected string _GPDModelName = "";
		/// <summary>
		/// Internal field for property <see cref="ManufacturerName"/>.
		/// </summary>
		protected string _ManufacturerName = "";
		/// <summary>
		/// Internal field for property <see cref="p_location"/>.
		/// </summary>
		protected string _p_location = "";
		/// <summary>
		/// Internal field for property <see cref="p_serialNumber"/>.
		/// </summary>
		protected string _p_serialNumber = "";
		/// <summary>
		/// Internal field for property <see cref="PrinterStatus"/>.
		/// </summary>
		protected string _PrinterStatus = "";
		#endregion
		
		#endregion

#region Constructors
		/// <summary>
		/// Default our object.
		/// </summary>
		public Device()
		{
		}

		/// <summary>
		/// Gets a Device from the Device table.
		/// </summary>
		public Device(string p_ipaddress)
		{
			// The address is stored before LoadFromDB, which uses it as the lookup key. The loaded
			// row then overwrites it with the database's value.
			_p_ipAddress = p_ipaddress;
			LoadFromDB();
		}

#endregion

#region Public Properties

		/// <summary>
		/// Gets/Sets our row's new state.
		/// </summary>
		[DataMember]
		public virtual bool IsNew {
			// This is true for objects built with the default constructor. The lookups set it to
			// false only when a database row was read.
			get {return _IsNew;}
			set { _IsNew = value;}
		}


		/// <summary>
		/// Gets/Sets our value for <see cref="p_printerid"/>
		/// </summary>
		[DataMember, XmlAttribute]
		public virtual System.Int32 p_printerid{
			get{ return _p_printerid;}
			set
			{
				// Once _Changed is true it stays true. Setting a value back to the original does
				// not clear it, and nothing in this class resets it.
				_Changed = (_Changed) ? _Changed : !value.Equals(_p_printerid);
				_p_printerid = value;
			}
		}


		/// <summary>
		/// Gets/Sets our value for <see cref="p_accountEnabled"/>
		/// </summary>
		[DataMember, XmlAttribute]
		public virtual System.Int32 p_accountEnabled{
			get{ return _p_accountEnabled;}
			set
			{
				_Changed = (_Changed) ? _Changed : !value.Equals(_p_accountEnabled);
				_p_accountEnabled = value;
			}
		}


		/// <summary>
		/// Gets/Sets our value for <see cref="p_ipAddress"/>
		/// </summary>
		[DataMember, XmlAttribute]
		public virtual System.String p_ipAddress{
			get{ return _p_ipAddress;}
			set
			{
			// When either the old or the new value is null, the change check is skipped. So
			// assigning null, or replacing a null, never marks the object changed, although the
			// value is still stored.
			if (_p_ipAddress != null && value != null )
			{
				_Changed = (_Changed) ? _Changed : !value.Equals(_p_ipAddress);
			}
				_p_ipAddress = value;
			}
		}


		/// <summary>
		/// Gets/Sets our value for <see cref="p_macAddress"/>
		/// </summary>
		[DataMember, XmlAttribute]
		public virtual System.String p_macAddress{
			get{ return _p_macAddress;}
			set
			{
			if (_p_macAddress != null && value != null )
			{
				_Changed = (_Changed) ? _Changed : !value.Equals(_p_macAddress);
			}
				_p_macAddress = value;
			}
		}


		/// <summary>
		/// Gets/Sets our value for <see cref="p_sysObjectID"/>
		/// </summary>
		[DataMember, XmlAttribute]
		public virtual System.String p_sysObjectID{
			get{ return _p_sysObjectID;}
			set
			{
			if (_p_sysObjectID != null && value != null )
			{
				_Changed = (_Changed) ? _Changed : !value.Equals(_p_sysObjectID);
			}
				_p_sysObjectID = value;
			}
		}


		/// <summary>
		/// Gets/Sets our value for <see cref="DeviceID"/>
		/// </summary>
		[DataMember, XmlAttribute]
		public virtual System.Guid DeviceID{
			// The value is the empty Guid until a row with a non-null p_uniqueID is loaded.
			get{ return _DeviceID;}
			set
			{
				_Changed = (_Changed) ? _Changed : !value.Equals(_DeviceID);
				_DeviceID = value;
			}
		}


		/// <summary>
		/// Gets/Sets our value for <see cref="IPv4Address"/>
		/// </summary>
		[DataMember, XmlAttribute]
		public virtual System.String IPv4Address{
			get{ return _IPv4Address;}
			set
			{
			if (_IPv4Address != null && value != null )
			{
				_Changed = (_Changed) ? _Changed : !value.Equals(_IPv4Address);
			}
				_IPv4Address = value;
			}
		}


		/// <summary>
		/// Gets/Sets our value for <see cref="IPv6Address"/>
		/// </summary>
		[DataMember, XmlAttribute]
		public virtual System.String IPv6Address{
			get{ return _IPv6Address;}
			set
			{
			if (_IPv6Address != null && value != null )
			{
				_Changed = (_Changed) ? _Changed : !value.Equals(_IPv6Address);
			}
				_IPv6Address = value;
			}
		}


		/// <summary>
		/// Gets/Sets our value for <see cref="p_model"/>
		/// </summary>
		[DataMember, XmlAttribute]
		public virtual System.String p_model{
			get{ return _p_model;}
			set
			{
			if (_p_model != null && value != null )
			{
				_Changed = (_Changed) ? _Changed : !value.Equals(_p_model);
			}
				_p_model = value;
			}
		}


		/// <summary>
		/// Gets/Sets our value for <see cref="p_printerName"/>
		/// </summary>
		[DataMember, XmlAttribute]
		public virtual System.String p_printerName{
			get{ return _p_printerName;}
			set
			{
			if (_p_printerName != null && value != null )
			{
				_Changed = (_Changed) ? _Changed : !value.Equals(_p_printerName);
			}
				_p_printerName = value;
			}
		}


		/// <summary>
		/// Gets/Sets our value for <see cref="p_statusID"/>
		/// </summary>
		[DataMember, XmlAttribute]
		public virtual System.Int64 p_statusID{
			get{ return _p_statusID;}
			set
			{
				_Changed = (_Changed) ? _Changed : !value.Equals(_p_statusID);
				_p_statusID = value;
			}
		}


		/// <summary>
		/// Gets/Sets our value for <see cref="IsMobilePrint"/>
		/// </summary>
		[DataMember, XmlAttribute]
		public virtual System.Boolean IsMobilePrint{
			// This is false when the printer has no MobilePrintDevice row, because that join is a
			// LEFT JOIN.
			get{ return _IsMobilePrint;}
			set
			{
				_Changed = (_Changed) ? _Changed : !value.Equals(_IsMobilePrint);
				_IsMobilePrint = value;
			}
		}


		/// <summary>
		/// Gets/Sets our value for <see cref="Alias"/>
		/// </summary>
		[DataMember, XmlAttribute]
		public virtual System.String Alias{
			get{ return _Alias;}
			set
			{
			if (_Alias != null && value != null )
			{
				_Changed = (_Changed) ? _Changed : !value.Equals(_Alias);
			}
				_Alias = value;
			}
		}


		/// <summary>
		/// Gets/Sets our value for <see cref="DocumentConversionEngineID"/>
		/// </summary>
		[DataMember, XmlAttribute]
		public virtual System.Guid DocumentConversionEngineID{
			// The value is the empty Guid when the printer has no MobilePrintDevice row or the
			// column is NULL.
			get{ return _DocumentConversionEngineID;}
			set
			{
				_Changed = (_Changed) ? _Changed : !value.Equals(_DocumentConversionEngineID);
				_DocumentConversionEngineID = value;
			}
		}


		/// <summary>
		/// Gets/Sets our value for <see cref="EmbedFonts"/>
		/// </summary>
		[DataMember, XmlAttribute]
		public virtual System.Boolean EmbedFonts{
			get{ return _EmbedFonts;}
			set
			{
				_Changed = (_Changed) ? _Changed : !value.Equals(_EmbedFonts);
				_EmbedFonts = value;
			}
		}


		/// <summary>
		/// Gets/Sets our value for <see cref="DocuworksCapableBit"/>
		/// </summary>
		[DataMember, XmlAttribute]
		public virtual System.Int32 DocuworksCapableBit{
			get{ return _DocuworksCapableBit;}
			set
			{
				_Changed = (_Changed) ? _Changed : !value.Equals(_DocuworksCapableBit);
				_DocuworksCapableBit = value;
			}
		}


		/// <summary>
		/// Gets/Sets our value for <see cref="ConsoleLanguage"/>
		/// </summary>
		[DataMember, XmlAttribute]
		public virtual System.String ConsoleLanguage{
			get{ return _ConsoleLanguage;}
			set
			{
			if (_ConsoleLanguage != null && value != null )
			{
				_Changed = (_Changed) ? _Changed : !value.Equals(_ConsoleLanguage);
			}
				_ConsoleLanguage = value;
			}
		}


		/// <summary>
		/// Gets/Sets our value for <see cref="p_colorCapable"/>
		/// </summary>
		[DataMember, XmlAttribute]
		public virtual System.Int32 p_colorCapable{
			get{ return _p_colorCapable;}
			set
			{
				_Changed = (_Changed) ? _Changed : !value.Equals(_p_colorCapable);
				_p_colorCapable = value;
			}
		}


		/// <summary>
		/// Gets/Sets our value for <see cref="p_duplexCapable"/>
		/// </summary>
		[DataMember, XmlAttribute]
		public virtual System.Int32 p_duplexCapable{
			get{ return _p_duplexCapable;}
			set
			{
				_Changed = (_Changed) ? _Changed : !value.Equals(_p_duplexCapable);
				_p_duplexCapable = value;
			}
		}


		/// <summary>
		/// Gets/Sets our value for <see cref="p_finishingCap"/>
		/// </summary>
		[DataMember, XmlAttribute]
		public virtual System.Int32 p_finishingCap{
			get{ return _p_finishingCap;}
			set
			{
				_Changed = (_Changed) ? _Changed : !value.Equals(_p_finishingCap);
				_p_finishingCap = value;
			}
		}



		/// <summary>
		/// Gets/Sets our value for <see cref="LongEdgeBindingDuplexCapable"/>
		/// </summary>
		[DataMember, XmlAttribute]
		public virtual System.Boolean LongEdgeBindingDuplexCapable{
			// This is false when the printer has no PrinterMediaPath row, because that join is a
			// LEFT JOIN.
			get{ return _LongEdgeBindingDuplexCapable;}
			set
			{
				_Changed = (_Changed) ? _Changed : !value.Equals(_LongEdgeBindingDuplexCapable);
				_LongEdgeBindingDuplexCapable = value;
			}
		}


		/// <summary>
		/// Gets/Sets our value for <see cref="ShortEdgeBindingDuplexCapable"/>
		/// </summary>
		[DataMember, XmlAttribute]
		public virtual System.Boolean ShortEdgeBindingDuplexCapable{
			get{ return _ShortEdgeBindingDuplexCapable;}
			set
			{
				_Changed = (_Changed) ? _Changed : !value.Equals(_ShortEdgeBindingDuplexCapable);
				_ShortEdgeBindingDuplexCapable = value;
			}
		}


		/// <summary>
		/// Gets/Sets our value for <see cref="GPDModelName"/>
		/// </summary>
		[DataMember, XmlAttribute]
		public virtual System.String GPDModelName{
			// This holds the GPD model whose SysObjectID is the longest match for p_sysObjectID,
			// or an empty string when none matches.
			get{ return _GPDModelName;}
			set
			{
			if (_GPDModelName != null && value != null )
			{
				_Changed = (_Changed) ? _Changed : !value.Equals(_GPDModelName);
			}
				_GPDModelName = value;
			}
		}


		/// <summary>
		/// Gets/Sets our value for <see cref="ManufacturerName"/>
		/// </summary>
		[DataMember, XmlAttribute]
		public virtual System.String ManufacturerName{
			get{ return _ManufacturerName;}
			set
			{
			if (_ManufacturerName != null && value != null )
			{
				_Changed = (_Changed) ? _Changed : !value.Equals(_ManufacturerName);
			}
				_ManufacturerName = value;
			}
		}


		/// <summary>
		/// Gets/Sets our value for <see cref="p_location"/>
		/// </summary>
		[DataMember, XmlAttribute]
		public virtual System.String p_location{
			get{ return _p_location;}
			set
			{
			if (_p_location != null && value != null )
			{
				_Changed = (_Changed) ? _Changed : !value.Equals(_p_location);
			}
				_p_location = value;
			}
		}


		/// <summary>
		/// Gets/Sets our value for <see cref="p_serialNumber"/>
		/// </summary>
		[DataMember, XmlAttribute]
		public virtual System.String p_serialNumber{
			get{ return _p_serialNumber;}
			set
			{
			if (_p_serialNumber != null && value != null )
			{
				_Changed = (_Changed) ? _Changed : !value.Equals(_p_serialNumber);
			}
				_p_serialNumber = value;
			}
		}


		/// <summary>
		/// Gets/Sets our value for <see cref="PrinterStatus"/>
		/// </summary>
		[DataMember, XmlAttribute]
		public virtual System.String PrinterStatus{
			get{ return _PrinterStatus;}
			set
			{
			if (_PrinterStatus != null && value != null )
			{
				_Changed = (_Changed) ? _Changed : !value.Equals(_PrinterStatus);
			}
				_PrinterStatus = value;
			}
		}
		#endregion

#region Public Methods

		/// <summary>
		/// Load our Object with information from the database.
		/// </summary>
		protected virtual void LoadFromDB()
		{
			// Loading goes through GetByIdentity, so when no printer matches, every field except
			// the IP address is reset to the defaults of a new Device and IsNew stays true.
			// Callers should check IsNew rather than expect an exception.
			Device d = GetByIdentity(_p_ipAddress);
			// Fields are copied straight to the backing fields, not through the setters, so
			// loading never sets _Changed. _Changed is not copied either, so a freshly loaded
			// object reports no edits.
			_IsNew = d.IsNew;
			_p_printerid = d.p_printerid;
			_p_accountEnabled = d.p_accountEnabled;
			_p_ipAddress = d.p_ipAddress;
			_p_macAddress = d.p_macAddress;
			_p_sysObjectID = d.p_sysObjectID;
			_DeviceID = d.DeviceID;
			_IPv4Address = d.IPv4Address;
			_IPv6Address = d.IPv6Address;
			_p_model = d.p_model;
			_p_printerName = d.p_printerName;
			_p_statusID = d.p_statusID;
			_IsMobilePrint = d.IsMobilePrint;
			_Alias = d.Alias;
			_DocumentConversionEngineID = d.DocumentConversionEngineID;
			_EmbedFonts = d.EmbedFonts;
			_DocuworksCapableBit = d.DocuworksCapableBit;
			_ConsoleLanguage = d.ConsoleLanguage;
			_p_colorCapable = d.p_colorCapable;
			_p_duplexCapable = d.p_duplexCapable;
			_p_finishingCap = d.p_finishingCap;
			_LongEdgeBindingDuplexCapable = d.LongEdgeBindingDuplexCapable;
			_ShortEdgeBindingDuplexCapable = d.ShortEdgeBindingDuplexCapable;
			_GPDModelName = d.GPDModelName;
			_ManufacturerName = d.ManufacturerName;
			_p_location = d.p_location;
			_p_serialNumber = d.p_serialNumber;
			_PrinterStatus = d.PrinterStatus;
		}

		/// <summary>
		/// Sets the public properties based on the contents of the passed in
		/// <see cref="IDataReader"/>.
		/// </summary>
		/// <param name="dr">Contains the values to set our public properties to.</param>
		/// <returns>A Device representation of the passed in parameters.</returns>
		protected internal static Device SetFromDataReader(IDataReader dr)
		{
			// Columns that are DBNull keep the defaults of a new Device: -1 for the numeric
			// fields, an empty string for text, false for flags and an empty Guid. So -1 means
			// either not loaded or NULL in the database.
			Device d = new Device();

		    // Each unboxing cast requires the column's exact CLR type. If a column type changes,
		    // for example from int to bigint, an InvalidCastException is thrown here.
		    if ( dr["p_printerid"] != DBNull.Value)
			    d._p_printerid = (int) dr["p_printerid"];
		    if ( dr["p_accountEnabled"] != DBNull.Value)
			    d._p_accountEnabled = (int) dr["p_accountEnabled"];
		    if ( dr["p_ipAddress"] != DBNull.Value)
			    d._p_ipAddress = dr["p_ipAddress"].ToString();
		    if ( dr["p_macAddress"] != DBNull.Value)
			    d._p_macAddress = dr["p_macAddress"].ToString();
		    if ( dr["p_sysObjectID"] != DBNull.Value)
			    d._p_sysObjectID = dr["p_sysObjectID"].ToString();
		    if ( dr["DeviceID"] != DBNull.Value)
			    d._DeviceID = (Guid) dr["DeviceID"];
		    if ( dr["IPv4Address"] != DBNull.Value)
			    d._IPv4Address = dr["IPv4Address"].ToString();
		    if ( dr["IPv6Address"] != DBNull.Value)
			    d._IPv6Address = dr["IPv6Address"].ToString();
		    if ( dr["p_model"] != DBNull.Value)
			    d._p_model = dr["p_model"].ToString();
		    if ( dr["p_printerName"] != DBNull.Value)
			    d._p_printerName = dr["p_printerName"].ToString();
		    // p_statusID is unboxed as long, so its column must come back as a 64-bit integer.
		    if ( dr["p_statusID"] != DBNull.Value)
			    d._p_statusID = (long) dr["p_statusID"];
		    if ( dr["IsMobilePrint"] != DBNull.Value)
			    d._IsMobilePrint = (bool) dr["IsMobilePrint"];
		    if ( dr["Alias"] != DBNull.Value)
			    d._Alias = dr["Alias"].ToString();
		    if ( dr["DocumentConversionEngineID"] != DBNull.Value)
			    d._DocumentConversionEngineID = (Guid) dr["DocumentConversionEngineID"];
		    if ( dr["EmbedFonts"] != DBNull.Value)
			    d._EmbedFonts = (bool) dr["EmbedFonts"];
		    // The query's CASE expression yields only 1 or 0 here, so -1 cannot come from the
		    // shown queries.
		    if ( dr["DocuworksCapableBit"] != DBNull.Value)
			    d._DocuworksCapableBit = (int) dr["DocuworksCapableBit"];
		    if ( dr["ConsoleLanguage"] != DBNull.Value)
			    d._ConsoleLanguage = dr["ConsoleLanguage"].ToString();
		    if ( dr["p_colorCapable"] != DBNull.Value)
			    d._p_colorCapable = (int) dr["p_colorCapable"];
		    if ( dr["p_duplexCapable"] != DBNull.Value)
			    d._p_duplexCapable = (int) dr["p_duplexCapable"];
		    if ( dr["p_finishingCap"] != DBNull.Value)
			    d._p_finishingCap = (int) dr["p_finishingCap"];
		    if ( dr["LongEdgeBindingDuplexCapable"] != DBNull.Value)
			    d._LongEdgeBindingDuplexCapable = (bool) dr["LongEdgeBindingDuplexCapable"];
		    if ( dr["ShortEdgeBindingDuplexCapable"] != DBNull.Value)
			    d._ShortEdgeBindingDuplexCapable = (bool) dr["ShortEdgeBindingDuplexCapable"];
		    if ( dr["GPDModelName"] != DBNull.Value)
			    d._GPDModelName = dr["GPDModelName"].ToString();
		    if ( dr["ManufacturerName"] != DBNull.Value)
			    d._ManufacturerName = dr["ManufacturerName"].ToString();
		    if ( dr["p_location"] != DBNull.Value)
			    d._p_location = dr["p_location"].ToString();
		    if ( dr["p_serialNumber"] != DBNull.Value)
			    d._p_serialNumber = dr["p_serialNumber"].ToString();
		    if ( dr["PrinterStatus"] != DBNull.Value)
			    d._PrinterStatus = dr["PrinterStatus"].ToString();

			return d;
		}

#endregion
		
#region Generated DALC level methods

		/// <summary>
		/// Gets a Device from the Device table.
		/// </summary>
		public static Device GetByIdentity(string p_ipaddress)
		{
		    System.Data.Common.DbProviderFactory p_dbProviderFactory = DBManager.Instance.ProviderFactory;
		    string p_connectionString = DBManager.Instance.ConnectionString;
			Device result =  new Device();
			// This goes through the property setter, so the placeholder counts as changed when the
			// address is not empty. That flag only survives when no row is found, because a found
			// row replaces this object.
			result.p_ipAddress = p_ipaddress;
			using (IDbConnection conn = p_dbProviderFactory.CreateConnection())
			using (IDbCommand cmd = conn.CreateCommand())
			{
				conn.ConnectionString = p_connectionString;

				// A GPD model matches when its SysObjectID followed by a dot appears anywhere in
				// the printer's sysObjectID. For example, an id of a.b matches a.b.c but not a.bc.
				// Several GPD models can match one printer, which is why the rows are ordered by
				// the length of the GPD id. The INNER JOIN on Printer2 means a printer with no
				// Printer2 row is not found at all. The Docuworks column is 1 when any interpreter
				// description contains "docuworks" in any letter case, and 0 otherwise.
				cmd.CommandText = @"SELECT 
					p.p_printerid,
          p.p_accountEnabled,
					p.p_ipAddress,
          p.p_macAddress,
          p.p_sysObjectID,
          p.p_uniqueID as DeviceID,
					P2.p2_IPv4 As IPv4Address,
					P2.p2_IPv6 As IPv6Address,
					p.p_model,
					p.p_printerName,
					p.p_statusID,
					DM.IsMobilePrint,
					DM.Alias,
					DM.DocumentConversionEngineID,
					DM.EmbedFonts,
          CASE WHEN 
						(SELECT COUNT(InterpreterID) FROM PrinterInterpreter 
						WHERE PrinterInterpreter.PrinterID = p_printerID
            AND LOWER(PrinterInterpreter.Description) LIKE '%docuworks%') > 0
						THEN 1 ELSE 0 END  
						AS DocuworksCapableBit,
					p.p_prtConsoleLang AS ConsoleLanguage,
					p.p_colorCapable,
					p.p_duplexCapable,
					p.p_finishingCap,
					PM.LongEdgeBindingDuplexSupported AS LongEdgeBindingDuplexCapable,
					PM.ShortEdgeBindingDuplexSupported AS ShortEdgeBindingDuplexCapable,
					GPD.GPDModelName,
          m.m_manufacturerName As ManufacturerName,
					p_location,
          p_serialNumber,
					l_enumName as PrinterStatus
					FROM [printer] p  
					LEFT JOIN MobilePrintDevice DM ON p.p_printerID = DM.PrinterID
					LEFT JOIN PrinterMediaPath PM ON PM.PrinterID = p.p_printerID
					LEFT JOIN manufacturer m ON m.m_manufacturerID = p.p_manufacturerID
					LEFT JOIN GPDModel GPD ON CHARINDEX(GPD.SysObjectID+ '.',p.p_sysobjectid) >0
					INNER JOIN Printer2 P2 ON p.p_printerid = P2.p2_printerID 
					LEFT JOIN [Language] L ON p.p_statusStringID = L.l_stringID where [p_ipAddress] = @p_ipAddress ORDER BY LEN(GPD.SysobjectID) ASC";
	            cmd.CommandType = CommandType.Text;

				IDbDataParameter param = cmd.CreateParameter();
				// The name must match the @p_ipAddress placeholder in the command text.
				param.ParameterName = "@p_ipAddress";
				param.Value = p_ipaddress;
				cmd.Parameters.Add(param);

				// The connection string has to be assigned before Open. The using blocks dispose
				// the command and connection even if the reader throws, so Close is not the only
				// cleanup.
				cmd.Connection.Open();
				using (IDataReader dr = cmd.ExecuteReader())
				{
					while (dr.Read())
					{
						// Each row replaces the previous one, so the last row read wins. The query
						// sorts by the length of the matched GPD SysObjectID in ascending order,
						// so the last row is the one with the longest, most specific GPD match.
						// The LEFT JOINs can also return several rows for one printer, and again
						// only the last is kept.
						result = Device.SetFromDataReader(dr);
					    // SetFromDataReader builds a Device whose IsNew is true, so it is cleared
					    // here to mark that the row came from the database. If no row is read,
					    // result keeps IsNew true and holds only the requested IP address.
					    result._IsNew = false;
					}
				}
				cmd.Connection.Close();
			}
			return result;
		}

		/// <summary>
		/// Gets a Device from the Device table.
		/// </summary>
		public static Device GetByp_ipAddress(string p_ipaddress)
		{
		    System.Data.Common.DbProviderFactory p_dbProviderFactory = DBManager.Instance.ProviderFactory;
		    string p_connectionString = DBManager.Instance.ConnectionString;
			Device result =  new Device();
			result.p_ipAddress = p_ipaddress;
			using (IDbConnection conn = p_dbProviderFactory.CreateConnection())
			using (IDbCommand cmd = conn.CreateCommand())
			{
				conn.ConnectionString = p_connectionString;

				// This has the same query as GetByIdentity. Keep the two in step when columns
				// change, because SetFromDataReader reads every column by name.
				cmd.CommandText = @"SELECT 
					p.p_printerid,
          p.p_accountEnabled,
					p.p_ipAddress,
          p.p_macAddress,
          p.p_sysObjectID,
          p.p_uniqueID as DeviceID,
					P2.p2_IPv4 As IPv4Address,
					P2.p2_IPv6 As IPv6Address,
					p.p_model,
					p.p_printerName,
					p.p_statusID,
					DM.IsMobilePrint,
					DM.Alias,
					DM.DocumentConversionEngineID,
					DM.EmbedFonts,
          CASE WHEN 
						(SELECT COUNT(InterpreterID) FROM PrinterInterpreter 
						WHERE PrinterInterpreter.PrinterID = p_printerID
            AND LOWER(PrinterInterpreter.Description) LIKE '%docuworks%') > 0
						THEN 1 ELSE 0 END  
						AS DocuworksCapableBit,
					p.p_prtConsoleLang AS ConsoleLanguage,
					p.p_colorCapable,
					p.p_duplexCapable,
					p.p_finishingCap,
					PM.LongEdgeBindingDuplexSupported AS LongEdgeBindingDuplexCapable,
					PM.ShortEdgeBindingDuplexSupported AS ShortEdgeBindingDuplexCapable,
					GPD.GPDModelName,
          m.m_manufacturerName As ManufacturerName,
					p_location,
          p_serialNumber,
					l_enumName as PrinterStatus
					FROM [printer] p  
					LEFT JOIN MobilePrintDevice DM ON p.p_printerID = DM.PrinterID
					LEFT JOIN PrinterMediaPath PM ON PM.PrinterID = p.p_printerID
					LEFT JOIN manufacturer m ON m.m_manufacturerID = p.p_manufacturerID
					LEFT JOIN GPDModel GPD ON CHARINDEX(GPD.SysObjectID+ '.',p.p_sysobjectid) >0
					INNER JOIN Printer2 P2 ON p.p_printerid = P2.p2_printerID 
					LEFT JOIN [Language] L ON p.p_statusStringID = L.l_stringID where [p_ipAddress] = @p_ipAddress ORDER BY LEN(GPD.SysobjectID) ASC";
	            cmd.CommandType = CommandType.Text;

				IDbDataParameter param = cmd.CreateParameter();
				param.ParameterName = "@p_ipAddress";
				param.Value = p_ipaddress;
				cmd.Parameters.Add(param);

				cmd.Connection.Open();
				using (IDataReader dr = cmd.ExecuteReader())
				{
					while (dr.Read())
					{
						// The last row read wins, and the ascending sort on GPD SysObjectID length
						// makes that the most specific GPD match.
						result = Device.SetFromDataReader(dr);
					    result._IsNew = false;
					}
				}
				cmd.Connection.Close();
			}
			return result;
		}

		/// <summary>
		/// Gets a Device from the Device table.
		/// </summary>
		public static Device GetByp_macAddress(string p_macaddress)
		{
		    System.Data.Common.DbProviderFactory p_dbProviderFactory = DBManager.Instance.ProviderFactory;
		    string p_connectionString = DBManager.Instance.ConnectionString;
			Device result =  new Device();
			// When no printer has this MAC address, the returned Device has IsNew true and only
			// p_macAddress set.
			result.p_macAddress = p_macaddress;
			using (IDbConnection conn = p_dbProviderFactory.CreateConnection())
			using (IDbCommand cmd = conn.CreateCommand())
			{
				conn.ConnectionString = p_connectionString;

				// This is the same query filtered on p_macAddress, so the same row order and
				// last-row-wins rule apply.
				cmd.CommandText = @"SELECT 
					p.p_printerid,
          p.p_accountEnabled,
					p.p_ipAddress,
          p.p_macAddress,
          p.p_sysObjectID,
          p.p_uniqueID as DeviceID,
					P2.p2_IPv4 As IPv4Address,
					P2.p2_IPv6 As IPv6Address,
					p.p_model,
					p.p_printerName,
					p.p_statusID,
					DM.IsMobilePrint,
					DM.Alias,
					DM.DocumentConversionEngineID,
					DM.EmbedFonts,
          CASE WHEN 
						(SELECT COUNT(InterpreterID) FROM PrinterInterpreter 
						WHERE PrinterInterpreter.PrinterID = p_printerID
            AND LOWER(PrinterInterpreter.Description) LIKE '%docuworks%') > 0
						THEN 1 ELSE 0 END  
						AS DocuworksCapableBit,
					p.p_prtConsoleLang AS ConsoleLanguage,
					p.p_colorCapable,
					p.p_duplexCapable,
					p.p_finishingCap,
					PM.LongEdgeBindingDuplexSupported AS LongEdgeBindingDuplexCapable,
					PM.ShortEdgeBindingDuplexSupported AS ShortEdgeBindingDuplexCapable,
					GPD.GPDModelName,
          m.m_manufacturerName As ManufacturerName,
					p_location,
          p_serialNumber,
					l_enumName as PrinterStatus
					FROM [printer] p  
					LEFT JOIN MobilePrintDevice DM ON p.p_printerID = DM.PrinterID
					LEFT JOIN PrinterMediaPath PM ON PM.PrinterID = p.p_printerID
					LEFT JOIN manufacturer m ON m.m_manufacturerID = p.p_manufacturerID
					LEFT JOIN GPDModel GPD ON CHARINDEX(GPD.SysObjectID+ '.',p.p_sysobjectid) >0
					INNER JOIN Printer2 P2 ON p.p_printerid = P2.p2_printerID 
					LEFT JOIN [Language] L ON p.p_statusStringID = L.l_stringID where [p_macAddress] = @p_macAddress ORDER BY LEN(GPD.SysobjectID) ASC";
	            cmd.CommandType = CommandType.Text;

				IDbDataParameter param = cmd.CreateParameter();
				// The name must match the @p_macAddress placeholder in the command text.
				param.ParameterName = "@p_macAddress";
				param.Value = p_macaddress;
				cmd.Parameters.Add(param);

				cmd.Connection.Open();
				using (IDataReader dr = cmd.ExecuteReader())
				{
					while (dr.Read())
					{
						// The last row read wins, as in the IP lookups.
						result = Device.SetFromDataReader(dr);
					    result._IsNew = false;
					}
				}
				cmd.Connection.Close();
			}
			return result;
		}

#endregion
	}
}
