using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Obrefen.CWW.CWWLib;
using MimeZo.SecurityProvider;

namespace Obrefen.CWW.CWWLib.ConfigurationSet
{
    #region Printer
    /// <summary>
    /// Holds one printer row, tracks whether any property was changed through its setters, and
    /// writes the whole row back on Save. Values are read from the Printer table joined with
    /// Printer2.
    /// </summary>
    public class Printer : ConfigSetBase, IPrinter
    {

        /// <summary>
        /// This is a one-way flag. A setter only sets it to true, and nothing in this class sets it
        /// back to false, so it stays true for the life of the object once any value differs.
        /// </summary>
        protected bool _Changed = false;

        /// <summary>
        /// A value of -1 means no row is loaded yet. SaveToDB then takes the insert branch and
        /// replaces this with the identity it gets back.
        /// </summary>
        protected int		_p_printerID = -1;  
        /// <summary>
        /// The numeric fields start at -1 and the string fields start at "". These defaults remain
        /// whenever the matching column is DBNull, because SetFromDataReader skips null columns.
        /// </summary>
        protected int		_p_type = -1;
		protected string	_p_macAddress = "";
		protected string	_p_ipAddress = "";
		protected string	_p_ipSort = "";
		protected string	_p_lastIPAddress = "";
		protected bool		_p_ipAddressChanged = false;
		protected string	_p_subnetAddress = "";
		protected string	_p_subnetSort = "";
		protected string	_p_ipxAddress = "";
		protected string	_p_ipxNetwork = "";
		protected string	_p_ipxServerName = "";
		protected int		_p_manufacturerID = -1;
		protected string	_p_model = "";
		protected string	_p_description = "";
		protected string	_p_sysObjectID = "";
		protected string	_p_printerName = "";
		protected string	_p_dnsName = "";
		protected string	_p_serialNumber = "";
		protected bool		_p_serialNumberOverride = false;
		protected string	_p_location = "";
		protected long		_p_statusID = -1;
		protected long		_p_immediateStatusID = -1;
		protected int		_p_statusStringID = -1;
		protected string	_p_icon = "";
		protected string	_p_assetTag = "";
		protected long		_p_pageCount = -1;
		protected int		_p_pageCountUnit = -1;
		protected long		_p_pageCountMono = -1;
		protected int		_p_pageCountMonoUnit = -1;
		protected long		_p_pageCountColor = -1;
		protected int		_p_pageCountColorUnit = -1;
		/// <summary>
		/// A default DateTime is 0001-01-01, which is earlier than SQL datetime allows. SaveToDB
		/// raises any value below SqlDateTime.MinValue to that minimum before sending it.
		/// </summary>
		protected DateTime	_p_discoveryDate = new DateTime();
		protected int		_p_discoveryMethod = -1;
		protected DateTime	_p_lastComm = new DateTime();
		protected DateTime	_p_lastCommAttempt = new DateTime();
		protected string	_p_firmware = "";
		protected bool		_p_firmwareOverride = false;
		protected string	_p_getCommunityStr = "";
		protected string	_p_setCommunityStr = "";
		protected string	_p_trapCommunityStr = "";
		protected int		_p_colorCapable = -1;
		protected int		_p_duplexCapable = -1;
		protected int		_p_finishingCap = -1;
		protected int		_p_advertisedPPM = -1;
		protected int		_p_utilizationRate = -1;
		protected int		_p_targetVolume = -1;
		protected long		_p_copyCount = -1;
		protected int		_p_copyCountUnit = -1;
		protected long		_p_copyCountMono = -1;
		protected int		_p_copyCountMonoUnit = -1;
		protected long		_p_copyCountColor = -1;
		protected int		_p_copyCountColorUnit = -1;
		protected long		_p_printCount = -1;
		protected int		_p_printCountUnit = -1;
		protected long		_p_printCountMono = -1;
		protected int		_p_printCountMonoUnit = -1;
		protected long		_p_printCountColor = -1;
		protected int		_p_printCountColorUnit = -1;
		protected long		_p_scanCount = -1;
		protected int		_p_scanCountUnit = -1;
		protected long		_p_scanToFileCount = -1;
		protected int		_p_scanToFileCountUnit = -1;
		protected long		_p_scanToEmailCount = -1;
		protected int		_p_scanToEmailCountUnit = -1;
		protected long		_p_scanToFaxCount = -1;
		protected int		_p_scanToFaxCountUnit = -1;
		protected long		_p_scanToIFaxCount = -1;
		protected int		_p_scanToIFaxCountUnit = -1;
		protected long		_p_faxCount = -1;
		protected int		_p_faxCountUnit = -1;
		protected long		_p_faxSentCount = -1;
		protected int		_p_faxSentCountUnit = -1;
		protected long		_p_faxRecvCount = -1;
		protected int		_p_faxRecvCountUnit = -1;
		protected string	_p_deviceLanguage = "";
		protected string	_p_prtMibLang = "";
		protected string	_p_prtMibCountry = "";
		protected string	_p_prtConsoleLang = "";
		protected string	_p_prtConsoleCountry = "";
		protected int		_p_prtMarkerMarkTech = -1;
		protected int		_p_hrMemorySize = -1;
		protected int		_p_webEnabled = -1;
		protected int		_p_scanInstalled = -1;
		protected int		_p_advFinisherInstalled = -1;
		protected int		_p_faxInstalled = -1;
		protected int		_p_faxCapable = -1;
		protected int		_p_trapsInstalled = -1;
		protected int		_p_trapsCapable = -1;
		protected string	_p_sysContact = "";
		protected DateTime	_p_sysUpTime = new DateTime();
		protected long		_p_powerOnCount = -1;
		protected string	_p_deviceTimeZone = "";
		protected int		_p_fixedDiskPresent = -1;
		protected long		_p_fixedDiskSize = -1;
		protected int		_p_scanFileCapable = -1;
		protected int		_p_scanEmailCapable = -1;
		protected int		_p_scanLanFaxCapable = -1;
		protected int		_p_scanIFaxCapable = -1;
		/// <summary>
		/// The default is Guid.Empty when the column is null or no row was read.
		/// </summary>
		protected Guid		_p_uniqueID;
        protected string	_p_ipGateway = "";
        protected string	_p_subnetMask = "";
        protected int		_p_colorPPM = -1;
        protected string    _p_faxDescr = "";
        protected string    _p_faxPhoneNumber = "";
        protected long      _p_faxStatusID = -1;
        protected int       _p_faxStatusStringID = -1;
        protected string    _p_faxIcon = "";
        protected string    _p_scannerDescr = "";
        protected long      _p_scannerStatusID = -1;
        protected int       _p_scannerStatusStringID = -1;
        protected string    _p_scannerIcon = "";
        protected long      _p_printCountDuplex = -1;
        protected int       _p_printCountDuplexUnit = -1;
        protected long      _p_pageCountDuplex = -1;
        protected int       _p_pageCountDuplexUnit = -1;
        protected long      _p_copyCountDuplex = -1;
        protected int       _p_copyCountDuplexUnit = -1;
        protected int       _p_duplexPct = -1;
        protected string    _p_customerAssetNumber = "";
        protected string    _p_obrefenAssetNumber = "";
        protected int       _p_discoveryType = -1;
        protected long      _p_totalImpressionsCount = -1;
        protected int       _p_totalImpressionsCountUnit = -1;
        protected bool      _p_managed = false;
        protected string    _p_associationID = "";
        protected string    _p_serialNumberScrubbed = "";
        protected DateTime  _p_lastModified = new DateTime();
        protected DateTime  _p_basicMeterReadDate = new DateTime();
        protected bool      _p_inBillingUnit = false;
        protected bool      _p_lockdown = false;
        protected int       _p_pagePackPINCapable = -1;
        protected int       _p_pagePackPINEnabled = -1;
        protected int       _p_pagePackPINService = -1;
        protected string    _p_ppPIN = "";
        protected bool      _p_suppliesRetrieved = false;
        protected string    _p_faxPhoneNumber2 = "";
        protected string    _p_prtLUIKeyboardLang = "";
        protected int       _p_prtAllowFeatureInstallationFile = -1;
        protected int       _p_accountEnabled = -1;
        protected int       _p_LastCertificateOperation = -1;
        protected string    _p_HttpCertificateName = "";
        protected int       _p_HttpsConfigured = -1;

        /// <summary>
        /// This field has no initializer, unlike its neighbours, so it starts at 0 rather than -1.
        /// </summary>
        protected int _p_802Dot1xConfigured;
        protected string _p_802Dot1xCertificateName = "";
        /// <summary>
        /// This starts at default(DateTime). SaveToDB clamps it to SqlDateTime.MinValue just like
        /// the other dates.
        /// </summary>
        protected DateTime _p_802Dot1xCertificateExpiratrion;
        protected DateTime _p_HttpsCertificateExpiratrion;
        protected int _p_Last802Dot1xCertificateOperation = -1;

        protected int _p2_ServciePlanMode = -1;
        protected int _p2_LowSupplyWarnig = -1;
        /// <summary>
        /// This defaults to 1 rather than -1, so a printer whose Printer2 value is null still
        /// reports 1.
        /// </summary>
        protected int _p2_discoveryProtocol = 1;
        protected string _p_firmwarePatchVersion = string.Empty;

        /// <summary>
        /// The connection string is read once, when the object is constructed. Every load and save
        /// on this instance uses that same string.
        /// </summary>
        protected string _ConnectionString = Common.getDSN();


        #region Constructors
        /// <summary>
        /// Creates an empty record with the defaults above. Nothing is read from the database.
        /// </summary>
        public Printer()
		{
		}

        //Constructor load from DB
        public Printer(int id)
        {
            // The id must be set before LoadFromDB, because the query binds _p_printerID as its
            // only parameter.
            _p_printerID = id;
            // If no row matches, every field keeps its default value and _p_printerID keeps the id
            // passed in.
            LoadFromDB();
        }
        #endregion Constructors


        #region Public Properties


        public virtual int p_printerID
		{
			get { return _p_printerID; }
			set 
			{
                // Setting a value equal to the current one does not mark the record changed. Once
                // _Changed is true, the comparison is skipped.
                if (!_Changed)
                    _Changed = !value.Equals(_p_printerID);
				_p_printerID = value; 
			}
		}

		public virtual int p_type
		{
			get { return _p_type; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_type);
				_p_type = value; 
			}
		}

		public virtual string p_macAddress
		{
			get { return _p_macAddress; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_macAddress);
				_p_macAddress = value; 
			}
		}

		public virtual string p_ipAddress
		{
			get { return _p_ipAddress; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_ipAddress);
				_p_ipAddress = value; 
			}
		}

		public virtual string p_ipSort
		{
			get { return _p_ipSort; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_ipSort);
				_p_ipSort = value; 
			}
		}

		public virtual string p_lastIPAddress
		{
			get { return _p_lastIPAddress; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_lastIPAddress);
				_p_lastIPAddress = value; 
			}
		}

		public virtual bool p_ipAddressChanged
		{
			get { return _p_ipAddressChanged; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_ipAddressChanged);
				_p_ipAddressChanged = value; 
			}
		}

		public virtual string p_subnetAddress
		{
			get { return _p_subnetAddress; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_subnetAddress);
				_p_subnetAddress = value; 
			}
		}

		public virtual string p_subnetSort
		{
			get { return _p_subnetSort; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_subnetSort);
				_p_subnetSort = value; 
			}
		}

		public virtual string p_ipxAddress
		{
			get { return _p_ipxAddress; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_ipxAddress);
				_p_ipxAddress = value; 
			}
		}

		public virtual string p_ipxNetwork
		{
			get { return _p_ipxNetwork; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_ipxNetwork);
				_p_ipxNetwork = value; 
			}
		}

		public virtual string p_ipxServerName
		{
			get { return _p_ipxServerName; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_ipxServerName);
				_p_ipxServerName = value; 
			}
		}

		public virtual int p_manufacturerID
		{
			get { return _p_manufacturerID; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_manufacturerID);
				_p_manufacturerID = value; 
			}
		}

		public virtual string p_model
		{
			get { return _p_model; }
			set 
			{ 
                // Unlike the other setters, a null or empty model is ignored. The stored model
                // stays as it was and _Changed is not touched.
                if ((value != null) && (value.Length > 0))
                {
                    if (!_Changed)
                        _Changed = !value.Equals(_p_model);
                    _p_model = value; 
                }
			}
		}

		public virtual string p_description
		{
			get { return _p_description; }
			set 
			{
                if (!_Changed)
                    _Changed = !value.Equals(_p_description);
				_p_description = value; 
			}
		}

		public virtual string p_sysObjectID
		{
			get { return _p_sysObjectID; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_sysObjectID);
				_p_sysObjectID = value; 
			}
		}

		public virtual string p_printerName
		{
			get { return _p_printerName; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_printerName);
				_p_printerName = value; 
			}
		}

		public virtual string p_dnsName
		{
			get { return _p_dnsName; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_dnsName);
				_p_dnsName = value; 
			}
		}

		public virtual string p_serialNumber
		{
			get { return _p_serialNumber; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_serialNumber);
				_p_serialNumber = value; 
			}
		}

		public virtual bool p_serialNumberOverride
		{
			get { return _p_serialNumberOverride; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_serialNumberOverride);
				_p_serialNumberOverride = value; 
			}
		}

		public virtual string p_location
		{
			get { return _p_location; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_location);
				_p_location = value; 
			}
		}

		public virtual long p_statusID
		{
			get { return _p_statusID; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_statusID);
				_p_statusID = value; 
			}
		}

		public virtual long p_immediateStatusID
		{
			get { return _p_immediateStatusID; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_immediateStatusID);
				_p_immediateStatusID = value; 
			}
		}

		public virtual int p_statusStringID
		{
			get { return _p_statusStringID; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_statusStringID);
				_p_statusStringID = value; 
			}
		}

		public virtual string p_icon
		{
			get { return _p_icon; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_icon);
				_p_icon = value; 
			}
		}

		public virtual string p_assetTag
		{
			get { return _p_assetTag; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_assetTag);
				_p_assetTag = value; 
			}
		}

		public virtual long p_pageCount
		{
			get { return _p_pageCount; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_pageCount);
				_p_pageCount = value; 
			}
		}

		public virtual int p_pageCountUnit
		{
			get { return _p_pageCountUnit; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_pageCountUnit);
				_p_pageCountUnit = value; 
			}
		}

		public virtual long p_pageCountMono
		{
			get { return _p_pageCountMono; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_pageCountMono);
				_p_pageCountMono = value; 
			}
		}

		public virtual int p_pageCountMonoUnit
		{
			get { return _p_pageCountMonoUnit; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_pageCountMonoUnit);
				_p_pageCountMonoUnit = value; 
			}
		}

		public virtual long p_pageCountColor
		{
			get { return _p_pageCountColor; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_pageCountColor);
				_p_pageCountColor = value; 
			}
		}
        #region BFM10229 CWW-SCAN,Added SSL, Certificate View, functionality to CWW.
        public virtual int p_HttpsConfigured
        {
            get { return _p_HttpsConfigured; }
            set
            {
                if (!_Changed)
                    _Changed = !value.Equals(_p_HttpsConfigured);
                _p_HttpsConfigured = value;
            }
        }
        public virtual int p_LastCertificateOperation
        {
            get { return _p_LastCertificateOperation; }
            set
            {
                if (!_Changed)
                    _Changed = !value.Equals(_p_LastCertificateOperation);
                _p_LastCertificateOperation = value;
            }
        }
        public virtual string p_HttpCertificateName
        {
            get { return _p_HttpCertificateName; }
            set
            {
                if (!_Changed)
                    _Changed = !value.Equals(_p_HttpCertificateName);
                _p_HttpCertificateName = value;
            }
        }
        #endregion
		public virtual int p_pageCountColorUnit
		{
			get { return _p_pageCountColorUnit; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_pageCountColorUnit);
				_p_pageCountColorUnit = value; 
			}
		}
        //CWW-802.1x
        public int p_802Dot1xConfigured
        {
            get { return _p_802Dot1xConfigured; }
            set
            {
                if (!_Changed)
                    _Changed = !value.Equals(_p_802Dot1xConfigured);
                _p_802Dot1xConfigured = value;
            }
        }
        //CWW-802.1x
        public string p_802Dot1xCertificateName
        {
            get { return _p_802Dot1xCertificateName; }
            set
            {
                if (!_Changed)
                    _Changed = !value.Equals(_p_802Dot1xCertificateName);
                _p_802Dot1xCertificateName = value;
            }
        }

        public DateTime p_802Dot1xCertificateExpiratrion
        {
            get { return _p_802Dot1xCertificateExpiratrion; }
            set
            {
                if (!_Changed)
                    _Changed = !value.Equals(_p_802Dot1xCertificateExpiratrion);
                _p_802Dot1xCertificateExpiratrion = value;
            }
        }

        public DateTime p_HttpsCertificateExpiratrion
        {
            get { return _p_HttpsCertificateExpiratrion; }
            set
            {
                if (!_Changed)
                    _Changed = !value.Equals(_p_HttpsCertificateExpiratrion);
                _p_HttpsCertificateExpiratrion = value;
            }
        }

        public virtual int p_Last802Dot1xCertificateOperation
        {
            get { return _p_Last802Dot1xCertificateOperation; }
            set
            {
                if (!_Changed)
                    _Changed = !value.Equals(_p_Last802Dot1xCertificateOperation);
                _p_Last802Dot1xCertificateOperation = value;
            }
        }

        public virtual DateTime p_discoveryDate
		{
			get { return _p_discoveryDate; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_discoveryDate);
				_p_discoveryDate = value; 
			}
		}

		public virtual int p_discoveryMethod
		{
			get { return _p_discoveryMethod; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_discoveryMethod);
				_p_discoveryMethod = value; 
			}
		}

		public virtual DateTime p_lastComm
		{
			get { return _p_lastComm; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_lastComm);
				_p_lastComm = value; 
			}
		}

		public virtual DateTime p_lastCommAttempt
		{
			get { return _p_lastCommAttempt; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_lastCommAttempt);
				_p_lastCommAttempt = value; 
			}
		}

		public virtual string p_firmware
		{
			get { return _p_firmware; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_firmware);
				_p_firmware = value; 
			}
		}

		public virtual bool p_firmwareOverride
		{
			get { return _p_firmwareOverride; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_firmwareOverride);
				_p_firmwareOverride = value; 
			}
		}

		public virtual string p_getCommunityStr
		{
			get { return _p_getCommunityStr; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_getCommunityStr);
				_p_getCommunityStr = value; 
			}
		}

		public virtual string p_setCommunityStr
		{
			get { return _p_setCommunityStr; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_setCommunityStr);
				_p_setCommunityStr = value; 
			}
		}

		public virtual string p_trapCommunityStr
		{
			get { return _p_trapCommunityStr; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_trapCommunityStr);
				_p_trapCommunityStr = value; 
			}
		}

		public virtual int p_colorCapable
		{
			get { return _p_colorCapable; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_colorCapable);
				_p_colorCapable = value; 
			}
		}

		public virtual int p_duplexCapable
		{
			get { return _p_duplexCapable; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_duplexCapable);
				_p_duplexCapable = value; 
			}
		}

		public virtual int p_finishingCap
		{
			get { return _p_finishingCap; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_finishingCap);
				_p_finishingCap = value; 
			}
		}

		public virtual int p_advertisedPPM
		{
			get { return _p_advertisedPPM; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_advertisedPPM);
				_p_advertisedPPM = value; 
			}
		}

		public virtual int p_utilizationRate
		{
			get { return _p_utilizationRate; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_utilizationRate);
				_p_utilizationRate = value; 
			}
		}

		public virtual int p_targetVolume
		{
			get { return _p_targetVolume; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_targetVolume);
				_p_targetVolume = value; 
			}
		}

		public virtual long p_copyCount
		{
			get { return _p_copyCount; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_copyCount);
				_p_copyCount = value; 
			}
		}

		public virtual int p_copyCountUnit
		{
			get { return _p_copyCountUnit; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_copyCountUnit);
				_p_copyCountUnit = value; 
			}
		}

		public virtual long p_copyCountMono
		{
			get { return _p_copyCountMono; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_copyCountMono);
				_p_copyCountMono = value; 
			}
		}

		public virtual int p_copyCountMonoUnit
		{
			get { return _p_copyCountMonoUnit; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_copyCountMonoUnit);
				_p_copyCountMonoUnit = value; 
			}
		}

		public virtual long p_copyCountColor
		{
			get { return _p_copyCountColor; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_copyCountColor);
				_p_copyCountColor = value; 
			}
		}

		public virtual int p_copyCountColorUnit
		{
			get { return _p_copyCountColorUnit; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_copyCountColorUnit);
				_p_copyCountColorUnit = value; 
			}
		}

		public virtual long p_printCount
		{
			get { return _p_printCount; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_printCount);
				_p_printCount = value; 
			}
		}

		public virtual int p_printCountUnit
		{
			get { return _p_printCountUnit; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_printCountUnit);
				_p_printCountUnit = value; 
			}
		}

		public virtual long p_printCountMono
		{
			get { return _p_printCountMono; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_printCountMono);
				_p_printCountMono = value; 
			}
		}

		public virtual int p_printCountMonoUnit
		{
			get { return _p_printCountMonoUnit; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_printCountMonoUnit);
				_p_printCountMonoUnit = value; 
			}
		}

		public virtual long p_printCountColor
		{
			get { return _p_printCountColor; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_printCountColor);
				_p_printCountColor = value; 
			}
		}

		public virtual int p_printCountColorUnit
		{
			get { return _p_printCountColorUnit; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_printCountColorUnit);
				_p_printCountColorUnit = value; 
			}
		}

		public virtual long p_scanCount
		{
			get { return _p_scanCount; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_scanCount);
				_p_scanCount = value; 
			}
		}

		public virtual int p_scanCountUnit
		{
			get { return _p_scanCountUnit; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_scanCountUnit);
				_p_scanCountUnit = value; 
			}
		}

		public virtual long p_scanToFileCount
		{
			get { return _p_scanToFileCount; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_scanToFileCount);
				_p_scanToFileCount = value; 
			}
		}

		public virtual int p_scanToFileCountUnit
		{
			get { return _p_scanToFileCountUnit; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_scanToFileCountUnit);
				_p_scanToFileCountUnit = value; 
			}
		}

		public virtual long p_scanToEmailCount
		{
			get { return _p_scanToEmailCount; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_scanToEmailCount);
				_p_scanToEmailCount = value; 
			}
		}

		public virtual int p_scanToEmailCountUnit
		{
			get { return _p_scanToEmailCountUnit; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_scanToEmailCountUnit);
				_p_scanToEmailCountUnit = value; 
			}
		}

		public virtual long p_scanToFaxCount
		{
			get { return _p_scanToFaxCount; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_scanToFaxCount);
				_p_scanToFaxCount = value; 
			}
		}

		public virtual int p_scanToFaxCountUnit
		{
			get { return _p_scanToFaxCountUnit; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_scanToFaxCountUnit);
				_p_scanToFaxCountUnit = value; 
			}
		}

		public virtual long p_scanToIFaxCount
		{
			get { return _p_scanToIFaxCount; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_scanToIFaxCount);
				_p_scanToIFaxCount = value; 
			}
		}

		public virtual int p_scanToIFaxCountUnit
		{
			get { return _p_scanToIFaxCountUnit; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_scanToIFaxCountUnit);
				_p_scanToIFaxCountUnit = value; 
			}
		}

		public virtual long p_faxCount
		{
			get { return _p_faxCount; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_faxCount);
				_p_faxCount = value; 
			}
		}

		public virtual int p_faxCountUnit
		{
			get { return _p_faxCountUnit; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_faxCountUnit);
				_p_faxCountUnit = value; 
			}
		}

		public virtual long p_faxSentCount
		{
			get { return _p_faxSentCount; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_faxSentCount);
				_p_faxSentCount = value; 
			}
		}

		public virtual int p_faxSentCountUnit
		{
			get { return _p_faxSentCountUnit; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_faxSentCountUnit);
				_p_faxSentCountUnit = value; 
			}
		}

		public virtual long p_faxRecvCount
		{
			get { return _p_faxRecvCount; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_faxRecvCount);
				_p_faxRecvCount = value; 
			}
		}

		public virtual int p_faxRecvCountUnit
		{
			get { return _p_faxRecvCountUnit; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_faxRecvCountUnit);
				_p_faxRecvCountUnit = value; 
			}
		}

		public virtual string p_deviceLanguage
		{
			get { return _p_deviceLanguage; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_deviceLanguage);
				_p_deviceLanguage = value; 
			}
		}

		public virtual string p_prtMibLang
		{
			get { return _p_prtMibLang; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_prtMibLang);
				_p_prtMibLang = value; 
			}
		}

		public virtual string p_prtMibCountry
		{
			get { return _p_prtMibCountry; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_prtMibCountry);
				_p_prtMibCountry = value; 
			}
		}

		public virtual string p_prtConsoleLang
		{
			get { return _p_prtConsoleLang; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_prtConsoleLang);
				_p_prtConsoleLang = value; 
			}
		}

		public virtual string p_prtConsoleCountry
		{
			get { return _p_prtConsoleCountry; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_prtConsoleCountry);
				_p_prtConsoleCountry = value; 
			}
		}

		public virtual int p_prtMarkerMarkTech
		{
			get { return _p_prtMarkerMarkTech; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_prtMarkerMarkTech);
				_p_prtMarkerMarkTech = value; 
			}
		}

		public virtual int p_hrMemorySize
		{
			get { return _p_hrMemorySize; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_hrMemorySize);
				_p_hrMemorySize = value; 
			}
		}

		public virtual int p_webEnabled
		{
			get { return _p_webEnabled; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_webEnabled);
				_p_webEnabled = value; 
			}
		}

		public virtual int p_scanInstalled
		{
			get { return _p_scanInstalled; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_scanInstalled);
				_p_scanInstalled = value; 
			}
		}

		public virtual int p_advFinisherInstalled
		{
			get { return _p_advFinisherInstalled; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_advFinisherInstalled);
				_p_advFinisherInstalled = value; 
			}
		}

		public virtual int p_faxInstalled
		{
			get { return _p_faxInstalled; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_faxInstalled);
				_p_faxInstalled = value; 
			}
		}

		public virtual int p_faxCapable
		{
			get { return _p_faxCapable; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_faxCapable);
				_p_faxCapable = value; 
			}
		}

		public virtual int p_trapsInstalled
		{
			get { return _p_trapsInstalled; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_trapsInstalled);
				_p_trapsInstalled = value; 
			}
		}

		public virtual int p_trapsCapable
		{
			get { return _p_trapsCapable; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_trapsCapable);
				_p_trapsCapable = value; 
			}
		}

		public virtual string p_sysContact
		{
			get { return _p_sysContact; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_sysContact);
				_p_sysContact = value; 
			}
		}

		public virtual DateTime p_sysUpTime
		{
			get { return _p_sysUpTime; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_sysUpTime);
				_p_sysUpTime = value; 
			}
		}

		public virtual long p_powerOnCount
		{
			get { return _p_powerOnCount; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_powerOnCount);
				_p_powerOnCount = value; 
			}
		}

		public virtual string p_deviceTimeZone
		{
			get { return _p_deviceTimeZone; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_deviceTimeZone);
				_p_deviceTimeZone = value; 
			}
		}

		public virtual int p_fixedDiskPresent
		{
			get { return _p_fixedDiskPresent; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_fixedDiskPresent);
				_p_fixedDiskPresent = value; 
			}
		}

		public virtual long p_fixedDiskSize
		{
			get { return _p_fixedDiskSize; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_fixedDiskSize);
				_p_fixedDiskSize = value; 
			}
		}

		public virtual int p_scanFileCapable
		{
			get { return _p_scanFileCapable; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_scanFileCapable);
				_p_scanFileCapable = value; 
			}
		}

		public virtual int p_scanEmailCapable
		{
			get { return _p_scanEmailCapable; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_scanEmailCapable);
				_p_scanEmailCapable = value; 
			}
		}

		public virtual int p_scanLanFaxCapable
		{
			get { return _p_scanLanFaxCapable; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_scanLanFaxCapable);
				_p_scanLanFaxCapable = value; 
			}
		}

		public virtual int p_scanIFaxCapable
		{
			get { return _p_scanIFaxCapable; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_scanIFaxCapable);
				_p_scanIFaxCapable = value; 
			}
		}

		public virtual Guid p_uniqueID
		{
			get { return _p_uniqueID; }
			set 
			{ 
                if (!_Changed)
                    _Changed = !value.Equals(_p_uniqueID);
				_p_uniqueID = value; 
			}
		}

        public virtual string p_ipGateway
        {
            get { return _p_ipGateway; }
            set
            {
                if (!_Changed)
                    _Changed = !value.Equals(_p_ipGateway);
                _p_ipGateway = value;
            }
        }

        public virtual string p_subnetMask
        {
            get { return _p_subnetMask; }
            set
            {
                if (!_Changed)
                    _Changed = !value.Equals(_p_subnetMask);
                _p_subnetMask = value;
            }
        }

        public virtual int p_colorPPM
        {
            get { return _p_colorPPM; }
            set
            {
                if (!_Changed)
                    _Changed = !value.Equals(_p_colorPPM);
                _p_colorPPM = value;
            }
        }

        public virtual string p_faxDescr
        {
            get { return _p_faxDescr; }
            set
            {
                if (!_Changed)
                    _Changed = !value.Equals(_p_faxDescr);
                _p_faxDescr = value;
            }
        }

        public virtual string p_faxPhoneNumber
        {
            get { return _p_faxPhoneNumber; }
            set
            {
                if (!_Changed)
                    _Changed = !value.Equals(_p_faxPhoneNumber);
                _p_faxPhoneNumber = value;
            }
        }

        public virtual long p_faxStatusID
        {
            get { return _p_faxStatusID; }
            set
            {
                if (!_Changed)
                    _Changed = !value.Equals(_p_faxStatusID);
                _p_faxStatusID = value;
            }
        }

        public virtual int p_faxStatusStringID
        {
            get { return _p_faxStatusStringID; }
            set
            {
                if (!_Changed)
                    _Changed = !value.Equals(_p_faxStatusStringID);
                _p_faxStatusStringID = value;
            }
        }

        public virtual string p_faxIcon
        {
            get { return _p_faxIcon; }
            set
            {
                if (!_Changed)
                    _Changed = !value.Equals(_p_faxIcon);
                _p_faxIcon = value;
            }
        }

        public virtual string p_scannerDescr
        {
            get { return _p_scannerDescr; }
            set
            {
                if (!_Changed)
                    _Changed = !value.Equals(_p_scannerDescr);
                _p_scannerDescr = value;
            }
        }

        public virtual long p_scannerStatusID
        {
            get { return _p_scannerStatusID; }
            set
            {
                if (!_Changed)
                    _Changed = !value.Equals(_p_scannerStatusID);
                _p_scannerStatusID = value;
            }
        }

        public virtual int p_scannerStatusStringID
        {
            get { return _p_scannerStatusStringID; }
            set
            {
                if (!_Changed)
                    _Changed = !value.Equals(_p_scannerStatusStringID);
                _p_scannerStatusStringID = value;
            }
        }

        public virtual string p_scannerIcon
        {
            get { return _p_scannerIcon; }
            set
            {
                if (!_Changed)
                    _Changed = !value.Equals(_p_scannerIcon);
                _p_scannerIcon = value;
            }
        }

        public virtual long p_printCountDuplex
        {
            get { return _p_printCountDuplex; }
            set
            {
                if (!_Changed)
                    _Changed = !value.Equals(_p_printCountDuplex);
                _p_printCountDuplex = value;
            }
        }

        public virtual int p_printCountDuplexUnit
        {
            get { return _p_printCountDuplexUnit; }
            set
            {
                if (!_Changed)
                    _Changed = !value.Equals(_p_printCountDuplexUnit);
                _p_printCountDuplexUnit = value;
            }
        }

        public virtual long p_pageCountDuplex
        {
            get { return _p_pageCountDuplex; }
            set
            {
                if (!_Changed)
                    _Changed = !value.Equals(_p_pageCountDuplex);
                _p_pageCountDuplex = value;
            }
        }

        public virtual int p_pageCountDuplexUnit
        {
            get { return _p_pageCountDuplexUnit; }
            set
            {
                if (!_Changed)
                    _Changed = !value.Equals(_p_pageCountDuplexUnit);
                _p_pageCountDuplexUnit = value;
            }
        }

        public virtual long p_copyCountDuplex
        {
            get { return _p_copyCountDuplex; }
            set
            {
                if (!_Changed)
                    _Changed = !value.Equals(_p_copyCountDuplex);
                _p_copyCountDuplex = value;
            }
        }

        public virtual int p_copyCountDuplexUnit
        {
            get { return _p_copyCountDuplexUnit; }
            set
            {
                if (!_Changed)
                    _Changed = !value.Equals(_p_copyCountDuplexUnit);
                _p_copyCountDuplexUnit = value;
            }
        }

        public virtual int p_duplexPct
        {
            get { return _p_duplexPct; }
            set
            {
                if (!_Changed)
                    _Changed = !value.Equals(_p_duplexPct);
                _p_duplexPct = value;
            }
        }

        public virtual string p_customerAssetNumber
        {
            get { return _p_customerAssetNumber; }
            set
            {
                if (!_Changed)
                    _Changed = !value.Equals(_p_customerAssetNumber);
                _p_customerAssetNumber = value;
            }
        }

        public virtual string p_obrefenAssetNumber
        {
            get { return _p_obrefenAssetNumber; }
            set
            {
                if (!_Changed)
                    _Changed = !value.Equals(_p_obrefenAssetNumber);
                _p_obrefenAssetNumber = value;
            }
        }

        public virtual int p_discoveryType
        {
            get { return _p_discoveryType; }
            set
            {
                if (!_Changed)
                    _Changed = !value.Equals(_p_discoveryType);
                _p_discoveryType = value;
            }
        }

        public virtual long p_totalImpressionsCount
        {
            get { return _p_totalImpressionsCount; }
            set
            {
                if (!_Changed)
                    _Changed = !value.Equals(_p_totalImpressionsCount);
                _p_totalImpressionsCount = value;
            }
        }

        public virtual int p_totalImpressionsCountUnit
        {
            get { return _p_totalImpressionsCountUnit; }
            set
            {
                if (!_Changed)
                    _Changed = !value.Equals(_p_totalImpressionsCountUnit);
                _p_totalImpressionsCountUnit = value;
            }
        }

        public virtual bool p_managed
        {
            get { return _p_managed; }
            set
            {
                if (!_Changed)
                    _Changed = !value.Equals(_p_managed);
                _p_managed = value;
            }
        }

        public virtual string p_associationID
        {
            get { return _p_associationID; }
            set
            {
                if (!_Changed)
                    _Changed = !value.Equals(_p_associationID);
                _p_associationID = value;
            }
        }

        public virtual string p_serialNumberScrubbed
        {
            get { return _p_serialNumberScrubbed; }
            set
            {
                if (!_Changed)
                    _Changed = !value.Equals(_p_serialNumberScrubbed);
                _p_serialNumberScrubbed = value;
            }
        }

        public virtual DateTime p_lastModified
        {
            get { return _p_lastModified; }
            set
            {
                if (!_Changed)
                    _Changed = !value.Equals(_p_lastModified);
                _p_lastModified = value;
            }
        }

        public virtual DateTime p_basicMeterReadDate
        {
            get { return _p_basicMeterReadDate; }
            set
            {
                if (!_Changed)
                    _Changed = !value.Equals(_p_basicMeterReadDate);
                _p_basicMeterReadDate = value;
            }
        }

        public virtual bool p_inBillingUnit
        {
            get { return _p_inBillingUnit; }
            set
            {
                if (!_Changed)
                    _Changed = !value.Equals(_p_inBillingUnit);
                _p_inBillingUnit = value;
            }
        }


        public virtual bool p_lockdown
        {
            get { return _p_lockdown; }
            set
            {
                if (!_Changed)
                    _Changed = !value.Equals(_p_lockdown);
                _p_lockdown = value;
            }
        }


        public virtual int p_pagePackPINCapable
        {
            get { return _p_pagePackPINCapable; }
            set
            {
                if (!_Changed)
                    _Changed = !value.Equals(_p_pagePackPINCapable);
                _p_pagePackPINCapable = value;
            }
        }

        public virtual int p_pagePackPINEnabled
        {
            get { return _p_pagePackPINEnabled; }
            set
            {
                if (!_Changed)
                    _Changed = !value.Equals(_p_pagePackPINEnabled);
                _p_pagePackPINEnabled = value;
            }
        }

        public virtual int p_pagePackPINService
        {
            get { return _p_pagePackPINService; }
            set
            {
                if (!_Changed)
                    _Changed = !value.Equals(_p_pagePackPINService);
                _p_pagePackPINService = value;
            }
        }

        public virtual string p_ppPIN
        {
            get { return _p_ppPIN; }
            set
            {
                if (!_Changed)
                    _Changed = !value.Equals(_p_ppPIN);
                _p_ppPIN = value;
            }
        }

        public virtual bool p_suppliesRetrieved
        {
            get { return _p_suppliesRetrieved; }
            set
            {
                if (!_Changed)
                    _Changed = !value.Equals(_p_suppliesRetrieved);
                _p_suppliesRetrieved = value;
            }
        }


        public virtual string p_faxPhoneNumber2
        {
            get { return _p_faxPhoneNumber2; }
            set
            {
                if (!_Changed)
                    _Changed = !value.Equals(_p_faxPhoneNumber2);
                _p_faxPhoneNumber2 = value;
            }
        }


        public virtual string p_prtLUIKeyboardLang
        {
            get { return _p_prtLUIKeyboardLang; }
            set
            {
                if (!_Changed)
                    _Changed = !value.Equals(_p_prtLUIKeyboardLang);
                _p_prtLUIKeyboardLang = value;
            }
        }


        public virtual int p_prtAllowFeatureInstallationFile
        {
            get { return _p_prtAllowFeatureInstallationFile; }
            set
            {
                if (!_Changed)
                    _Changed = !value.Equals(_p_prtAllowFeatureInstallationFile);
                _p_prtAllowFeatureInstallationFile = value;
            }
        }


        public virtual int p_accountEnabled
        {
            get { return _p_accountEnabled; }
            set
            {
                if (!_Changed)
                    _Changed = !value.Equals(_p_accountEnabled);
                _p_accountEnabled = value;
            }
        }

        public virtual int p2_ServicePlanMode
        {
            get { return _p2_ServciePlanMode; }
            set
            {
                if (!_Changed)
                    _Changed = !value.Equals(_p2_ServciePlanMode);
                _p2_ServciePlanMode = value;
            }
        }

        public virtual int p2_LowSupplyWarning
        {
            get { return _p2_LowSupplyWarnig; }
            set
            {
                if (!_Changed)
                    _Changed = !value.Equals(_p2_LowSupplyWarnig);
                _p2_LowSupplyWarnig = value;
            }
        }

        public virtual int p2_DiscoveryProtocol
        {
            get { return _p2_discoveryProtocol; }
            set
            {
                if (!_Changed)
                    _Changed = !value.Equals(_p2_discoveryProtocol);
                _p2_discoveryProtocol = value;
            }
        }

        public virtual string p_firmwarePatchVersion
        {
            get { return _p_firmwarePatchVersion; }
            set
            {
                if (!_Changed)
                    _Changed = !value.Equals(_p_firmwarePatchVersion);
                _p_firmwarePatchVersion = value;
            }
        }
        #endregion Public Properties

        #region SqlDB Functions

        protected virtual void LoadFromDB()
        {
            // This is an inner join, so a printer with no matching Printer2 row returns nothing
            // and the object keeps its defaults. The id filter sits in the ON clause, which has
            // the same effect as a WHERE filter for an inner join.
            string sqlSelect = "select P.*,P2.p2_ServicePlanMode,P2.p2_LowSupplyWarning,P2.p2_discoveryProtocol from [dbo].[Printer] P inner join [dbo].[Printer2] P2 on p.p_printerID = p2.p2_printerID and P.p_printerID = @p_printerID";
            
            using (SqlConnection connection = new SqlConnection(_ConnectionString))
            using (SqlCommand command = new SqlCommand(sqlSelect, connection))
            {
                command.CommandType = System.Data.CommandType.Text;
                // The value is bound as a parameter, so the id is never concatenated into the SQL
                // text.
                command.Parameters.Add("@p_printerID", System.Data.SqlDbType.Int).Value = _p_printerID;
                command.Connection.Open();
                using (SqlDataReader dr = command.ExecuteReader())
                {
                    // Only the first row is used. p_printerID is expected to select at most one
                    // row.
                    if (dr.Read())
                        SetFromDataReader(dr);
                }
                command.Connection.Close();
            }
        }

        /// <summary>
        /// This writes the backing fields directly, so loading a row does not set _Changed, except
        /// where a line below goes through a property. It returns this, so a caller can create and
        /// fill a Printer in one expression.
        /// </summary>
        protected virtual Printer SetFromDataReader(SqlDataReader dr)
        {
            // The direct casts unbox the object, so each column's SQL type must match exactly: int
            // to int, bigint to long, bit to bool, datetime to DateTime, uniqueidentifier to Guid.
            // A mismatch throws InvalidCastException.
            if (dr["p_printerID"] != System.DBNull.Value) this._p_printerID = (int)dr["p_printerID"];
            if (dr["p_type"] != System.DBNull.Value) this._p_type = (int)dr["p_type"];
            if (dr["p_macAddress"] != System.DBNull.Value) this._p_macAddress = dr["p_macAddress"].ToString();
            if (dr["p_ipAddress"] != System.DBNull.Value) this._p_ipAddress = dr["p_ipAddress"].ToString();
            if (dr["p_ipSort"] != System.DBNull.Value) this._p_ipSort = dr["p_ipSort"].ToString();
            if (dr["p_lastIPAddress"] != System.DBNull.Value) this._p_lastIPAddress = dr["p_lastIPAddress"].ToString();
            if (dr["p_ipAddressChanged"] != System.DBNull.Value) this._p_ipAddressChanged = (bool)dr["p_ipAddressChanged"];
            if (dr["p_subnetAddress"] != System.DBNull.Value) this._p_subnetAddress = dr["p_subnetAddress"].ToString();
            if (dr["p_subnetSort"] != System.DBNull.Value) this._p_subnetSort = dr["p_subnetSort"].ToString();
            if (dr["p_ipxAddress"] != System.DBNull.Value) this._p_ipxAddress = dr["p_ipxAddress"].ToString();
            if (dr["p_ipxNetwork"] != System.DBNull.Value) this._p_ipxNetwork = dr["p_ipxNetwork"].ToString();
            if (dr["p_ipxServerName"] != System.DBNull.Value) this._p_ipxServerName = dr["p_ipxServerName"].ToString();
            if (dr["p_manufacturerID"] != System.DBNull.Value) this._p_manufacturerID = (int)dr["p_manufacturerID"];
            // Assigning the field directly bypasses the p_model setter. An empty model from the
            // database is therefore stored here, even though the setter would ignore it.
            if (dr["p_model"] != System.DBNull.Value) this._p_model = dr["p_model"].ToString();
            if (dr["p_description"] != System.DBNull.Value) this._p_description = dr["p_description"].ToString();
            if (dr["p_sysObjectID"] != System.DBNull.Value) this._p_sysObjectID = dr["p_sysObjectID"].ToString();
            if (dr["p_printerName"] != System.DBNull.Value) this._p_printerName = dr["p_printerName"].ToString();
            if (dr["p_dnsName"] != System.DBNull.Value) this._p_dnsName = dr["p_dnsName"].ToString();
            if (dr["p_serialNumber"] != System.DBNull.Value) this._p_serialNumber = dr["p_serialNumber"].ToString();
            if (dr["p_serialNumberOverride"] != System.DBNull.Value) this._p_serialNumberOverride = (bool)dr["p_serialNumberOverride"];
            if (dr["p_location"] != System.DBNull.Value) this._p_location = dr["p_location"].ToString();
            if (dr["p_statusID"] != System.DBNull.Value) this._p_statusID = (long)dr["p_statusID"];
            if (dr["p_immediateStatusID"] != System.DBNull.Value) this._p_immediateStatusID = (long)dr["p_immediateStatusID"];
            if (dr["p_statusStringID"] != System.DBNull.Value) this._p_statusStringID = (int)dr["p_statusStringID"];
            if (dr["p_icon"] != System.DBNull.Value) this._p_icon = dr["p_icon"].ToString();
            if (dr["p_assetTag"] != System.DBNull.Value) this._p_assetTag = dr["p_assetTag"].ToString();
            if (dr["p_pageCount"] != System.DBNull.Value) this._p_pageCount = (long)dr["p_pageCount"];
            if (dr["p_pageCountUnit"] != System.DBNull.Value) this._p_pageCountUnit = (int)dr["p_pageCountUnit"];
            if (dr["p_pageCountMono"] != System.DBNull.Value) this._p_pageCountMono = (long)dr["p_pageCountMono"];
            if (dr["p_pageCountMonoUnit"] != System.DBNull.Value) this._p_pageCountMonoUnit = (int)dr["p_pageCountMonoUnit"];
            if (dr["p_pageCountColor"] != System.DBNull.Value) this._p_pageCountColor = (long)dr["p_pageCountColor"];
            if (dr["p_pageCountColorUnit"] != System.DBNull.Value) this._p_pageCountColorUnit = (int)dr["p_pageCountColorUnit"];
            if (dr["p_discoveryDate"] != System.DBNull.Value) this._p_discoveryDate = (DateTime)dr["p_discoveryDate"];
            if (dr["p_discoveryMethod"] != System.DBNull.Value) this._p_discoveryMethod = (int)dr["p_discoveryMethod"];
            if (dr["p_lastComm"] != System.DBNull.Value) this._p_lastComm = (DateTime)dr["p_lastComm"];
            if (dr["p_lastCommAttempt"] != System.DBNull.Value) this._p_lastCommAttempt = (DateTime)dr["p_lastCommAttempt"];
            if (dr["p_firmware"] != System.DBNull.Value) this._p_firmware = dr["p_firmware"].ToString();
            if (dr["p_firmwareOverride"] != System.DBNull.Value) this._p_firmwareOverride = (bool)dr["p_firmwareOverride"];
            if (dr["p_getCommunityStr"] != System.DBNull.Value) this._p_getCommunityStr = dr["p_getCommunityStr"].ToString();
            if (dr["p_setCommunityStr"] != System.DBNull.Value) this._p_setCommunityStr = dr["p_setCommunityStr"].ToString();
            if (dr["p_trapCommunityStr"] != System.DBNull.Value) this._p_trapCommunityStr = dr["p_trapCommunityStr"].ToString();
            if (dr["p_colorCapable"] != System.DBNull.Value) this._p_colorCapable = (int)dr["p_colorCapable"];
            if (dr["p_duplexCapable"] != System.DBNull.Value) this._p_duplexCapable = (int)dr["p_duplexCapable"];
            if (dr["p_finishingCap"] != System.DBNull.Value) this._p_finishingCap = (int)dr["p_finishingCap"];
            if (dr["p_advertisedPPM"] != System.DBNull.Value) this._p_advertisedPPM = (int)dr["p_advertisedPPM"];
            if (dr["p_utilizationRate"] != System.DBNull.Value) this._p_utilizationRate = (int)dr["p_utilizationRate"];
            if (dr["p_targetVolume"] != System.DBNull.Value) this._p_targetVolume = (int)dr["p_targetVolume"];
            if (dr["p_copyCount"] != System.DBNull.Value) this._p_copyCount = (long)dr["p_copyCount"];
            if (dr["p_copyCountUnit"] != System.DBNull.Value) this._p_copyCountUnit = (int)dr["p_copyCountUnit"];
            if (dr["p_copyCountMono"] != System.DBNull.Value) this._p_copyCountMono = (long)dr["p_copyCountMono"];
            if (dr["p_copyCountMonoUnit"] != System.DBNull.Value) this._p_copyCountMonoUnit = (int)dr["p_copyCountMonoUnit"];
            if (dr["p_copyCountColor"] != System.DBNull.Value) this._p_copyCountColor = (long)dr["p_copyCountColor"];
            if (dr["p_copyCountColorUnit"] != System.DBNull.Value) this._p_copyCountColorUnit = (int)dr["p_copyCountColorUnit"];
            if (dr["p_printCount"] != System.DBNull.Value) this._p_printCount = (long)dr["p_printCount"];
            if (dr["p_printCountUnit"] != System.DBNull.Value) this._p_printCountUnit = (int)dr["p_printCountUnit"];
            if (dr["p_printCountMono"] != System.DBNull.Value) this._p_printCountMono = (long)dr["p_printCountMono"];
            if (dr["p_printCountMonoUnit"] != System.DBNull.Value) this._p_printCountMonoUnit = (int)dr["p_printCountMonoUnit"];
            if (dr["p_printCountColor"] != System.DBNull.Value) this._p_printCountColor = (long)dr["p_printCountColor"];
            if (dr["p_printCountColorUnit"] != System.DBNull.Value) this._p_printCountColorUnit = (int)dr["p_printCountColorUnit"];
            if (dr["p_scanCount"] != System.DBNull.Value) this._p_scanCount = (long)dr["p_scanCount"];
            if (dr["p_scanCountUnit"] != System.DBNull.Value) this._p_scanCountUnit = (int)dr["p_scanCountUnit"];
            if (dr["p_scanToFileCount"] != System.DBNull.Value) this._p_scanToFileCount = (long)dr["p_scanToFileCount"];
            if (dr["p_scanToFileCountUnit"] != System.DBNull.Value) this._p_scanToFileCountUnit = (int)dr["p_scanToFileCountUnit"];
            if (dr["p_scanToEmailCount"] != System.DBNull.Value) this._p_scanToEmailCount = (long)dr["p_scanToEmailCount"];
            if (dr["p_scanToEmailCountUnit"] != System.DBNull.Value) this._p_scanToEmailCountUnit = (int)dr["p_scanToEmailCountUnit"];
            if (dr["p_scanToFaxCount"] != System.DBNull.Value) this._p_scanToFaxCount = (long)dr["p_scanToFaxCount"];
            if (dr["p_scanToFaxCountUnit"] != System.DBNull.Value) this._p_scanToFaxCountUnit = (int)dr["p_scanToFaxCountUnit"];
            if (dr["p_scanToIFaxCount"] != System.DBNull.Value) this._p_scanToIFaxCount = (long)dr["p_scanToIFaxCount"];
            if (dr["p_scanToIFaxCountUnit"] != System.DBNull.Value) this._p_scanToIFaxCountUnit = (int)dr["p_scanToIFaxCountUnit"];
            if (dr["p_faxCount"] != System.DBNull.Value) this._p_faxCount = (long)dr["p_faxCount"];
            if (dr["p_faxCountUnit"] != System.DBNull.Value) this._p_faxCountUnit = (int)dr["p_faxCountUnit"];
            if (dr["p_faxSentCount"] != System.DBNull.Value) this._p_faxSentCount = (long)dr["p_faxSentCount"];
            if (dr["p_faxSentCountUnit"] != System.DBNull.Value) this._p_faxSentCountUnit = (int)dr["p_faxSentCountUnit"];
            if (dr["p_faxRecvCount"] != System.DBNull.Value) this._p_faxRecvCount = (long)dr["p_faxRecvCount"];
            if (dr["p_faxRecvCountUnit"] != System.DBNull.Value) this._p_faxRecvCountUnit = (int)dr["p_faxRecvCountUnit"];
            if (dr["p_deviceLanguage"] != System.DBNull.Value) this._p_deviceLanguage = dr["p_deviceLanguage"].ToString();
            if (dr["p_prtMibLang"] != System.DBNull.Value) this._p_prtMibLang = dr["p_prtMibLang"].ToString();
            if (dr["p_prtMibCountry"] != System.DBNull.Value) this._p_prtMibCountry = dr["p_prtMibCountry"].ToString();
            if (dr["p_prtConsoleLang"] != System.DBNull.Value) this._p_prtConsoleLang = dr["p_prtConsoleLang"].ToString();
            if (dr["p_prtConsoleCountry"] != System.DBNull.Value) this._p_prtConsoleCountry = dr["p_prtConsoleCountry"].ToString();
            if (dr["p_prtMarkerMarkTech"] != System.DBNull.Value) this._p_prtMarkerMarkTech = (int)dr["p_prtMarkerMarkTech"];
            if (dr["p_hrMemorySize"] != System.DBNull.Value) this._p_hrMemorySize = (int)dr["p_hrMemorySize"];
            if (dr["p_webEnabled"] != System.DBNull.Value) this._p_webEnabled = (int)dr["p_webEnabled"];
            if (dr["p_scanInstalled"] != System.DBNull.Value) this._p_scanInstalled = (int)dr["p_scanInstalled"];
            if (dr["p_advFinisherInstalled"] != System.DBNull.Value) this._p_advFinisherInstalled = (int)dr["p_advFinisherInstalled"];
            if (dr["p_faxInstalled"] != System.DBNull.Value) this._p_faxInstalled = (int)dr["p_faxInstalled"];
            if (dr["p_faxCapable"] != System.DBNull.Value) this._p_faxCapable = (int)dr["p_faxCapable"];
            if (dr["p_trapsInstalled"] != System.DBNull.Value) this._p_trapsInstalled = (int)dr["p_trapsInstalled"];
            if (dr["p_trapsCapable"] != System.DBNull.Value) this._p_trapsCapable = (int)dr["p_trapsCapable"];
            if (dr["p_sysContact"] != System.DBNull.Value) this._p_sysContact = dr["p_sysContact"].ToString();
            if (dr["p_sysUpTime"] != System.DBNull.Value) this._p_sysUpTime = (DateTime)dr["p_sysUpTime"];
            if (dr["p_powerOnCount"] != System.DBNull.Value) this._p_powerOnCount = (long)dr["p_powerOnCount"];
            if (dr["p_deviceTimeZone"] != System.DBNull.Value) this._p_deviceTimeZone = dr["p_deviceTimeZone"].ToString();
            if (dr["p_fixedDiskPresent"] != System.DBNull.Value) this._p_fixedDiskPresent = (int)dr["p_fixedDiskPresent"];
            if (dr["p_fixedDiskSize"] != System.DBNull.Value) this._p_fixedDiskSize = (long)dr["p_fixedDiskSize"];
            if (dr["p_scanFileCapable"] != System.DBNull.Value) this._p_scanFileCapable = (int)dr["p_scanFileCapable"];
            if (dr["p_scanEmailCapable"] != System.DBNull.Value) this._p_scanEmailCapable = (int)dr["p_scanEmailCapable"];
            if (dr["p_scanLanFaxCapable"] != System.DBNull.Value) this._p_scanLanFaxCapable = (int)dr["p_scanLanFaxCapable"];
            if (dr["p_scanIFaxCapable"] != System.DBNull.Value) this._p_scanIFaxCapable = (int)dr["p_scanIFaxCapable"];
            if (dr["p_uniqueID"] != System.DBNull.Value) this._p_uniqueID = (Guid)dr["p_uniqueID"];
            if (dr["p_ipGateway"] != System.DBNull.Value) this._p_ipGateway = dr["p_ipGateway"].ToString();
            if (dr["p_subnetMask"] != System.DBNull.Value) this._p_subnetMask = dr["p_subnetMask"].ToString();
            if (dr["p_colorPPM"] != System.DBNull.Value) this._p_colorPPM = (int)dr["p_colorPPM"];
            if (dr["p_faxDescr"] != System.DBNull.Value) this._p_faxDescr = dr["p_faxDescr"].ToString();
            if (dr["p_faxPhoneNumber"] != System.DBNull.Value) this._p_faxPhoneNumber = dr["p_faxPhoneNumber"].ToString();
            if (dr["p_faxStatusID"] != System.DBNull.Value) this._p_faxStatusID = (long)dr["p_faxStatusID"];
            if (dr["p_faxStatusStringID"] != System.DBNull.Value) this._p_faxStatusStringID = (int)dr["p_faxStatusStringID"];
            if (dr["p_faxIcon"] != System.DBNull.Value) this._p_faxIcon = dr["p_faxIcon"].ToString();
            if (dr["p_scannerDescr"] != System.DBNull.Value) this._p_scannerDescr = dr["p_scannerDescr"].ToString();
            if (dr["p_scannerStatusID"] != System.DBNull.Value) this._p_scannerStatusID = (long)dr["p_scannerStatusID"];
            if (dr["p_scannerStatusStringID"] != System.DBNull.Value) this._p_scannerStatusStringID = (int)dr["p_scannerStatusStringID"];
            if (dr["p_scannerIcon"] != System.DBNull.Value) this._p_scannerIcon = dr["p_scannerIcon"].ToString();
            if (dr["p_printCountDuplex"] != System.DBNull.Value) this._p_printCountDuplex = (long)dr["p_printCountDuplex"];
            if (dr["p_printCountDuplexUnit"] != System.DBNull.Value) this._p_printCountDuplexUnit = (int)dr["p_printCountDuplexUnit"];
            if (dr["p_pageCountDuplex"] != System.DBNull.Value) this._p_pageCountDuplex = (long)dr["p_pageCountDuplex"];
            if (dr["p_pageCountDuplexUnit"] != System.DBNull.Value) this._p_pageCountDuplexUnit = (int)dr["p_pageCountDuplexUnit"];
            if (dr["p_copyCountDuplex"] != System.DBNull.Value) this._p_copyCountDuplex = (long)dr["p_copyCountDuplex"];
            if (dr["p_copyCountDuplexUnit"] != System.DBNull.Value) this._p_copyCountDuplexUnit = (int)dr["p_copyCountDuplexUnit"];
            if (dr["p_duplexPct"] != System.DBNull.Value) this._p_duplexPct = (int)dr["p_duplexPct"];
            if (dr["p_customerAssetNumber"] != System.DBNull.Value) this._p_customerAssetNumber = dr["p_customerAssetNumber"].ToString();
            if (dr["p_obrefenAssetNumber"] != System.DBNull.Value) this._p_obrefenAssetNumber = dr["p_obrefenAssetNumber"].ToString();
            if (dr["p_discoveryType"] != System.DBNull.Value) this._p_discoveryType = (int)dr["p_discoveryType"];
            if (dr["p_totalImpressionsCount"] != System.DBNull.Value) this._p_totalImpressionsCount = (long)dr["p_totalImpressionsCount"];
            if (dr["p_totalImpressionsCountUnit"] != System.DBNull.Value) this._p_totalImpressionsCountUnit = (int)dr["p_totalImpressionsCountUnit"];
            if (dr["p_managed"] != System.DBNull.Value) this._p_managed = (bool)dr["p_managed"];
            if (dr["p_associationID"] != System.DBNull.Value) this._p_associationID = dr["p_associationID"].ToString();
            if (dr["p_serialNumberScrubbed"] != System.DBNull.Value) this._p_serialNumberScrubbed = dr["p_serialNumberScrubbed"].ToString();
            if (dr["p_lastModified"] != System.DBNull.Value) this._p_lastModified = (DateTime)dr["p_lastModified"];
            if (dr["p_basicMeterReadDate"] != System.DBNull.Value) this._p_basicMeterReadDate = (DateTime)dr["p_basicMeterReadDate"];
            if (dr["p_inBillingUnit"] != System.DBNull.Value) this._p_inBillingUnit = (bool)dr["p_inBillingUnit"];
            if (dr["p_lockdown"] != System.DBNull.Value) this._p_lockdown = (bool)dr["p_lockdown"];
            if (dr["p_pagePackPINCapable"] != System.DBNull.Value) this._p_pagePackPINCapable = (int)dr["p_pagePackPINCapable"];
            if (dr["p_pagePackPINEnabled"] != System.DBNull.Value) this._p_pagePackPINEnabled = (int)dr["p_pagePackPINEnabled"];
            if (dr["p_pagePackPINService"] != System.DBNull.Value) this._p_pagePackPINService = (int)dr["p_pagePackPINService"];
            if (dr["p_ppPIN"] != System.DBNull.Value) this._p_ppPIN = dr["p_ppPIN"].ToString();
            if (dr["p_suppliesRetrieved"] != System.DBNull.Value) this._p_suppliesRetrieved = (bool)dr["p_suppliesRetrieved"];
            if (dr["p_faxPhoneNumber2"] != System.DBNull.Value) this._p_faxPhoneNumber2 = dr["p_faxPhoneNumber2"].ToString();
            if (dr["p_prtLUIKeyboardLang"] != System.DBNull.Value) this._p_prtLUIKeyboardLang = dr["p_prtLUIKeyboardLang"].ToString();
            // Convert.ToInt32 accepts any convertible column type, for example a string such as
            // "1" or a smallint. It does not require an exact int.
            if (dr["p_prtAllowFeatureInstallationFile"] != System.DBNull.Value) this._p_prtAllowFeatureInstallationFile = Convert.ToInt32(dr["p_prtAllowFeatureInstallationFile"]);
            // This line goes through the p_accountEnabled property, not the field. A loaded value
            // other than the current -1 (for example 0 or 1) therefore sets _Changed during the
            // load.
            if (dr["p_accountEnabled"] != System.DBNull.Value) this.p_accountEnabled = Convert.ToInt32(dr["p_accountEnabled"]);
            if (dr["p_HttpsConfigured"] != System.DBNull.Value) this._p_HttpsConfigured = (int)dr["p_HttpsConfigured"];
            if (dr["p_LastCertificateOperation"] != System.DBNull.Value) this._p_LastCertificateOperation = (int)dr["p_LastCertificateOperation"];
            if (dr["p_HttpCertificateName"] != System.DBNull.Value) this._p_HttpCertificateName = dr["p_HttpCertificateName"].ToString();

            //CWW-802.1x
            if (dr["p_802Dot1xConfigured"] != System.DBNull.Value) this._p_802Dot1xConfigured = (int)dr["p_802Dot1xConfigured"];
            if (dr["p_802Dot1xCertificateName"] != System.DBNull.Value) this._p_802Dot1xCertificateName = dr["p_802Dot1xCertificateName"].ToString();
            if (dr["p_802Dot1xCertificateExpiratrion"] != System.DBNull.Value) this._p_802Dot1xCertificateExpiratrion= (DateTime)dr["p_802Dot1xCertificateExpiratrion"];
            if (dr["p_HttpsCertificateExpiratrion"] != System.DBNull.Value) this._p_HttpsCertificateExpiratrion = (DateTime)dr["p_HttpsCertificateExpiratrion"];
            if (dr["p_Last802Dot1xCertificateOperation"] != System.DBNull.Value) this._p_Last802Dot1xCertificateOperation = (int)dr["p_Last802Dot1xCertificateOperation"];

            // These three columns come from Printer2 through the join. Any reader passed in here
            // must include them, or the indexer throws IndexOutOfRangeException.
            if (dr["p2_ServicePlanMode"] != System.DBNull.Value) this._p2_ServciePlanMode = Convert.ToInt32(dr["p2_ServicePlanMode"]);
            if (dr["p2_LowSupplyWarning"] != System.DBNull.Value) this._p2_LowSupplyWarnig = Convert.ToInt32(dr["p2_LowSupplyWarning"]);
            if (dr["p2_discoveryProtocol"] != System.DBNull.Value) this._p2_discoveryProtocol = Convert.ToInt32(dr["p2_discoveryProtocol"]);
            // Convert.ToString is used here, so the column may be any type and is turned into
            // text.
            if (dr["p_firmwarePatchVersion"] != System.DBNull.Value) this._p_firmwarePatchVersion = Convert.ToString(dr["p_firmwarePatchVersion"]);

            return this;
        }

        /// <summary>
        /// Nothing is written unless a setter saw a different value. Values changed only by
        /// SetFromDataReader are not saved.
        /// </summary>
        public virtual void Save()
        {
            if (_Changed)
            {
                SaveToDB();
            }
        }

        protected virtual void SaveToDB()
        {
            StringBuilder sqlIdentity = new StringBuilder();
            // For a new record, _p_printerID is -1, so this check fails and the INSERT branch
            // runs.
            sqlIdentity.AppendLine("if not exists(select p_printerID from [dbo].[Printer] where p_printerID = @p_printerID)");
            sqlIdentity.AppendLine("BEGIN");
            // p_printerID is not in the insert column list. The database assigns it, and it is
            // read back from @@Identity below.
            sqlIdentity.AppendLine("  INSERT INTO [dbo].[Printer] (");
            sqlIdentity.AppendLine("p_type,");
            sqlIdentity.AppendLine("p_macAddress,");
            sqlIdentity.AppendLine("p_ipAddress,");
            sqlIdentity.AppendLine("p_ipSort,");
            sqlIdentity.AppendLine("p_lastIPAddress,");
            sqlIdentity.AppendLine("p_ipAddressChanged,");
            sqlIdentity.AppendLine("p_subnetAddress,");
            sqlIdentity.AppendLine("p_subnetSort,");
            sqlIdentity.AppendLine("p_ipxAddress,");
            sqlIdentity.AppendLine("p_ipxNetwork,");
            sqlIdentity.AppendLine("p_ipxServerName,");
            sqlIdentity.AppendLine("p_manufacturerID,");
            sqlIdentity.AppendLine("p_model,");
            sqlIdentity.AppendLine("p_description,");
            sqlIdentity.AppendLine("p_sysObjectID,");
            sqlIdentity.AppendLine("p_printerName,");
            sqlIdentity.AppendLine("p_dnsName,");
            sqlIdentity.AppendLine("p_serialNumber,");
            sqlIdentity.AppendLine("p_serialNumberOverride,");
            sqlIdentity.AppendLine("p_location,");
            sqlIdentity.AppendLine("p_statusID,");
            sqlIdentity.AppendLine("p_immediateStatusID,");
            sqlIdentity.AppendLine("p_statusStringID,");
            sqlIdentity.AppendLine("p_icon,");
            sqlIdentity.AppendLine("p_assetTag,");
            sqlIdentity.AppendLine("p_pageCount,");
            sqlIdentity.AppendLine("p_pageCountUnit,");
            sqlIdentity.AppendLine("p_pageCountMono,");
            sqlIdentity.AppendLine("p_pageCountMonoUnit,");
            sqlIdentity.AppendLine("p_pageCountColor,");
            sqlIdentity.AppendLine("p_pageCountColorUnit,");
            sqlIdentity.AppendLine("p_discoveryDate,");
            sqlIdentity.AppendLine("p_discoveryMethod,");
            sqlIdentity.AppendLine("p_lastComm,");
            sqlIdentity.AppendLine("p_lastCommAttempt,");
            sqlIdentity.AppendLine("p_firmware,");
            sqlIdentity.AppendLine("p_firmwareOverride,");
            sqlIdentity.AppendLine("p_getCommunityStr,");
            sqlIdentity.AppendLine("p_setCommunityStr,");
            sqlIdentity.AppendLine("p_trapCommunityStr,");
            sqlIdentity.AppendLine("p_colorCapable,");
            sqlIdentity.AppendLine("p_duplexCapable,");
            sqlIdentity.AppendLine("p_finishingCap,");
            sqlIdentity.AppendLine("p_advertisedPPM,");
            sqlIdentity.AppendLine("p_utilizationRate,");
            sqlIdentity.AppendLine("p_targetVolume,");
            sqlIdentity.AppendLine("p_copyCount,");
            sqlIdentity.AppendLine("p_copyCountUnit,");
            sqlIdentity.AppendLine("p_copyCountMono,");
            sqlIdentity.AppendLine("p_copyCountMonoUnit,");
            sqlIdentity.AppendLine("p_copyCountColor,");
            sqlIdentity.AppendLine("p_copyCountColorUnit,");
            sqlIdentity.AppendLine("p_printCount,");
            sqlIdentity.AppendLine("p_printCountUnit,");
            sqlIdentity.AppendLine("p_printCountMono,");
            sqlIdentity.AppendLine("p_printCountMonoUnit,");
            sqlIdentity.AppendLine("p_printCountColor,");
            sqlIdentity.AppendLine("p_printCountColorUnit,");
            sqlIdentity.AppendLine("p_scanCount,");
            sqlIdentity.AppendLine("p_scanCountUnit,");
            sqlIdentity.AppendLine("p_scanToFileCount,");
            sqlIdentity.AppendLine("p_scanToFileCountUnit,");
            sqlIdentity.AppendLine("p_scanToEmailCount,");
            sqlIdentity.AppendLine("p_scanToEmailCountUnit,");
            sqlIdentity.AppendLine("p_scanToFaxCount,");
            sqlIdentity.AppendLine("p_scanToFaxCountUnit,");
            sqlIdentity.AppendLine("p_scanToIFaxCount,");
            sqlIdentity.AppendLine("p_scanToIFaxCountUnit,");
            sqlIdentity.AppendLine("p_faxCount,");
            sqlIdentity.AppendLine("p_faxCountUnit,");
            sqlIdentity.AppendLine("p_faxSentCount,");
            sqlIdentity.AppendLine("p_faxSentCountUnit,");
            sqlIdentity.AppendLine("p_faxRecvCount,");
            sqlIdentity.AppendLine("p_faxRecvCountUnit,");
            sqlIdentity.AppendLine("p_deviceLanguage,");
            sqlIdentity.AppendLine("p_prtMibLang,");
            sqlIdentity.AppendLine("p_prtMibCountry,");
            sqlIdentity.AppendLine("p_prtConsoleLang,");
            sqlIdentity.AppendLine("p_prtConsoleCountry,");
            sqlIdentity.AppendLine("p_prtMarkerMarkTech,");
            sqlIdentity.AppendLine("p_hrMemorySize,");
            sqlIdentity.AppendLine("p_webEnabled,");
            sqlIdentity.AppendLine("p_scanInstalled,");
            sqlIdentity.AppendLine("p_advFinisherInstalled,");
            sqlIdentity.AppendLine("p_faxInstalled,");
            sqlIdentity.AppendLine("p_faxCapable,");
            sqlIdentity.AppendLine("p_trapsInstalled,");
            sqlIdentity.AppendLine("p_trapsCapable,");
            sqlIdentity.AppendLine("p_sysContact,");
            sqlIdentity.AppendLine("p_sysUpTime,");
            sqlIdentity.AppendLine("p_powerOnCount,");
            sqlIdentity.AppendLine("p_deviceTimeZone,");
            sqlIdentity.AppendLine("p_fixedDiskPresent,");
            sqlIdentity.AppendLine("p_fixedDiskSize,");
            sqlIdentity.AppendLine("p_scanFileCapable,");
            sqlIdentity.AppendLine("p_scanEmailCapable,");
            sqlIdentity.AppendLine("p_scanLanFaxCapable,");
            sqlIdentity.AppendLine("p_scanIFaxCapable,");
            sqlIdentity.AppendLine("p_uniqueID,");
            sqlIdentity.AppendLine("p_ipGateway,");
            sqlIdentity.AppendLine("p_subnetMask,");
            sqlIdentity.AppendLine("p_colorPPM,");
            sqlIdentity.AppendLine("p_faxDescr,");
            sqlIdentity.AppendLine("p_faxPhoneNumber,");
            sqlIdentity.AppendLine("p_faxStatusID,");
            sqlIdentity.AppendLine("p_faxStatusStringID,");
            sqlIdentity.AppendLine("p_faxIcon,");
            sqlIdentity.AppendLine("p_scannerDescr,");
            sqlIdentity.AppendLine("p_scannerStatusID,");
            sqlIdentity.AppendLine("p_scannerStatusStringID,");
            sqlIdentity.AppendLine("p_scannerIcon,");
            sqlIdentity.AppendLine("p_printCountDuplex,");
            sqlIdentity.AppendLine("p_printCountDuplexUnit,");
            sqlIdentity.AppendLine("p_pageCountDuplex,");
            sqlIdentity.AppendLine("p_pageCountDuplexUnit,");
            sqlIdentity.AppendLine("p_copyCountDuplex,");
            sqlIdentity.AppendLine("p_copyCountDuplexUnit,");
            sqlIdentity.AppendLine("p_duplexPct,");
            sqlIdentity.AppendLine("p_customerAssetNumber,");
            sqlIdentity.AppendLine("p_obrefenAssetNumber,");
            sqlIdentity.AppendLine("p_discoveryType,");
            sqlIdentity.AppendLine("p_totalImpressionsCount,");
            sqlIdentity.AppendLine("p_totalImpressionsCountUnit,");
            sqlIdentity.AppendLine("p_managed,");
            sqlIdentity.AppendLine("p_associationID,");
            sqlIdentity.AppendLine("p_serialNumberScrubbed,");
            sqlIdentity.AppendLine("p_lastModified,");
            sqlIdentity.AppendLine("p_basicMeterReadDate,");
            sqlIdentity.AppendLine("p_inBillingUnit,");
            sqlIdentity.AppendLine("p_lockdown,");
            sqlIdentity.AppendLine("p_pagePackPINCapable,");
            sqlIdentity.AppendLine("p_pagePackPINEnabled,");
            sqlIdentity.AppendLine("p_pagePackPINService,");
            sqlIdentity.AppendLine("p_ppPIN,");
            sqlIdentity.AppendLine("p_suppliesRetrieved,");
            sqlIdentity.AppendLine("p_faxPhoneNumber2,");
            sqlIdentity.AppendLine("p_prtLUIKeyboardLang,");
            sqlIdentity.AppendLine("p_prtAllowFeatureInstallationFile,");
            sqlIdentity.AppendLine("p_accountEnabled,");
            sqlIdentity.AppendLine("p_HttpsConfigured,");
            sqlIdentity.AppendLine("p_HttpCertificateName,");
            sqlIdentity.AppendLine("p_LastCertificateOperation,");
            sqlIdentity.AppendLine("p_802Dot1xConfigured,");
            sqlIdentity.AppendLine("p_802Dot1xCertificateName,");
            sqlIdentity.AppendLine("p_802Dot1xCertificateExpiratrion,");
            sqlIdentity.AppendLine("p_HttpsCertificateExpiratrion,");
            // The column list and the values list must stay in the same order and have the same
            // length. A column added to one list must be added at the same position in the other.
            sqlIdentity.AppendLine("p_Last802Dot1xCertificateOperation");
            sqlIdentity.AppendLine(") values (");
            sqlIdentity.AppendLine("@p_type,");
            sqlIdentity.AppendLine("@p_macAddress,");
            sqlIdentity.AppendLine("@p_ipAddress,");
            sqlIdentity.AppendLine("@p_ipSort,");
            sqlIdentity.AppendLine("@p_lastIPAddress,");
            sqlIdentity.AppendLine("@p_ipAddressChanged,");
            sqlIdentity.AppendLine("@p_subnetAddress,");
            sqlIdentity.AppendLine("@p_subnetSort,");
            sqlIdentity.AppendLine("@p_ipxAddress,");
            sqlIdentity.AppendLine("@p_ipxNetwork,");
            sqlIdentity.AppendLine("@p_ipxServerName,");
            sqlIdentity.AppendLine("@p_manufacturerID,");
            sqlIdentity.AppendLine("@p_model,");
            sqlIdentity.AppendLine("@p_description,");
            sqlIdentity.AppendLine("@p_sysObjectID,");
            sqlIdentity.AppendLine("@p_printerName,");
            sqlIdentity.AppendLine("@p_dnsName,");
            sqlIdentity.AppendLine("@p_serialNumber,");
            sqlIdentity.AppendLine("@p_serialNumberOverride,");
            sqlIdentity.AppendLine("@p_location,");
            sqlIdentity.AppendLine("@p_statusID,");
            sqlIdentity.AppendLine("@p_immediateStatusID,");
            sqlIdentity.AppendLine("@p_statusStringID,");
            sqlIdentity.AppendLine("@p_icon,");
            sqlIdentity.AppendLine("@p_assetTag,");
            sqlIdentity.AppendLine("@p_pageCount,");
            sqlIdentity.AppendLine("@p_pageCountUnit,");
            sqlIdentity.AppendLine("@p_pageCountMono,");
            sqlIdentity.AppendLine("@p_pageCountMonoUnit,");
            sqlIdentity.AppendLine("@p_pageCountColor,");
            sqlIdentity.AppendLine("@p_pageCountColorUnit,");
            sqlIdentity.AppendLine("@p_discoveryDate,");
            sqlIdentity.AppendLine("@p_discoveryMethod,");
            sqlIdentity.AppendLine("@p_lastComm,");
            sqlIdentity.AppendLine("@p_lastCommAttempt,");
            sqlIdentity.AppendLine("@p_firmware,");
            sqlIdentity.AppendLine("@p_firmwareOverride,");
            sqlIdentity.AppendLine("@p_getCommunityStr,");
            sqlIdentity.AppendLine("@p_setCommunityStr,");
            sqlIdentity.AppendLine("@p_trapCommunityStr,");
            sqlIdentity.AppendLine("@p_colorCapable,");
            sqlIdentity.AppendLine("@p_duplexCapable,");
            sqlIdentity.AppendLine("@p_finishingCap,");
            sqlIdentity.AppendLine("@p_advertisedPPM,");
            sqlIdentity.AppendLine("@p_utilizationRate,");
            sqlIdentity.AppendLine("@p_targetVolume,");
            sqlIdentity.AppendLine("@p_copyCount,");
            sqlIdentity.AppendLine("@p_copyCountUnit,");
            sqlIdentity.AppendLine("@p_copyCountMono,");
            sqlIdentity.AppendLine("@p_copyCountMonoUnit,");
            sqlIdentity.AppendLine("@p_copyCountColor,");
            sqlIdentity.AppendLine("@p_copyCountColorUnit,");
            sqlIdentity.AppendLine("@p_printCount,");
            sqlIdentity.AppendLine("@p_printCountUnit,");
            sqlIdentity.AppendLine("@p_printCountMono,");
            sqlIdentity.AppendLine("@p_printCountMonoUnit,");
            sqlIdentity.AppendLine("@p_printCountColor,");
            sqlIdentity.AppendLine("@p_printCountColorUnit,");
            sqlIdentity.AppendLine("@p_scanCount,");
            sqlIdentity.AppendLine("@p_scanCountUnit,");
            sqlIdentity.AppendLine("@p_scanToFileCount,");
            sqlIdentity.AppendLine("@p_scanToFileCountUnit,");
            sqlIdentity.AppendLine("@p_scanToEmailCount,");
            sqlIdentity.AppendLine("@p_scanToEmailCountUnit,");
            sqlIdentity.AppendLine("@p_scanToFaxCount,");
            sqlIdentity.AppendLine("@p_scanToFaxCountUnit,");
            sqlIdentity.AppendLine("@p_scanToIFaxCount,");
            sqlIdentity.AppendLine("@p_scanToIFaxCountUnit,");
            sqlIdentity.AppendLine("@p_faxCount,");
            sqlIdentity.AppendLine("@p_faxCountUnit,");
            sqlIdentity.AppendLine("@p_faxSentCount,");
            sqlIdentity.AppendLine("@p_faxSentCountUnit,");
            sqlIdentity.AppendLine("@p_faxRecvCount,");
            sqlIdentity.AppendLine("@p_faxRecvCountUnit,");
            sqlIdentity.AppendLine("@p_deviceLanguage,");
            sqlIdentity.AppendLine("@p_prtMibLang,");
            sqlIdentity.AppendLine("@p_prtMibCountry,");
            sqlIdentity.AppendLine("@p_prtConsoleLang,");
            sqlIdentity.AppendLine("@p_prtConsoleCountry,");
            sqlIdentity.AppendLine("@p_prtMarkerMarkTech,");
            sqlIdentity.AppendLine("@p_hrMemorySize,");
            sqlIdentity.AppendLine("@p_webEnabled,");
            sqlIdentity.AppendLine("@p_scanInstalled,");
            sqlIdentity.AppendLine("@p_advFinisherInstalled,");
            sqlIdentity.AppendLine("@p_faxInstalled,");
            sqlIdentity.AppendLine("@p_faxCapable,");
            sqlIdentity.AppendLine("@p_trapsInstalled,");
            sqlIdentity.AppendLine("@p_trapsCapable,");
            sqlIdentity.AppendLine("@p_sysContact,");
            sqlIdentity.AppendLine("@p_sysUpTime,");
            sqlIdentity.AppendLine("@p_powerOnCount,");
            sqlIdentity.AppendLine("@p_deviceTimeZone,");
            sqlIdentity.AppendLine("@p_fixedDiskPresent,");
            sqlIdentity.AppendLine("@p_fixedDiskSize,");
            sqlIdentity.AppendLine("@p_scanFileCapable,");
            sqlIdentity.AppendLine("@p_scanEmailCapable,");
            sqlIdentity.AppendLine("@p_scanLanFaxCapable,");
            sqlIdentity.AppendLine("@p_scanIFaxCapable,");
            sqlIdentity.AppendLine("@p_uniqueID,");
            sqlIdentity.AppendLine("@p_ipGateway,");
            sqlIdentity.AppendLine("@p_subnetMask,");
            sqlIdentity.AppendLine("@p_colorPPM,");
            sqlIdentity.AppendLine("@p_faxDescr,");
            sqlIdentity.AppendLine("@p_faxPhoneNumber,");
            sqlIdentity.AppendLine("@p_faxStatusID,");
            sqlIdentity.AppendLine("@p_faxStatusStringID,");
            sqlIdentity.AppendLine("@p_faxIcon,");
            sqlIdentity.AppendLine("@p_scannerDescr,");
            sqlIdentity.AppendLine("@p_scannerStatusID,");
            sqlIdentity.AppendLine("@p_scannerStatusStringID,");
            sqlIdentity.AppendLine("@p_scannerIcon,");
            sqlIdentity.AppendLine("@p_printCountDuplex,");
            sqlIdentity.AppendLine("@p_printCountDuplexUnit,");
            sqlIdentity.AppendLine("@p_pageCountDuplex,");
            sqlIdentity.AppendLine("@p_pageCountDuplexUnit,");
            sqlIdentity.AppendLine("@p_copyCountDuplex,");
            sqlIdentity.AppendLine("@p_copyCountDuplexUnit,");
            sqlIdentity.AppendLine("@p_duplexPct,");
            sqlIdentity.AppendLine("@p_customerAssetNumber,");
            sqlIdentity.AppendLine("@p_obrefenAssetNumber,");
            sqlIdentity.AppendLine("@p_discoveryType,");
            sqlIdentity.AppendLine("@p_totalImpressionsCount,");
            sqlIdentity.AppendLine("@p_totalImpressionsCountUnit,");
            sqlIdentity.AppendLine("@p_managed,");
            sqlIdentity.AppendLine("@p_associationID,");
            sqlIdentity.AppendLine("@p_serialNumberScrubbed,");
            sqlIdentity.AppendLine("@p_lastModified,");
            sqlIdentity.AppendLine("@p_basicMeterReadDate,");
            sqlIdentity.AppendLine("@p_inBillingUnit,");
            sqlIdentity.AppendLine("@p_lockdown,");
            sqlIdentity.AppendLine("@p_pagePackPINCapable,");
            sqlIdentity.AppendLine("@p_pagePackPINEnabled,");
            sqlIdentity.AppendLine("@p_pagePackPINService,");
            sqlIdentity.AppendLine("@p_ppPIN,");
            sqlIdentity.AppendLine("@p_suppliesRetrieved,");
            sqlIdentity.AppendLine("@p_faxPhoneNumber2,");
            sqlIdentity.AppendLine("@p_prtLUIKeyboardLang,");
            sqlIdentity.AppendLine("@p_prtAllowFeatureInstallationFile,");
            sqlIdentity.AppendLine("@p_accountEnabled,");
            sqlIdentity.AppendLine("@p_HttpsConfigured,");
            sqlIdentity.AppendLine("@p_HttpCertificateName,");
            sqlIdentity.AppendLine("@p_LastCertificateOperation,");
            sqlIdentity.AppendLine("@p_802Dot1xConfigured,");
            sqlIdentity.AppendLine("@p_802Dot1xCertificateName,");
            sqlIdentity.AppendLine("@p_802Dot1xCertificateExpiratrion,");
            sqlIdentity.AppendLine("@p_HttpsCertificateExpiratrion,");
            sqlIdentity.AppendLine("@p_Last802Dot1xCertificateOperation");
            sqlIdentity.AppendLine(")");
            sqlIdentity.AppendLine("END");
            sqlIdentity.AppendLine("ELSE");
            sqlIdentity.AppendLine("BEGIN");
            // The UPDATE rewrites every column listed, not just the ones that changed. The current
            // in-memory values replace whatever is stored.
            sqlIdentity.AppendLine("UPDATE [dbo].[Printer] SET ");
            sqlIdentity.AppendLine("p_type = @p_type,");
            sqlIdentity.AppendLine("p_macAddress = @p_macAddress,");
            sqlIdentity.AppendLine("p_ipAddress = @p_ipAddress,");
            sqlIdentity.AppendLine("p_ipSort = @p_ipSort,");
            sqlIdentity.AppendLine("p_lastIPAddress = @p_lastIPAddress,");
            sqlIdentity.AppendLine("p_ipAddressChanged = @p_ipAddressChanged,");
            sqlIdentity.AppendLine("p_subnetAddress = @p_subnetAddress,");
            sqlIdentity.AppendLine("p_subnetSort = @p_subnetSort,");
            sqlIdentity.AppendLine("p_ipxAddress = @p_ipxAddress,");
            sqlIdentity.AppendLine("p_ipxNetwork = @p_ipxNetwork,");
            sqlIdentity.AppendLine("p_ipxServerName = @p_ipxServerName,");
            sqlIdentity.AppendLine("p_manufacturerID = @p_manufacturerID,");
            sqlIdentity.AppendLine("p_model = @p_model,");
            sqlIdentity.AppendLine("p_description = @p_description,");
            sqlIdentity.AppendLine("p_sysObjectID = @p_sysObjectID,");
            sqlIdentity.AppendLine("p_printerName = @p_printerName,");
            sqlIdentity.AppendLine("p_dnsName = @p_dnsName,");
            sqlIdentity.AppendLine("p_serialNumber = @p_serialNumber,");
            sqlIdentity.AppendLine("p_serialNumberOverride = @p_serialNumberOverride,");
            sqlIdentity.AppendLine("p_location = @p_location,");
            sqlIdentity.AppendLine("p_statusID = @p_statusID,");
            sqlIdentity.AppendLine("p_immediateStatusID = @p_immediateStatusID,");
            sqlIdentity.AppendLine("p_statusStringID = @p_statusStringID,");
            sqlIdentity.AppendLine("p_icon = @p_icon,");
            sqlIdentity.AppendLine("p_assetTag = @p_assetTag,");
            sqlIdentity.AppendLine("p_pageCount = @p_pageCount,");
            sqlIdentity.AppendLine("p_pageCountUnit = @p_pageCountUnit,");
            sqlIdentity.AppendLine("p_pageCountMono = @p_pageCountMono,");
            sqlIdentity.AppendLine("p_pageCountMonoUnit = @p_pageCountMonoUnit,");
            sqlIdentity.AppendLine("p_pageCountColor = @p_pageCountColor,");
            sqlIdentity.AppendLine("p_pageCountColorUnit = @p_pageCountColorUnit,");
            sqlIdentity.AppendLine("p_discoveryDate = @p_discoveryDate,");
            sqlIdentity.AppendLine("p_discoveryMethod = @p_discoveryMethod,");
            sqlIdentity.AppendLine("p_lastComm = @p_lastComm,");
            sqlIdentity.AppendLine("p_lastCommAttempt = @p_lastCommAttempt,");
            sqlIdentity.AppendLine("p_firmware = @p_firmware,");
            sqlIdentity.AppendLine("p_firmwareOverride = @p_firmwareOverride,");
            sqlIdentity.AppendLine("p_getCommunityStr = @p_getCommunityStr,");
            sqlIdentity.AppendLine("p_setCommunityStr = @p_setCommunityStr,");
            sqlIdentity.AppendLine("p_trapCommunityStr = @p_trapCommunityStr,");
            sqlIdentity.AppendLine("p_colorCapable = @p_colorCapable,");
            sqlIdentity.AppendLine("p_duplexCapable = @p_duplexCapable,");
            sqlIdentity.AppendLine("p_finishingCap = @p_finishingCap,");
            sqlIdentity.AppendLine("p_advertisedPPM = @p_advertisedPPM,");
            sqlIdentity.AppendLine("p_utilizationRate = @p_utilizationRate,");
            sqlIdentity.AppendLine("p_targetVolume = @p_targetVolume,");
            sqlIdentity.AppendLine("p_copyCount = @p_copyCount,");
            sqlIdentity.AppendLine("p_copyCountUnit = @p_copyCountUnit,");
            sqlIdentity.AppendLine("p_copyCountMono = @p_copyCountMono,");
            sqlIdentity.AppendLine("p_copyCountMonoUnit = @p_copyCountMonoUnit,");
            sqlIdentity.AppendLine("p_copyCountColor = @p_copyCountColor,");
            sqlIdentity.AppendLine("p_copyCountColorUnit = @p_copyCountColorUnit,");
            sqlIdentity.AppendLine("p_printCount = @p_printCount,");
            sqlIdentity.AppendLine("p_printCountUnit = @p_printCountUnit,");
            sqlIdentity.AppendLine("p_printCountMono = @p_printCountMono,");
            sqlIdentity.AppendLine("p_printCountMonoUnit = @p_printCountMonoUnit,");
            sqlIdentity.AppendLine("p_printCountColor = @p_printCountColor,");
            sqlIdentity.AppendLine("p_printCountColorUnit = @p_printCountColorUnit,");
            sqlIdentity.AppendLine("p_scanCount = @p_scanCount,");
            sqlIdentity.AppendLine("p_scanCountUnit = @p_scanCountUnit,");
            sqlIdentity.AppendLine("p_scanToFileCount = @p_scanToFileCount,");
            sqlIdentity.AppendLine("p_scanToFileCountUnit = @p_scanToFileCountUnit,");
            sqlIdentity.AppendLine("p_scanToEmailCount = @p_scanToEmailCount,");
            sqlIdentity.AppendLine("p_scanToEmailCountUnit = @p_scanToEmailCountUnit,");
            sqlIdentity.AppendLine("p_scanToFaxCount = @p_scanToFaxCount,");
            sqlIdentity.AppendLine("p_scanToFaxCountUnit = @p_scanToFaxCountUnit,");
            sqlIdentity.AppendLine("p_scanToIFaxCount = @p_scanToIFaxCount,");
            sqlIdentity.AppendLine("p_scanToIFaxCountUnit = @p_scanToIFaxCountUnit,");
            sqlIdentity.AppendLine("p_faxCount = @p_faxCount,");
            sqlIdentity.AppendLine("p_faxCountUnit = @p_faxCountUnit,");
            sqlIdentity.AppendLine("p_faxSentCount = @p_faxSentCount,");
            sqlIdentity.AppendLine("p_faxSentCountUnit = @p_faxSentCountUnit,");
            sqlIdentity.AppendLine("p_faxRecvCount = @p_faxRecvCount,");
            sqlIdentity.AppendLine("p_faxRecvCountUnit = @p_faxRecvCountUnit,");
            sqlIdentity.AppendLine("p_deviceLanguage = @p_deviceLanguage,");
            sqlIdentity.AppendLine("p_prtMibLang = @p_prtMibLang,");
            sqlIdentity.AppendLine("p_prtMibCountry = @p_prtMibCountry,");
            sqlIdentity.AppendLine("p_prtConsoleLang = @p_prtConsoleLang,");
            sqlIdentity.AppendLine("p_prtConsoleCountry = @p_prtConsoleCountry,");
            sqlIdentity.AppendLine("p_prtMarkerMarkTech = @p_prtMarkerMarkTech,");
            sqlIdentity.AppendLine("p_hrMemorySize = @p_hrMemorySize,");
            sqlIdentity.AppendLine("p_webEnabled = @p_webEnabled,");
            sqlIdentity.AppendLine("p_scanInstalled = @p_scanInstalled,");
            sqlIdentity.AppendLine("p_advFinisherInstalled = @p_advFinisherInstalled,");
            sqlIdentity.AppendLine("p_faxInstalled = @p_faxInstalled,");
            sqlIdentity.AppendLine("p_faxCapable = @p_faxCapable,");
            sqlIdentity.AppendLine("p_trapsInstalled = @p_trapsInstalled,");
            sqlIdentity.AppendLine("p_trapsCapable = @p_trapsCapable,");
            sqlIdentity.AppendLine("p_sysContact = @p_sysContact,");
            sqlIdentity.AppendLine("p_sysUpTime = @p_sysUpTime,");
            sqlIdentity.AppendLine("p_powerOnCount = @p_powerOnCount,");
            sqlIdentity.AppendLine("p_deviceTimeZone = @p_deviceTimeZone,");
            sqlIdentity.AppendLine("p_fixedDiskPresent = @p_fixedDiskPresent,");
            sqlIdentity.AppendLine("p_fixedDiskSize = @p_fixedDiskSize,");
            sqlIdentity.AppendLine("p_scanFileCapable = @p_scanFileCapable,");
            sqlIdentity.AppendLine("p_scanEmailCapable = @p_scanEmailCapable,");
            sqlIdentity.AppendLine("p_scanLanFaxCapable = @p_scanLanFaxCapable,");
            sqlIdentity.AppendLine("p_scanIFaxCapable = @p_scanIFaxCapable,");
            sqlIdentity.AppendLine("p_uniqueID = @p_uniqueID,");
            sqlIdentity.AppendLine("p_ipGateway = @p_ipGateway,");
            sqlIdentity.AppendLine("p_subnetMask = @p_subnetMask,");
            sqlIdentity.AppendLine("p_colorPPM = @p_colorPPM,");
            sqlIdentity.AppendLine("p_faxDescr = @p_faxDescr,");
            sqlIdentity.AppendLine("p_faxPhoneNumber = @p_faxPhoneNumber,");
            sqlIdentity.AppendLine("p_faxStatusID = @p_faxStatusID,");
            sqlIdentity.AppendLine("p_faxStatusStringID = @p_faxStatusStringID,");
            sqlIdentity.AppendLine("p_faxIcon = @p_faxIcon,");
            sqlIdentity.AppendLine("p_scannerDescr = @p_scannerDescr,");
            sqlIdentity.AppendLine("p_scannerStatusID = @p_scannerStatusID,");
            sqlIdentity.AppendLine("p_scannerStatusStringID = @p_scannerStatusStringID,");
            sqlIdentity.AppendLine("p_scannerIcon = @p_scannerIcon,");
            sqlIdentity.AppendLine("p_printCountDuplex = @p_printCountDuplex,");
            sqlIdentity.AppendLine("p_printCountDuplexUnit = @p_printCountDuplexUnit,");
            sqlIdentity.AppendLine("p_pageCountDuplex = @p_pageCountDuplex,");
            sqlIdentity.AppendLine("p_pageCountDuplexUnit = @p_pageCountDuplexUnit,");
            sqlIdentity.AppendLine("p_copyCountDuplex = @p_copyCountDuplex,");
            sqlIdentity.AppendLine("p_copyCountDuplexUnit = @p_copyCountDuplexUnit,");
            sqlIdentity.AppendLine("p_duplexPct = @p_duplexPct,");
            sqlIdentity.AppendLine("p_customerAssetNumber = @p_customerAssetNumber,");
            sqlIdentity.AppendLine("p_obrefenAssetNumber = @p_obrefenAssetNumber,");
            sqlIdentity.AppendLine("p_discoveryType = @p_discoveryType,");
            sqlIdentity.AppendLine("p_totalImpressionsCount = @p_totalImpressionsCount,");
            sqlIdentity.AppendLine("p_totalImpressionsCountUnit = @p_totalImpressionsCountUnit,");
            sqlIdentity.AppendLine("p_managed = @p_managed,");
            sqlIdentity.AppendLine("p_associationID = @p_associationID,");
            sqlIdentity.AppendLine("p_serialNumberScrubbed = @p_serialNumberScrubbed,");
            sqlIdentity.AppendLine("p_lastModified = @p_lastModified,");
            sqlIdentity.AppendLine("p_basicMeterReadDate = @p_basicMeterReadDate,");
            sqlIdentity.AppendLine("p_inBillingUnit = @p_inBillingUnit,");
            sqlIdentity.AppendLine("p_lockdown = @p_lockdown,");
            sqlIdentity.AppendLine("p_pagePackPINCapable = @p_pagePackPINCapable,");
            sqlIdentity.AppendLine("p_pagePackPINEnabled = @p_pagePackPINEnabled,");
            sqlIdentity.AppendLine("p_pagePackPINService = @p_pagePackPINService,");
            sqlIdentity.AppendLine("p_ppPIN = @p_ppPIN,");
            sqlIdentity.AppendLine("p_suppliesRetrieved = @p_suppliesRetrieved,");
            sqlIdentity.AppendLine("p_faxPhoneNumber2 = @p_faxPhoneNumber2,");
            sqlIdentity.AppendLine("p_prtLUIKeyboardLang = @p_prtLUIKeyboardLang,");
            sqlIdentity.AppendLine("p_prtAllowFeatureInstallationFile = @p_prtAllowFeatureInstallationFile,");
            sqlIdentity.AppendLine("p_accountEnabled = @p_accountEnabled,");
            sqlIdentity.AppendLine("p_HttpsConfigured = @p_HttpsConfigured,");
            sqlIdentity.AppendLine("p_HttpCertificateName = @p_HttpCertificateName,");
            sqlIdentity.AppendLine("p_LastCertificateOperation = @p_LastCertificateOperation,");
            //BFM-10244, 802.1x
            sqlIdentity.AppendLine("p_802Dot1xConfigured = @p_802Dot1xConfigured,");
            sqlIdentity.AppendLine("p_802Dot1xCertificateName = @p_802Dot1xCertificateName,");
            sqlIdentity.AppendLine("p_802Dot1xCertificateExpiratrion = @p_802Dot1xCertificateExpiratrion,");
            sqlIdentity.AppendLine("p_HttpsCertificateExpiratrion = @p_HttpsCertificateExpiratrion,");
            sqlIdentity.AppendLine("p_Last802Dot1xCertificateOperation = @p_Last802Dot1xCertificateOperation");
            sqlIdentity.AppendLine("WHERE");
            // The update targets only the row for the current id. The Printer2 columns are not
            // part of either branch.
            sqlIdentity.AppendLine("	p_printerID = @p_printerID");
            sqlIdentity.AppendLine("END");
            // After an INSERT this returns the new identity. After an UPDATE that follows no
            // insert in the session, it is NULL.
            sqlIdentity.AppendLine("Select @@Identity");

            string sqlIdentityx = "";
            // The statement that is executed is whatever FormatString writes to sqlIdentityx, not
            // the builder text itself.
            SecurityCommonDb.FormatString(out sqlIdentityx, sqlIdentity.ToString(), true);

           using (SqlConnection connection = new SqlConnection(_ConnectionString))
           using (SqlCommand command = new SqlCommand(sqlIdentityx, connection))
            {
                command.CommandType = System.Data.CommandType.Text;
                command.Parameters.Add("@p_printerID", System.Data.SqlDbType.Int).Value = _p_printerID;
                command.Parameters.Add("@p_type", System.Data.SqlDbType.Int).Value = _p_type;
                command.Parameters.Add("@p_macAddress", System.Data.SqlDbType.NVarChar).Value = _p_macAddress;
                command.Parameters.Add("@p_ipAddress", System.Data.SqlDbType.NVarChar).Value = _p_ipAddress;
                command.Parameters.Add("@p_ipSort", System.Data.SqlDbType.NVarChar).Value = _p_ipSort;
                command.Parameters.Add("@p_lastIPAddress", System.Data.SqlDbType.NVarChar).Value = _p_lastIPAddress;
                command.Parameters.Add("@p_ipAddressChanged", System.Data.SqlDbType.Bit).Value = _p_ipAddressChanged;
                command.Parameters.Add("@p_subnetAddress", System.Data.SqlDbType.NVarChar).Value = _p_subnetAddress;
                command.Parameters.Add("@p_subnetSort", System.Data.SqlDbType.NVarChar).Value = _p_subnetSort;
                command.Parameters.Add("@p_ipxAddress", System.Data.SqlDbType.NVarChar).Value = _p_ipxAddress;
                command.Parameters.Add("@p_ipxNetwork", System.Data.SqlDbType.NVarChar).Value = _p_ipxNetwork;
                command.Parameters.Add("@p_ipxServerName", System.Data.SqlDbType.NVarChar).Value = _p_ipxServerName;
                command.Parameters.Add("@p_manufacturerID", System.Data.SqlDbType.Int).Value = _p_manufacturerID;
                command.Parameters.Add("@p_model", System.Data.SqlDbType.NVarChar).Value = _p_model;
                command.Parameters.Add("@p_description", System.Data.SqlDbType.NVarChar).Value = _p_description;
                command.Parameters.Add("@p_sysObjectID", System.Data.SqlDbType.NVarChar).Value = _p_sysObjectID;
                command.Parameters.Add("@p_printerName", System.Data.SqlDbType.NVarChar).Value = _p_printerName;
                command.Parameters.Add("@p_dnsName", System.Data.SqlDbType.NVarChar).Value = _p_dnsName;
                command.Parameters.Add("@p_serialNumber", System.Data.SqlDbType.NVarChar).Value = _p_serialNumber;
                command.Parameters.Add("@p_serialNumberOverride", System.Data.SqlDbType.Bit).Value = _p_serialNumberOverride;
                command.Parameters.Add("@p_location", System.Data.SqlDbType.NVarChar).Value = _p_location;
                command.Parameters.Add("@p_statusID", System.Data.SqlDbType.BigInt).Value = _p_statusID;
                command.Parameters.Add("@p_immediateStatusID", System.Data.SqlDbType.BigInt).Value = _p_immediateStatusID;
                command.Parameters.Add("@p_statusStringID", System.Data.SqlDbType.Int).Value = _p_statusStringID;
                command.Parameters.Add("@p_icon", System.Data.SqlDbType.NVarChar).Value = _p_icon;
                command.Parameters.Add("@p_assetTag", System.Data.SqlDbType.NVarChar).Value = _p_assetTag;
                command.Parameters.Add("@p_pageCount", System.Data.SqlDbType.BigInt).Value = _p_pageCount;
                command.Parameters.Add("@p_pageCountUnit", System.Data.SqlDbType.Int).Value = _p_pageCountUnit;
                command.Parameters.Add("@p_pageCountMono", System.Data.SqlDbType.BigInt).Value = _p_pageCountMono;
                command.Parameters.Add("@p_pageCountMonoUnit", System.Data.SqlDbType.Int).Value = _p_pageCountMonoUnit;
                command.Parameters.Add("@p_pageCountColor", System.Data.SqlDbType.BigInt).Value = _p_pageCountColor;
                command.Parameters.Add("@p_pageCountColorUnit", System.Data.SqlDbType.Int).Value = _p_pageCountColorUnit;
                // This clamp keeps the parameter inside the SQL datetime range. For example,
                // 0001-01-01 becomes 1753-01-01, while 2020-05-01 is passed through unchanged.
                command.Parameters.Add("@p_discoveryDate", System.Data.SqlDbType.DateTime).Value = (_p_discoveryDate > System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? _p_discoveryDate : System.Data.SqlTypes.SqlDateTime.MinValue.Value;
                command.Parameters.Add("@p_discoveryMethod", System.Data.SqlDbType.Int).Value = _p_discoveryMethod;
                command.Parameters.Add("@p_lastComm", System.Data.SqlDbType.DateTime).Value = (_p_lastComm > System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? _p_lastComm : System.Data.SqlTypes.SqlDateTime.MinValue.Value;
                command.Parameters.Add("@p_lastCommAttempt", System.Data.SqlDbType.DateTime).Value = (_p_lastCommAttempt > System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? _p_lastCommAttempt : System.Data.SqlTypes.SqlDateTime.MinValue.Value;
                command.Parameters.Add("@p_firmware", System.Data.SqlDbType.NVarChar).Value = _p_firmware;
                command.Parameters.Add("@p_firmwareOverride", System.Data.SqlDbType.Bit).Value = _p_firmwareOverride;
                command.Parameters.Add("@p_getCommunityStr", System.Data.SqlDbType.NVarChar).Value = _p_getCommunityStr;
                command.Parameters.Add("@p_setCommunityStr", System.Data.SqlDbType.NVarChar).Value = _p_setCommunityStr;
                command.Parameters.Add("@p_trapCommunityStr", System.Data.SqlDbType.NVarChar).Value = _p_trapCommunityStr;
                command.Parameters.Add("@p_colorCapable", System.Data.SqlDbType.Int).Value = _p_colorCapable;
                command.Parameters.Add("@p_duplexCapable", System.Data.SqlDbType.Int).Value = _p_duplexCapable;
                command.Parameters.Add("@p_finishingCap", System.Data.SqlDbType.Int).Value = _p_finishingCap;
                command.Parameters.Add("@p_advertisedPPM", System.Data.SqlDbType.Int).Value = _p_advertisedPPM;
                command.Parameters.Add("@p_utilizationRate", System.Data.SqlDbType.Int).Value = _p_utilizationRate;
                command.Parameters.Add("@p_targetVolume", System.Data.SqlDbType.Int).Value = _p_targetVolume;
                command.Parameters.Add("@p_copyCount", System.Data.SqlDbType.BigInt).Value = _p_copyCount;
                command.Parameters.Add("@p_copyCountUnit", System.Data.SqlDbType.Int).Value = _p_copyCountUnit;
                command.Parameters.Add("@p_copyCountMono", System.Data.SqlDbType.BigInt).Value = _p_copyCountMono;
                command.Parameters.Add("@p_copyCountMonoUnit", System.Data.SqlDbType.Int).Value = _p_copyCountMonoUnit;
                command.Parameters.Add("@p_copyCountColor", System.Data.SqlDbType.BigInt).Value = _p_copyCountColor;
                command.Parameters.Add("@p_copyCountColorUnit", System.Data.SqlDbType.Int).Value = _p_copyCountColorUnit;
                command.Parameters.Add("@p_printCount", System.Data.SqlDbType.BigInt).Value = _p_printCount;
                command.Parameters.Add("@p_printCountUnit", System.Data.SqlDbType.Int).Value = _p_printCountUnit;
                command.Parameters.Add("@p_printCountMono", System.Data.SqlDbType.BigInt).Value = _p_printCountMono;
                command.Parameters.Add("@p_printCountMonoUnit", System.Data.SqlDbType.Int).Value = _p_printCountMonoUnit;
                command.Parameters.Add("@p_printCountColor", System.Data.SqlDbType.BigInt).Value = _p_printCountColor;
                command.Parameters.Add("@p_printCountColorUnit", System.Data.SqlDbType.Int).Value = _p_printCountColorUnit;
                command.Parameters.Add("@p_scanCount", System.Data.SqlDbType.BigInt).Value = _p_scanCount;
                command.Parameters.Add("@p_scanCountUnit", System.Data.SqlDbType.Int).Value = _p_scanCountUnit;
                command.Parameters.Add("@p_scanToFileCount", System.Data.SqlDbType.BigInt).Value = _p_scanToFileCount;
                command.Parameters.Add("@p_scanToFileCountUnit", System.Data.SqlDbType.Int).Value = _p_scanToFileCountUnit;
                command.Parameters.Add("@p_scanToEmailCount", System.Data.SqlDbType.BigInt).Value = _p_scanToEmailCount;
                command.Parameters.Add("@p_scanToEmailCountUnit", System.Data.SqlDbType.Int).Value = _p_scanToEmailCountUnit;
                command.Parameters.Add("@p_scanToFaxCount", System.Data.SqlDbType.BigInt).Value = _p_scanToFaxCount;
                command.Parameters.Add("@p_scanToFaxCountUnit", System.Data.SqlDbType.Int).Value = _p_scanToFaxCountUnit;
                command.Parameters.Add("@p_scanToIFaxCount", System.Data.SqlDbType.BigInt).Value = _p_scanToIFaxCount;
                command.Parameters.Add("@p_scanToIFaxCountUnit", System.Data.SqlDbType.Int).Value = _p_scanToIFaxCountUnit;
                command.Parameters.Add("@p_faxCount", System.Data.SqlDbType.BigInt).Value = _p_faxCount;
                command.Parameters.Add("@p_faxCountUnit", System.Data.SqlDbType.Int).Value = _p_faxCountUnit;
                command.Parameters.Add("@p_faxSentCount", System.Data.SqlDbType.BigInt).Value = _p_faxSentCount;
                command.Parameters.Add("@p_faxSentCountUnit", System.Data.SqlDbType.Int).Value = _p_faxSentCountUnit;
                command.Parameters.Add("@p_faxRecvCount", System.Data.SqlDbType.BigInt).Value = _p_faxRecvCount;
                command.Parameters.Add("@p_faxRecvCountUnit", System.Data.SqlDbType.Int).Value = _p_faxRecvCountUnit;
                command.Parameters.Add("@p_deviceLanguage", System.Data.SqlDbType.NVarChar).Value = _p_deviceLanguage;
                command.Parameters.Add("@p_prtMibLang", System.Data.SqlDbType.NVarChar).Value = _p_prtMibLang;
                command.Parameters.Add("@p_prtMibCountry", System.Data.SqlDbType.NVarChar).Value = _p_prtMibCountry;
                command.Parameters.Add("@p_prtConsoleLang", System.Data.SqlDbType.NVarChar).Value = _p_prtConsoleLang;
                command.Parameters.Add("@p_prtConsoleCountry", System.Data.SqlDbType.NVarChar).Value = _p_prtConsoleCountry;
                command.Parameters.Add("@p_prtMarkerMarkTech", System.Data.SqlDbType.Int).Value = _p_prtMarkerMarkTech;
                command.Parameters.Add("@p_hrMemorySize", System.Data.SqlDbType.Int).Value = _p_hrMemorySize;
                command.Parameters.Add("@p_webEnabled", System.Data.SqlDbType.Int).Value = _p_webEnabled;
                command.Parameters.Add("@p_scanInstalled", System.Data.SqlDbType.Int).Value = _p_scanInstalled;
                command.Parameters.Add("@p_advFinisherInstalled", System.Data.SqlDbType.Int).Value = _p_advFinisherInstalled;
                command.Parameters.Add("@p_faxInstalled", System.Data.SqlDbType.Int).Value = _p_faxInstalled;
                command.Parameters.Add("@p_faxCapable", System.Data.SqlDbType.Int).Value = _p_faxCapable;
                command.Parameters.Add("@p_trapsInstalled", System.Data.SqlDbType.Int).Value = _p_trapsInstalled;
                command.Parameters.Add("@p_trapsCapable", System.Data.SqlDbType.Int).Value = _p_trapsCapable;
                command.Parameters.Add("@p_sysContact", System.Data.SqlDbType.NVarChar).Value = _p_sysContact;
                command.Parameters.Add("@p_sysUpTime", System.Data.SqlDbType.DateTime).Value = (_p_sysUpTime > System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? _p_sysUpTime : System.Data.SqlTypes.SqlDateTime.MinValue.Value;
                command.Parameters.Add("@p_powerOnCount", System.Data.SqlDbType.BigInt).Value = _p_powerOnCount;
                command.Parameters.Add("@p_deviceTimeZone", System.Data.SqlDbType.NVarChar).Value = _p_deviceTimeZone;
                command.Parameters.Add("@p_fixedDiskPresent", System.Data.SqlDbType.Int).Value = _p_fixedDiskPresent;
                command.Parameters.Add("@p_fixedDiskSize", System.Data.SqlDbType.BigInt).Value = _p_fixedDiskSize;
                command.Parameters.Add("@p_scanFileCapable", System.Data.SqlDbType.Int).Value = _p_scanFileCapable;
                command.Parameters.Add("@p_scanEmailCapable", System.Data.SqlDbType.Int).Value = _p_scanEmailCapable;
                command.Parameters.Add("@p_scanLanFaxCapable", System.Data.SqlDbType.Int).Value = _p_scanLanFaxCapable;
                command.Parameters.Add("@p_scanIFaxCapable", System.Data.SqlDbType.Int).Value = _p_scanIFaxCapable;
                command.Parameters.Add("@p_uniqueID", System.Data.SqlDbType.UniqueIdentifier).Value = _p_uniqueID;
                command.Parameters.Add("@p_ipGateway", System.Data.SqlDbType.NVarChar).Value = _p_ipGateway;
                command.Parameters.Add("@p_subnetMask", System.Data.SqlDbType.NVarChar).Value = _p_subnetMask;
                command.Parameters.Add("@p_colorPPM", System.Data.SqlDbType.Int).Value = _p_colorPPM;
                command.Parameters.Add("@p_faxDescr", System.Data.SqlDbType.NVarChar).Value = _p_faxDescr;
                command.Parameters.Add("@p_faxPhoneNumber", System.Data.SqlDbType.NVarChar).Value = _p_faxPhoneNumber;
                command.Parameters.Add("@p_faxStatusID", System.Data.SqlDbType.BigInt).Value = _p_faxStatusID;
                command.Parameters.Add("@p_faxStatusStringID", System.Data.SqlDbType.Int).Value = _p_faxStatusStringID;
                command.Parameters.Add("@p_faxIcon", System.Data.SqlDbType.NVarChar).Value = _p_faxIcon;
                command.Parameters.Add("@p_scannerDescr", System.Data.SqlDbType.NVarChar).Value = _p_scannerDescr;
                command.Parameters.Add("@p_scannerStatusID", System.Data.SqlDbType.BigInt).Value = _p_scannerStatusID;
                command.Parameters.Add("@p_scannerStatusStringID", System.Data.SqlDbType.Int).Value = _p_scannerStatusStringID;
                command.Parameters.Add("@p_scannerIcon", System.Data.SqlDbType.NVarChar).Value = _p_scannerIcon;
                command.Parameters.Add("@p_printCountDuplex", System.Data.SqlDbType.BigInt).Value = _p_printCountDuplex;
                command.Parameters.Add("@p_printCountDuplexUnit", System.Data.SqlDbType.Int).Value = _p_printCountDuplexUnit;
                command.Parameters.Add("@p_pageCountDuplex", System.Data.SqlDbType.BigInt).Value = _p_pageCountDuplex;
                command.Parameters.Add("@p_pageCountDuplexUnit", System.Data.SqlDbType.Int).Value = _p_pageCountDuplexUnit;
                command.Parameters.Add("@p_copyCountDuplex", System.Data.SqlDbType.BigInt).Value = _p_copyCountDuplex;
                command.Parameters.Add("@p_copyCountDuplexUnit", System.Data.SqlDbType.Int).Value = _p_copyCountDuplexUnit;
                command.Parameters.Add("@p_duplexPct", System.Data.SqlDbType.Int).Value = _p_duplexPct;
                command.Parameters.Add("@p_customerAssetNumber", System.Data.SqlDbType.NVarChar).Value = _p_customerAssetNumber;
                command.Parameters.Add("@p_obrefenAssetNumber", System.Data.SqlDbType.NVarChar).Value = _p_obrefenAssetNumber;
                command.Parameters.Add("@p_discoveryType", System.Data.SqlDbType.Int).Value = _p_discoveryType;
                command.Parameters.Add("@p_totalImpressionsCount", System.Data.SqlDbType.BigInt).Value = _p_totalImpressionsCount;
                command.Parameters.Add("@p_totalImpressionsCountUnit", System.Data.SqlDbType.Int).Value = _p_totalImpressionsCountUnit;
                command.Parameters.Add("@p_managed", System.Data.SqlDbType.Bit).Value = _p_managed;
                command.Parameters.Add("@p_associationID", System.Data.SqlDbType.NVarChar).Value = _p_associationID;
                command.Parameters.Add("@p_serialNumberScrubbed", System.Data.SqlDbType.NVarChar).Value = _p_serialNumberScrubbed;
                command.Parameters.Add("@p_lastModified", System.Data.SqlDbType.DateTime).Value = (_p_lastModified > System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? _p_lastModified : System.Data.SqlTypes.SqlDateTime.MinValue.Value;
                command.Parameters.Add("@p_basicMeterReadDate", System.Data.SqlDbType.DateTime).Value = (_p_basicMeterReadDate > System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? _p_basicMeterReadDate : System.Data.SqlTypes.SqlDateTime.MinValue.Value;
                command.Parameters.Add("@p_inBillingUnit", System.Data.SqlDbType.Bit).Value = _p_inBillingUnit;
                command.Parameters.Add("@p_lockdown", System.Data.SqlDbType.Bit).Value = _p_lockdown;
                command.Parameters.Add("@p_pagePackPINCapable", System.Data.SqlDbType.Int).Value = _p_pagePackPINCapable;
                command.Parameters.Add("@p_pagePackPINEnabled", System.Data.SqlDbType.Int).Value = _p_pagePackPINEnabled;
                command.Parameters.Add("@p_pagePackPINService", System.Data.SqlDbType.Int).Value = _p_pagePackPINService;
                command.Parameters.Add("@p_ppPIN", System.Data.SqlDbType.NVarChar).Value = _p_ppPIN;
                command.Parameters.Add("@p_suppliesRetrieved", System.Data.SqlDbType.Bit).Value = _p_suppliesRetrieved;
                command.Parameters.Add("@p_faxPhoneNumber2", System.Data.SqlDbType.NVarChar).Value = _p_faxPhoneNumber2;
                command.Parameters.Add("@p_prtLUIKeyboardLang", System.Data.SqlDbType.NVarChar).Value = _p_prtLUIKeyboardLang;
                // This int field is sent as an NVarChar parameter, so it reaches the server as
                // text. For example, 1 becomes "1".
                command.Parameters.Add("@p_prtAllowFeatureInstallationFile", System.Data.SqlDbType.NVarChar).Value = _p_prtAllowFeatureInstallationFile;
                command.Parameters.Add("@p_accountEnabled", System.Data.SqlDbType.Int).Value = _p_accountEnabled;
                command.Parameters.Add("@p_HttpsConfigured", System.Data.SqlDbType.Int).Value = _p_HttpsConfigured;
                command.Parameters.Add("@p_HttpCertificateName", System.Data.SqlDbType.NVarChar).Value = _p_HttpCertificateName;
                command.Parameters.Add("@p_LastCertificateOperation", System.Data.SqlDbType.Int).Value = _p_LastCertificateOperation;
                
                //CWW-802.1x
                command.Parameters.Add("@p_802Dot1xConfigured", System.Data.SqlDbType.Int).Value = _p_802Dot1xConfigured;
                command.Parameters.Add("@p_802Dot1xCertificateName", System.Data.SqlDbType.NVarChar).Value = _p_802Dot1xCertificateName;
                command.Parameters.Add("@p_802Dot1xCertificateExpiratrion", System.Data.SqlDbType.DateTime).Value = (_p_802Dot1xCertificateExpiratrion > System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? _p_802Dot1xCertificateExpiratrion : System.Data.SqlTypes.SqlDateTime.MinValue.Value;
                command.Parameters.Add("@p_HttpsCertificateExpiratrion", System.Data.SqlDbType.DateTime).Value = (_p_HttpsCertificateExpiratrion > System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? _p_HttpsCertificateExpiratrion : System.Data.SqlTypes.SqlDateTime.MinValue.Value;
                command.Parameters.Add("@p_Last802Dot1xCertificateOperation", System.Data.SqlDbType.Int).Value = _p_Last802Dot1xCertificateOperation;

                command.Connection.Open();
                // The batch's only result set is the @@Identity select, so ExecuteScalar returns
                // that value.
                object result = command.ExecuteScalar();
                // A NULL identity comes back as DBNull, whose ToString is empty. In that case the
                // id is kept, which is the update path. After an insert that returned 57, the id
                // becomes 57.
                if (result.ToString().Length > 0)
                    _p_printerID = int.Parse(result.ToString());
                command.Connection.Close();
            }
        }

        /// <summary>
        /// Returns every Printer row whose p_ipAddress equals the argument exactly. The list is
        /// empty when nothing matches, and it may hold several printers that share an address.
        /// </summary>
        public static System.Collections.Generic.List<Printer> GetListByp_ipAddress(string p_ipaddress)
        {
            System.Collections.Generic.List<Printer> list = new System.Collections.Generic.List<Printer>();
            // This query reads the Printer table with its Printer2 columns. The rows are passed to
            // the same SetFromDataReader that the joined load uses.
            using (SqlConnection connection = new SqlConnection(Common.getDSN()))
            using (SqlCommand command = new SqlCommand("select P.*,P2.p2_ServicePlanMode,P2.p2_LowSupplyWarning,P2.p2_discoveryProtocol from [dbo].[Printer] P left join [dbo].[Printer2] P2 on P.p_printerID = P2.p2_printerID where P.p_ipAddress = @p_ipAddress", connection))
            {

                command.CommandType = System.Data.CommandType.Text;
                command.Parameters.Add("@p_ipAddress", System.Data.SqlDbType.NVarChar).Value = p_ipaddress;
                command.Connection.Open();
                using (SqlDataReader dr = command.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        // A new object is built for each row, so the list entries share no state.
                        // Each one starts with _Changed false.
                        Printer o = new Printer();
                        list.Add(o.SetFromDataReader(dr));
                    }
                }
                command.Connection.Close();
            }

            return list;
        }

        #endregion SqlDB Functions

    }

    #endregion
}
