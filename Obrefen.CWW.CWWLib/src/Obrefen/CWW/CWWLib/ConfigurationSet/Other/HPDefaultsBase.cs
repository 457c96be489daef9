/*
 * Holds one row of printer default settings, each kept as an Enabled flag paired with a setting
 * value, and reads and writes that row in the NewCSOtherHPDefaults table. The constructor decides
 * how the row is found: by record key, by a positive policy number through a stored procedure, or
 * not at all. Loading copies columns straight into fields and turns tray media codes into
 * localized text along the way. Because of that, only later property assignments raise the shared
 * dirty flag. Save checks that flag, then calls either the device hook or one insert-or-update
 * batch that writes every field under HPDefaultsID.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using MimeZo.SecurityProvider;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Other
{
	/// <summary>
	/// Default settings for one set of network printer options. Each setting is an Enabled flag
	/// paired with a Value, and the pairs map one to one onto columns of NewCSOtherHPDefaults.
	/// Every property setter feeds the shared Changed flag, which Save consults before writing
	/// anything.
	/// </summary>
	public class HPDefaultsBase : ConfigSetBase, IHPDefaultsBase
	{
		/// <summary>The copier's default output media size (DefaultCopyOutputMediaSizeValue), numbered as HPSupportedMediaSizes.</summary>
		public enum MediaType
		{
			/// <summary>
			/// Each member takes its number from the matching HPSupportedMediaSizes member. A value
			/// held in DefaultCopyOutputMediaSizeValue can therefore be cast to MediaType, or
			/// compared with (int)MediaType.LETTER, without a lookup table. AUTO shares its number
			/// with esizeUnknown, so once a value is cast, an unknown size and AUTO look the same.
			/// </summary>
			AUTO = (int)Obrefen.CWW.Discovery.ConfigSet.HPSupportedMediaSizes.esizeUnknown,
			EXECUTIVE1 = (int)Obrefen.CWW.Discovery.ConfigSet.HPSupportedMediaSizes.esizeExecutive,
			LETTER = (int)Obrefen.CWW.Discovery.ConfigSet.HPSupportedMediaSizes.esizeLetter,
			LEGAL = (int)Obrefen.CWW.Discovery.ConfigSet.HPSupportedMediaSizes.esizeLegal,
			A51 = (int)Obrefen.CWW.Discovery.ConfigSet.HPSupportedMediaSizes.esizeA5,
			A41 = (int)Obrefen.CWW.Discovery.ConfigSet.HPSupportedMediaSizes.esizeA4,
			/// <summary>
			/// Seven members are declared here. Casting an int outside their numbers to MediaType
			/// still succeeds without error, because a C# cast to an enum does not check the value.
			/// Code that switches on the cast result should keep a default branch for such numbers.
			/// </summary>
			JIS_B5 = (int)Obrefen.CWW.Discovery.ConfigSet.HPSupportedMediaSizes.esizeJISB5,
		}

		/// <summary>The copier's default sides: one- or two-sided original to one- or two-sided copy.</summary>
		public enum NumberOfSides
		{
			/// <summary>
			/// Read as bits, the number adds 1 for a two-sided original and 2 for a two-sided copy.
			/// So 0 is one side to one side, 1 is two to one, 2 is one to two and 3 is two to two.
			/// Code can split a value with value &amp; 1 and value &amp; 2 as long as new members
			/// follow the same pattern.
			/// </summary>
			OneSideOriginalOneSideocopy = 0,
			TwoSidesOriginalOneSideocopy = 1,
			OneSideOriginalTwoSideocopy = 2,
			TwoSidesOriginalTwoSideocopy = 3,
		}

		/// <summary>The copier's default original content (DefaultOriginalContentValue).</summary>
		public enum OriginalContent
		{
			/// <summary>
			/// Text, Graphic and Mixed take 0, 1 and 2. DefaultOriginalContentValue starts at -1,
			/// which matches none of them. Casting the untouched value therefore gives an unnamed
			/// enum value rather than Text.
			/// </summary>
			Text = 0,
			Graphic = 1,
			Mixed = 2,
		}


		#region Member Data

		/// <summary>
		/// Dirty flag. Only the property setters raise it. Loading from a data reader writes the
		/// fields directly, so a freshly loaded object starts out unchanged.
		/// </summary>
		protected bool _Changed;

		/// <summary>
		/// Key of the row in NewCSOtherHPDefaults. It is filled by the Guid constructor, by the
		/// HPDefaultsID setter, or from the HPDefaultsID column during a load. SaveToDB uses it
		/// both to choose between insert and update and as the key of an inserted row.
		/// </summary>
		protected Guid _HPDefaultsID;

		/// <summary>
		/// Private wrapper over _Changed. Each setter below uses it so the dirty rule is written
		/// the same way in every property.
		/// </summary>
		bool Changed
		{
			// Save reads the flag through this getter. Each property setter reads it first to
			// decide whether its value comparison is needed at all.
			get { return _Changed; }
			set { 
				// The setter stores whatever it receives, so passing false here would clear the
				// flag. The property setters below never pass false once the flag is true, because
				// their expression hands the current true value straight back.
				_Changed = value; 
			}
		}

		/// <summary>
		/// Null until a constructor assigns it, and each constructor does so as its first
		/// statement. GetMediaTypeString calls getString on it for every tray code from 1 to 12.
		/// Any new load path must run after that assignment, or the first matched code throws
		/// NullReferenceException.
		/// </summary>
		LanguageDictionary _LangObj = null;
		 /// <summary>
		 /// Language key passed to every lookup in GetMediaTypeString. No shown code assigns it, so
		 /// tray media texts are always resolved with this value.
		 /// </summary>
		 string _LangID = "en";
		/// <summary>
		/// Field initializers run before any constructor body. _GS therefore already holds the
		/// GlobalSettings instance when a constructor passes it to LanguageDictionary.getInstance.
		/// </summary>
		GlobalSettings _GS = GlobalSettings.getInstance();

		/// <summary>
		/// From here each setting is a pair of fields with the same stem, one ending in Enabled and
		/// one in Value. The two are independent. Nothing here ties a Value to its Enabled flag,
		/// the load fills each from its own column, and the save writes both whatever the flag
		/// says.
		/// </summary>
		protected bool _CopyJobAutoInterruptEnabled = false;
		protected bool _CopyJobAutoInterruptValue = false;
		protected bool _CopyJobScanAheadEnabled = false;
		protected bool _CopyJobScanAheadValue = false;
		protected bool _DefaultCopierCopiesEnabled = false;
		/// <summary>
		/// Integer settings start at -1 and flags start at false. A row whose column is NULL leaves
		/// these starting values in place, and SaveToDB then writes them back as real values.
		/// </summary>
		protected int _DefaultCopierCopiesValue = -1;
		protected bool _DefaultCopyCollationEnabled = false;
		protected bool _DefaultCopyCollationValue = false;
		protected bool _DefaultCopyOutputMediaSizeEnabled = false;
		protected int _DefaultCopyOutputMediaSizeValue = -1;
		protected bool _DefaultEdgeToEdgeSettingEnabled = false;
		protected int _DefaultEdgeToEdgeSettingValue = -1;
		protected bool _DefaultNumberSidesEnabled = false;
		protected int _DefaultNumberSidesValue = -1;
		protected bool _DefaultOriginalContentEnabled = false;
		protected int _DefaultOriginalContentValue = -1;
		protected bool _HoldOffPrintJobsDuringCopyEnabled = false;
		protected bool _HoldOffPrintJobsDuringCopyValue = false;
		protected bool _HoldOffTimeEnabled = false;
		protected int _HoldOffTimeValue = -1;
		protected bool _InterruptCopyJobsEnabled = false;
		protected bool _InterruptCopyJobsValue = false;
		protected bool _ResetCopySendTimeoutEnabled = false;
		protected int _ResetCopySendTimeoutValue = -1;
		protected bool _ResetCopyTimeoutEnabled = false;
		protected int _ResetCopyTimeoutValue = -1;
		protected bool _DefaultNumberCopiesEnabled = false;
		protected int _DefaultNumberCopiesValue = -1;
		protected bool _EconomodeEnabled = false;
		protected bool _EconomodeValue = false;
		protected bool _HighCapacityOutputModeEnabled = false;
		protected int _HighCapacityOutputModeValue = -1;
		protected bool _JobRetentionEnabled = false;
		protected bool _JobRetentionValue = false;
		protected bool _JobStorageLimitEnabled = false;
		protected int _JobStorageLimitValue = -1;
		protected bool _DuplexBindingEnabled = false;
		protected int _DuplexBindingValue = -1;
		protected bool _DuplexBlankPagesEnabled = false;
		protected int _DuplexBlankPagesValue = -1;
		protected bool _PowerSaverTimeoutEnabled = false;
		protected int _PowerSaverTimeoutValue = -1;
		protected bool _SuppressBlankPagesEnabled = false;
		protected bool _SuppressBlankPagesValue = false;
		protected bool _FileSystemPWEnabled = false;
		/// <summary>
		/// The password starts from the shared empty-string setting rather than null. SaveToDB
		/// passes this field straight into an NVarChar parameter.
		/// </summary>
		protected string _FileSystemPWValue = GlobalSettings.getInstance().gs_EmptyString;
		protected bool _FileSystemExternalAccessEnabled = false;
		protected bool _FileSystemExternalAccessValue = false;
		protected bool _FileSystemExternalAccessPJLEnabled = false;
		protected bool _FileSystemExternalAccessPJLValue = false;
		protected bool _FileSystemExternalAccessNFSEnabled = false;
		protected bool _FileSystemExternalAccessNFSValue = false;
		protected bool _FileSystemExternalAccessPMLEnabled = false;
		protected bool _FileSystemExternalAccessPMLValue = false;
		protected bool _FileSystemExternalAccessPostScriptEnabled = false;
		protected bool _FileSystemExternalAccessPostScriptValue = false;
		protected bool _SecureFileEraseModeEnabled = false;
		protected int _SecureFileEraseModeValue = -1;
		/// <summary>
		/// Tray 1 is the only tray with a media size pair, held as a plain int. Trays 2 to 6 carry
		/// only media type pairs.
		/// </summary>
		protected bool _Tray1MediaSizeEnabled = false;
		protected int _Tray1MediaSizeValue = -1;
		protected bool _Tray1MediaTypeEnabled = false;
		/// <summary>
		/// Tray media type values hold display text after loading, not the stored code. See
		/// GetMediaTypeString.
		/// </summary>
		protected string _Tray1MediaTypeValue = "";
		/// <summary>
		/// Trays 2 to 6 repeat the tray 1 media type handling. The value is translated to text on
		/// load and written back as that text on save. Assigning null through the property throws
		/// NullReferenceException.
		/// </summary>
		protected bool _Tray2MediaTypeEnabled = false;
		protected string _Tray2MediaTypeValue = "";
		protected bool _Tray3MediaTypeEnabled = false;
		protected string _Tray3MediaTypeValue = "";
		protected bool _Tray4MediaTypeEnabled = false;
		protected string _Tray4MediaTypeValue = "";
		protected bool _Tray5MediaTypeEnabled = false;
		protected string _Tray5MediaTypeValue = "";
		protected bool _Tray6MediaTypeEnabled = false;
		protected string _Tray6MediaTypeValue = "";
		protected bool _OutgoingMailEnabled = false;
		protected bool _OutgoingMailValue = false;
		protected bool _IncomingMailEnabled = false;
		protected bool _IncomingMailValue = false;
		protected bool _CancelJobButtonEnabled = false;
		protected bool _CancelJobButtonValue = false;
		protected bool _GoButtonEnabled = false;
		protected bool _GoButtonValue = false;
		protected bool _CommandInvokeEnabled = false;
		protected bool _CommandInvokeValue = false;
		protected bool _CommandDownloadEnabled = false;
		protected bool _CommandDownloadValue = false;
		protected bool _CommandLoadAndExecuteEnabled = false;
		protected bool _CommandLoadAndExecuteValue = false;
		protected bool _ContinueButtonEnabled = false;
		protected bool _ContinueButtonValue = false;
		protected bool _PrintServiceEnabled = false;
		protected bool _PrintServiceValue = false;
		protected bool _AutoContinueNonCriticalErrorEnabled = false;
		protected bool _AutoContinueNonCriticalErrorValue = false;
		protected bool _CriticalErrorHandlingEnabled = false;
		protected int _CriticalErrorHandlingValue = -1;
		/// <summary>
		/// This setting has only an Enabled flag, with no Value field, property, column or
		/// parameter to go with it. The load, the column list, the VALUES list, the update list and
		/// the parameters each hold one entry for it instead of two.
		/// </summary>
		protected bool _AutoContinueMediaTypeNotAvailableEnabled = false;
		protected bool _AutoContinueTimeoutBeforeContinueEnabled = false;
		protected int _AutoContinueTimeoutBeforeContinueValue = -1;
		protected bool _AutoContinueActionEnabled = false;
		protected int _AutoContinueActionValue = -1;
		protected bool _SuppliesReplacementEnabled = false;
		protected int _SuppliesReplacementValue = -1;
		protected bool _JobHoldTimeoutEnabled = false;
		protected int _JobHoldTimeoutValue = -1;
		protected bool _JamRecoveryEnabled = false;
		protected int _JamRecoveryValue = -1;
		/// <summary>
		/// The connection string is read once, when the object is created. Both LoadFromDB and
		/// SaveToDB build their own connection from this value.
		/// </summary>
		protected string _ConnectionString = Common.getDSN();

		#endregion

		#region Constructors

		/// <summary>
		/// Creates an empty instance that keeps every starting value. No database access happens
		/// until Save is called.
		/// </summary>
		public HPDefaultsBase()
		{
			// Changed starts false, so calling Save right away does nothing. It writes only after
			// at least one setter receives a value that differs from the field's starting value.
			// For example, assigning 2 to DefaultCopierCopiesValue over its starting -1 raises the
			// flag.
			_LangObj = LanguageDictionary.getInstance(_GS);
		}

		/// <summary>
		/// Loads the record with this HPDefaultsID. The language object must be set before
		/// LoadFromDB, because loading tray media types calls GetMediaTypeString, which reads
		/// _LangObj.
		/// </summary>
		public HPDefaultsBase(Guid id)
		{
			_LangObj = LanguageDictionary.getInstance(_GS);
			// The key must be in place before LoadFromDB, because the text query binds
			// @HPDefaultsID from this field. This constructor does not touch PolicyID. The key
			// query runs only if the inherited PolicyID is zero or below at this point.
			_HPDefaultsID = id;
			// If no row matches, the object keeps its starting values but still holds id. Once a
			// setter raises Changed, a later Save finds no row with that key and inserts one under
			// it.
			LoadFromDB();
		}


		/// <summary>
		/// Loads the defaults that belong to a policy. PolicyID must be set before LoadFromDB,
		/// since a value above zero switches the load to the stored procedure. A value of zero or
		/// below falls back to loading by _HPDefaultsID.
		/// </summary>
		public HPDefaultsBase(int policyID)
		{
			_LangObj = LanguageDictionary.getInstance(_GS);
			// Assigned through the inherited PolicyID property rather than a field. Whatever that
			// setter does therefore runs before LoadFromDB reads the value back.
			PolicyID = policyID;
			// On this path the key comes from the HPDefaultsID column of the returned row. If the
			// procedure returns no row, _HPDefaultsID keeps its starting value, and a later save
			// writes under that key.
			LoadFromDB();
		}

		#endregion

		#region Properties

		/// <summary>
		/// Record key. It is used both by the load that runs without a policy and by the
		/// insert-or-update in SaveToDB.
		/// </summary>
		public virtual Guid HPDefaultsID
		{
			get { return _HPDefaultsID; }
			set
			{
				// Once Changed is true it stays true, whatever the new value is. While it is
				// false, it becomes true only if the new value differs from the old one. For
				// example, setting 5 over 5 leaves false, setting 6 over 5 gives true, and setting
				// 5 back again still leaves true.
				Changed = !Changed ? !value.Equals(_HPDefaultsID) : Changed;
				_HPDefaultsID = value;
			}
		}
		/// <summary>
		/// Every property is virtual, so a derived class may override it. An override that does not
		/// call the base setter also bypasses the Changed rule. Save would then skip that change
		/// unless some other setter raised the flag.
		/// </summary>
		public virtual bool CopyJobAutoInterruptEnabled
		{
			get { return _CopyJobAutoInterruptEnabled; }
			set
			{
				// For bool properties this comparison is bool.Equals, so only a real flip counts.
				// On a freshly loaded object where this field is false, assigning false leaves
				// Changed false and assigning true raises it. Flipping either member of any pair
				// is enough for Save to write the whole row.
				Changed = !Changed ? !value.Equals(_CopyJobAutoInterruptEnabled) : Changed;
				_CopyJobAutoInterruptEnabled = value;
			}
		}
		public virtual bool CopyJobAutoInterruptValue
		{
			get { return _CopyJobAutoInterruptValue; }
			set
			{
				Changed = !Changed ? !value.Equals(_CopyJobAutoInterruptValue) : Changed;
				_CopyJobAutoInterruptValue = value;
			}
		}
		public virtual bool CopyJobScanAheadEnabled
		{
			get { return _CopyJobScanAheadEnabled; }
			set
			{
				Changed = !Changed ? !value.Equals(_CopyJobScanAheadEnabled) : Changed;
				_CopyJobScanAheadEnabled = value;
			}
		}
		public virtual bool CopyJobScanAheadValue
		{
			get { return _CopyJobScanAheadValue; }
			set
			{
				Changed = !Changed ? !value.Equals(_CopyJobScanAheadValue) : Changed;
				_CopyJobScanAheadValue = value;
			}
		}
		public virtual bool DefaultCopierCopiesEnabled
		{
			get { return _DefaultCopierCopiesEnabled; }
			set
			{
				Changed = !Changed ? !value.Equals(_DefaultCopierCopiesEnabled) : Changed;
				_DefaultCopierCopiesEnabled = value;
			}
		}
		/// <summary>
		/// Any int is accepted, negatives included, and nothing checks a range. Assigning -1 over
		/// the starting -1 leaves Changed false, while assigning 3 over -1 raises it.
		/// </summary>
		public virtual int DefaultCopierCopiesValue
		{
			get { return _DefaultCopierCopiesValue; }
			set
			{
				Changed = !Changed ? !value.Equals(_DefaultCopierCopiesValue) : Changed;
				_DefaultCopierCopiesValue = value;
			}
		}
		public virtual bool DefaultCopyCollationEnabled
		{
			get { return _DefaultCopyCollationEnabled; }
			set
			{
				Changed = !Changed ? !value.Equals(_DefaultCopyCollationEnabled) : Changed;
				_DefaultCopyCollationEnabled = value;
			}
		}
		public virtual bool DefaultCopyCollationValue
		{
			get { return _DefaultCopyCollationValue; }
			set
			{
				Changed = !Changed ? !value.Equals(_DefaultCopyCollationValue) : Changed;
				_DefaultCopyCollationValue = value;
			}
		}
		public virtual bool DefaultCopyOutputMediaSizeEnabled
		{
			get { return _DefaultCopyOutputMediaSizeEnabled; }
			set
			{
				Changed = !Changed ? !value.Equals(_DefaultCopyOutputMediaSizeEnabled) : Changed;
				_DefaultCopyOutputMediaSizeEnabled = value;
			}
		}
		/// <summary>
		/// Holds a plain int rather than a MediaType, so callers write (int)MediaType.LETTER and
		/// cast back when reading. Nothing limits the value to the enum's members, so any int
		/// reaches the column unchanged.
		/// </summary>
		public virtual int DefaultCopyOutputMediaSizeValue
		{
			get { return _DefaultCopyOutputMediaSizeValue; }
			set
			{
				Changed = !Changed ? !value.Equals(_DefaultCopyOutputMediaSizeValue) : Changed;
				_DefaultCopyOutputMediaSizeValue = value;
			}
		}
		public virtual bool DefaultEdgeToEdgeSettingEnabled
		{
			get { return _DefaultEdgeToEdgeSettingEnabled; }
			set
			{
				Changed = !Changed ? !value.Equals(_DefaultEdgeToEdgeSettingEnabled) : Changed;
				_DefaultEdgeToEdgeSettingEnabled = value;
			}
		}
		public virtual int DefaultEdgeToEdgeSettingValue
		{
			get { return _DefaultEdgeToEdgeSettingValue; }
			set
			{
				Changed = !Changed ? !value.Equals(_DefaultEdgeToEdgeSettingValue) : Changed;
				_DefaultEdgeToEdgeSettingValue = value;
			}
		}
		public virtual bool DefaultNumberSidesEnabled
		{
			get { return _DefaultNumberSidesEnabled; }
			set
			{
				Changed = !Changed ? !value.Equals(_DefaultNumberSidesEnabled) : Changed;
				_DefaultNumberSidesEnabled = value;
			}
		}
		public virtual int DefaultNumberSidesValue
		{
			get { return _DefaultNumberSidesValue; }
			set
			{
				Changed = !Changed ? !value.Equals(_DefaultNumberSidesValue) : Changed;
				_DefaultNumberSidesValue = value;
			}
		}
		public virtual bool DefaultOriginalContentEnabled
		{
			get { return _DefaultOriginalContentEnabled; }
			set
			{
				Changed = !Changed ? !value.Equals(_DefaultOriginalContentEnabled) : Changed;
				_DefaultOriginalContentEnabled = value;
			}
		}
		/// <summary>
		/// Stored as int. OriginalContent gives 0, 1 and 2 for its members, and any other int is
		/// kept and saved without a check.
		/// </summary>
		public virtual int DefaultOriginalContentValue
		{
			get { return _DefaultOriginalContentValue; }
			set
			{
				Changed = !Changed ? !value.Equals(_DefaultOriginalContentValue) : Changed;
				_DefaultOriginalContentValue = value;
			}
		}
		public virtual bool HoldOffPrintJobsDuringCopyEnabled
		{
			get { return _HoldOffPrintJobsDuringCopyEnabled; }
			set
			{
				Changed = !Changed ? !value.Equals(_HoldOffPrintJobsDuringCopyEnabled) : Changed;
				_HoldOffPrintJobsDuringCopyEnabled = value;
			}
		}
		public virtual bool HoldOffPrintJobsDuringCopyValue
		{
			get { return _HoldOffPrintJobsDuringCopyValue; }
			set
			{
				Changed = !Changed ? !value.Equals(_HoldOffPrintJobsDuringCopyValue) : Changed;
				_HoldOffPrintJobsDuringCopyValue = value;
			}
		}
		public virtual bool HoldOffTimeEnabled
		{
			get { return _HoldOffTimeEnabled; }
			set
			{
				Changed = !Changed ? !value.Equals(_HoldOffTimeEnabled) : Changed;
				_HoldOffTimeEnabled = value;
			}
		}
		public virtual int HoldOffTimeValue
		{
			get { return _HoldOffTimeValue; }
			set
			{
				Changed = !Changed ? !value.Equals(_HoldOffTimeValue) : Changed;
				_HoldOffTimeValue = value;
			}
		}
		public virtual bool InterruptCopyJobsEnabled
		{
			get { return _InterruptCopyJobsEnabled; }
			set
			{
				Changed = !Changed ? !value.Equals(_InterruptCopyJobsEnabled) : Changed;
				_InterruptCopyJobsEnabled = value;
			}
		}
		public virtual bool InterruptCopyJobsValue
		{
			get { return _InterruptCopyJobsValue; }
			set
			{
				Changed = !Changed ? !value.Equals(_InterruptCopyJobsValue) : Changed;
				_InterruptCopyJobsValue = value;
			}
		}
		public virtual bool ResetCopySendTimeoutEnabled
		{
			get { return _ResetCopySendTimeoutEnabled; }
			set
			{
				Changed = !Changed ? !value.Equals(_ResetCopySendTimeoutEnabled) : Changed;
				_ResetCopySendTimeoutEnabled = value;
			}
		}
		public virtual int ResetCopySendTimeoutValue
		{
			get { return _ResetCopySendTimeoutValue; }
			set
			{
				Changed = !Changed ? !value.Equals(_ResetCopySendTimeoutValue) : Changed;
				_ResetCopySendTimeoutValue = value;
			}
		}
		public virtual bool ResetCopyTimeoutEnabled
		{
			get { return _ResetCopyTimeoutEnabled; }
			set
			{
				Changed = !Changed ? !value.Equals(_ResetCopyTimeoutEnabled) : Changed;
				_ResetCopyTimeoutEnabled = value;
			}
		}
		public virtual int ResetCopyTimeoutValue
		{
			get { return _ResetCopyTimeoutValue; }
			set
			{
				Changed = !Changed ? !value.Equals(_ResetCopyTimeoutValue) : Changed;
				_ResetCopyTimeoutValue = value;
			}
		}
		public virtual bool DefaultNumberCopiesEnabled
		{
			get { return _DefaultNumberCopiesEnabled; }
			set
			{
				Changed = !Changed ? !value.Equals(_DefaultNumberCopiesEnabled) : Changed;
				_DefaultNumberCopiesEnabled = value;
			}
		}
		public virtual int DefaultNumberCopiesValue
		{
			get { return _DefaultNumberCopiesValue; }
			set
			{
				Changed = !Changed ? !value.Equals(_DefaultNumberCopiesValue) : Changed;
				_DefaultNumberCopiesValue = value;
			}
		}
		public virtual bool EconomodeEnabled
		{
			get { return _EconomodeEnabled; }
			set
			{
				Changed = !Changed ? !value.Equals(_EconomodeEnabled) : Changed;
				_EconomodeEnabled = value;
			}
		}
		public virtual bool EconomodeValue
		{
			get { return _EconomodeValue; }
			set
			{
				Changed = !Changed ? !value.Equals(_EconomodeValue) : Changed;
				_EconomodeValue = value;
			}
		}
		public virtual bool HighCapacityOutputModeEnabled
		{
			get { return _HighCapacityOutputModeEnabled; }
			set
			{
				Changed = !Changed ? !value.Equals(_HighCapacityOutputModeEnabled) : Changed;
				_HighCapacityOutputModeEnabled = value;
			}
		}
		public virtual int HighCapacityOutputModeValue
		{
			get { return _HighCapacityOutputModeValue; }
			set
			{
				Changed = !Changed ? !value.Equals(_HighCapacityOutputModeValue) : Changed;
				_HighCapacityOutputModeValue = value;
			}
		}
		public virtual bool JobRetentionEnabled
		{
			get { return _JobRetentionEnabled; }
			set
			{
				Changed = !Changed ? !value.Equals(_JobRetentionEnabled) : Changed;
				_JobRetentionEnabled = value;
			}
		}
		public virtual bool JobRetentionValue
		{
			get { return _JobRetentionValue; }
			set
			{
				Changed = !Changed ? !value.Equals(_JobRetentionValue) : Changed;
				_JobRetentionValue = value;
			}
		}
		public virtual bool JobStorageLimitEnabled
		{
			get { return _JobStorageLimitEnabled; }
			set
			{
				Changed = !Changed ? !value.Equals(_JobStorageLimitEnabled) : Changed;
				_JobStorageLimitEnabled = value;
			}
		}
		public virtual int JobStorageLimitValue
		{
			get { return _JobStorageLimitValue; }
			set
			{
				Changed = !Changed ? !value.Equals(_JobStorageLimitValue) : Changed;
				_JobStorageLimitValue = value;
			}
		}
		public virtual bool DuplexBindingEnabled
		{
			get { return _DuplexBindingEnabled; }
			set
			{
				Changed = !Changed ? !value.Equals(_DuplexBindingEnabled) : Changed;
				_DuplexBindingEnabled = value;
			}
		}
		public virtual int DuplexBindingValue
		{
			get { return _DuplexBindingValue; }
			set
			{
				Changed = !Changed ? !value.Equals(_DuplexBindingValue) : Changed;
				_DuplexBindingValue = value;
			}
		}
		public virtual bool DuplexBlankPagesEnabled
		{
			get { return _DuplexBlankPagesEnabled; }
			set
			{
				Changed = !Changed ? !value.Equals(_DuplexBlankPagesEnabled) : Changed;
				_DuplexBlankPagesEnabled = value;
			}
		}
		public virtual int DuplexBlankPagesValue
		{
			get { return _DuplexBlankPagesValue; }
			set
			{
				Changed = !Changed ? !value.Equals(_DuplexBlankPagesValue) : Changed;
				_DuplexBlankPagesValue = value;
			}
		}
		public virtual bool PowerSaverTimeoutEnabled
		{
			get { return _PowerSaverTimeoutEnabled; }
			set
			{
				Changed = !Changed ? !value.Equals(_PowerSaverTimeoutEnabled) : Changed;
				_PowerSaverTimeoutEnabled = value;
			}
		}
		public virtual int PowerSaverTimeoutValue
		{
			get { return _PowerSaverTimeoutValue; }
			set
			{
				Changed = !Changed ? !value.Equals(_PowerSaverTimeoutValue) : Changed;
				_PowerSaverTimeoutValue = value;
			}
		}
		public virtual bool SuppressBlankPagesEnabled
		{
			get { return _SuppressBlankPagesEnabled; }
			set
			{
				Changed = !Changed ? !value.Equals(_SuppressBlankPagesEnabled) : Changed;
				_SuppressBlankPagesEnabled = value;
			}
		}
		public virtual bool SuppressBlankPagesValue
		{
			get { return _SuppressBlankPagesValue; }
			set
			{
				Changed = !Changed ? !value.Equals(_SuppressBlankPagesValue) : Changed;
				_SuppressBlankPagesValue = value;
			}
		}
		/// <summary>
		/// Pairs with FileSystemPasswordValue despite the different stem. Both the load and the
		/// save use the FileSystemPasswordEnabled column for this flag.
		/// </summary>
		public virtual bool FileSystemPWEnabled
		{
			get { return _FileSystemPWEnabled; }
			set
			{
				Changed = !Changed ? !value.Equals(_FileSystemPWEnabled) : Changed;
				_FileSystemPWEnabled = value;
			}
		}
		/// <summary>
		/// The property name uses "Password" while the backing field uses "PW". Both refer to the
		/// FileSystemPassword columns in the database.
		/// </summary>
		public virtual string FileSystemPasswordValue
		{
			// Returns the text as it was loaded or assigned. The load converts the column with
			// ToString and applies no translation, unlike the tray media type values.
			get { return _FileSystemPWValue; }
			set
			{
				// Calls Equals on the incoming value, so assigning null here throws a
				// NullReferenceException before the field is touched.
				Changed = !Changed ? !value.Equals(_FileSystemPWValue) : Changed;
				_FileSystemPWValue = value;
			}
		}
		public virtual bool FileSystemExternalAccessEnabled
		{
			get { return _FileSystemExternalAccessEnabled; }
			set
			{
				Changed = !Changed ? !value.Equals(_FileSystemExternalAccessEnabled) : Changed;
				_FileSystemExternalAccessEnabled = value;
			}
		}
		public virtual bool FileSystemExternalAccessValue
		{
			get { return _FileSystemExternalAccessValue; }
			set
			{
				Changed = !Changed ? !value.Equals(_FileSystemExternalAccessValue) : Changed;
				_FileSystemExternalAccessValue = value;
			}
		}
		public virtual bool FileSystemExternalAccessPJLEnabled
		{
			get { return _FileSystemExternalAccessPJLEnabled; }
			set
			{
				Changed = !Changed ? !value.Equals(_FileSystemExternalAccessPJLEnabled) : Changed;
				_FileSystemExternalAccessPJLEnabled = value;
			}
		}
		public virtual bool FileSystemExternalAccessPJLValue
		{
			get { return _FileSystemExternalAccessPJLValue; }
			set
			{
				Changed = !Changed ? !value.Equals(_FileSystemExternalAccessPJLValue) : Changed;
				_FileSystemExternalAccessPJLValue = value;
			}
		}
		public virtual bool FileSystemExternalAccessNFSEnabled
		{
			get { return _FileSystemExternalAccessNFSEnabled; }
			set
			{
				Changed = !Changed ? !value.Equals(_FileSystemExternalAccessNFSEnabled) : Changed;
				_FileSystemExternalAccessNFSEnabled = value;
			}
		}
		public virtual bool FileSystemExternalAccessNFSValue
		{
			get { return _FileSystemExternalAccessNFSValue; }
			set
			{
				Changed = !Changed ? !value.Equals(_FileSystemExternalAccessNFSValue) : Changed;
				_FileSystemExternalAccessNFSValue = value;
			}
		}
		public virtual bool FileSystemExternalAccessPMLEnabled
		{
			get { return _FileSystemExternalAccessPMLEnabled; }
			set
			{
				Changed = !Changed ? !value.Equals(_FileSystemExternalAccessPMLEnabled) : Changed;
				_FileSystemExternalAccessPMLEnabled = value;
			}
		}
		public virtual bool FileSystemExternalAccessPMLValue
		{
			get { return _FileSystemExternalAccessPMLValue; }
			set
			{
				Changed = !Changed ? !value.Equals(_FileSystemExternalAccessPMLValue) : Changed;
				_FileSystemExternalAccessPMLValue = value;
			}
		}
		public virtual bool FileSystemExternalAccessPostScriptEnabled
		{
			get { return _FileSystemExternalAccessPostScriptEnabled; }
			set
			{
				Changed = !Changed ? !value.Equals(_FileSystemExternalAccessPostScriptEnabled) : Changed;
				_FileSystemExternalAccessPostScriptEnabled = value;
			}
		}
		public virtual bool FileSystemExternalAccessPostScriptValue
		{
			get { return _FileSystemExternalAccessPostScriptValue; }
			set
			{
				Changed = !Changed ? !value.Equals(_FileSystemExternalAccessPostScriptValue) : Changed;
				_FileSystemExternalAccessPostScriptValue = value;
			}
		}
		public virtual bool SecureFileEraseModeEnabled
		{
			get { return _SecureFileEraseModeEnabled; }
			set
			{
				Changed = !Changed ? !value.Equals(_SecureFileEraseModeEnabled) : Changed;
				_SecureFileEraseModeEnabled = value;
			}
		}
		public virtual int SecureFileEraseModeValue
		{
			get { return _SecureFileEraseModeValue; }
			set
			{
				Changed = !Changed ? !value.Equals(_SecureFileEraseModeValue) : Changed;
				_SecureFileEraseModeValue = value;
			}
		}
		public virtual bool Tray1MediaSizeEnabled
		{
			get { return _Tray1MediaSizeEnabled; }
			set
			{
				Changed = !Changed ? !value.Equals(_Tray1MediaSizeEnabled) : Changed;
				_Tray1MediaSizeEnabled = value;
			}
		}
		/// <summary>
		/// The size stays the stored int and is written back as Int, with no translation in either
		/// direction, unlike the tray media types.
		/// </summary>
		public virtual int Tray1MediaSizeValue
		{
			get { return _Tray1MediaSizeValue; }
			set
			{
				Changed = !Changed ? !value.Equals(_Tray1MediaSizeValue) : Changed;
				_Tray1MediaSizeValue = value;
			}
		}
		public virtual bool Tray1MediaTypeEnabled
		{
			get { return _Tray1MediaTypeEnabled; }
			set
			{
				Changed = !Changed ? !value.Equals(_Tray1MediaTypeEnabled) : Changed;
				_Tray1MediaTypeEnabled = value;
			}
		}
		/// <summary>
		/// Expected to hold display text such as the result of GetMediaTypeString. Whatever string
		/// is assigned is what SaveToDB writes to the column.
		/// </summary>
		public virtual string Tray1MediaTypeValue
		{
			get { return _Tray1MediaTypeValue; }
			set
			{
				// Assigning null throws here, because Equals is called on the value itself.
				Changed = !Changed ? !value.Equals(_Tray1MediaTypeValue) : Changed;
				_Tray1MediaTypeValue = value;
			}
		}
		public virtual bool Tray2MediaTypeEnabled
		{
			get { return _Tray2MediaTypeEnabled; }
			set
			{
				Changed = !Changed ? !value.Equals(_Tray2MediaTypeEnabled) : Changed;
				_Tray2MediaTypeEnabled = value;
			}
		}
		public virtual string Tray2MediaTypeValue
		{
			get { return _Tray2MediaTypeValue; }
			set
			{
				// String comparison here is ordinal and case-sensitive. For example, assigning
				// "Plain" over "plain" raises Changed.
				Changed = !Changed ? !value.Equals(_Tray2MediaTypeValue) : Changed;
				_Tray2MediaTypeValue = value;
			}
		}
		public virtual bool Tray3MediaTypeEnabled
		{
			get { return _Tray3MediaTypeEnabled; }
			set
			{
				Changed = !Changed ? !value.Equals(_Tray3MediaTypeEnabled) : Changed;
				_Tray3MediaTypeEnabled = value;
			}
		}
		public virtual string Tray3MediaTypeValue
		{
			get { return _Tray3MediaTypeValue; }
			set
			{
				Changed = !Changed ? !value.Equals(_Tray3MediaTypeValue) : Changed;
				_Tray3MediaTypeValue = value;
			}
		}
		public virtual bool Tray4MediaTypeEnabled
		{
			get { return _Tray4MediaTypeEnabled; }
			set
			{
				Changed = !Changed ? !value.Equals(_Tray4MediaTypeEnabled) : Changed;
				_Tray4MediaTypeEnabled = value;
			}
		}
		public virtual string Tray4MediaTypeValue
		{
			get { return _Tray4MediaTypeValue; }
			set
			{
				Changed = !Changed ? !value.Equals(_Tray4MediaTypeValue) : Changed;
				_Tray4MediaTypeValue = value;
			}
		}
		public virtual bool Tray5MediaTypeEnabled
		{
			get { return _Tray5MediaTypeEnabled; }
			set
			{
				Changed = !Changed ? !value.Equals(_Tray5MediaTypeEnabled) : Changed;
				_Tray5MediaTypeEnabled = value;
			}
		}
		public virtual string Tray5MediaTypeValue
		{
			get { return _Tray5MediaTypeValue; }
			set
			{
				Changed = !Changed ? !value.Equals(_Tray5MediaTypeValue) : Changed;
				_Tray5MediaTypeValue = value;
			}
		}
		public virtual bool Tray6MediaTypeEnabled
		{
			get { return _Tray6MediaTypeEnabled; }
			set
			{
				Changed = !Changed ? !value.Equals(_Tray6MediaTypeEnabled) : Changed;
				_Tray6MediaTypeEnabled = value;
			}
		}
		public virtual string Tray6MediaTypeValue
		{
			get { return _Tray6MediaTypeValue; }
			set
			{
				Changed = !Changed ? !value.Equals(_Tray6MediaTypeValue) : Changed;
				_Tray6MediaTypeValue = value;
			}
		}
		public virtual bool OutgoingMailEnabled
		{
			get { return _OutgoingMailEnabled; }
			set
			{
				Changed = !Changed ? !value.Equals(_OutgoingMailEnabled) : Changed;
				_OutgoingMailEnabled = value;
			}
		}
		public virtual bool OutgoingMailValue
		{
			get { return _OutgoingMailValue; }
			set
			{
				Changed = !Changed ? !value.Equals(_OutgoingMailValue) : Changed;
				_OutgoingMailValue = value;
			}
		}
		public virtual bool IncomingMailEnabled
		{
			get { return _IncomingMailEnabled; }
			set
			{
				Changed = !Changed ? !value.Equals(_IncomingMailEnabled) : Changed;
				_IncomingMailEnabled = value;
			}
		}
		public virtual bool IncomingMailValue
		{
			get { return _IncomingMailValue; }
			set
			{
				Changed = !Changed ? !value.Equals(_IncomingMailValue) : Changed;
				_IncomingMailValue = value;
			}
		}
		public virtual bool CancelJobButtonEnabled
		{
			get { return _CancelJobButtonEnabled; }
			set
			{
				Changed = !Changed ? !value.Equals(_CancelJobButtonEnabled) : Changed;
				_CancelJobButtonEnabled = value;
			}
		}
		public virtual bool CancelJobButtonValue
		{
			get { return _CancelJobButtonValue; }
			set
			{
				Changed = !Changed ? !value.Equals(_CancelJobButtonValue) : Changed;
				_CancelJobButtonValue = value;
			}
		}
		public virtual bool GoButtonEnabled
		{
			get { return _GoButtonEnabled; }
			set
			{
				Changed = !Changed ? !value.Equals(_GoButtonEnabled) : Changed;
				_GoButtonEnabled = value;
			}
		}
		public virtual bool GoButtonValue
		{
			get { return _GoButtonValue; }
			set
			{
				Changed = !Changed ? !value.Equals(_GoButtonValue) : Changed;
				_GoButtonValue = value;
			}
		}
		public virtual bool CommandInvokeEnabled
		{
			get { return _CommandInvokeEnabled; }
			set
			{
				Changed = !Changed ? !value.Equals(_CommandInvokeEnabled) : Changed;
				_CommandInvokeEnabled = value;
			}
		}
		public virtual bool CommandInvokeValue
		{
			get { return _CommandInvokeValue; }
			set
			{
				Changed = !Changed ? !value.Equals(_CommandInvokeValue) : Changed;
				_CommandInvokeValue = value;
			}
		}
		public virtual bool CommandDownloadEnabled
		{
			get { return _CommandDownloadEnabled; }
			set
			{
				Changed = !Changed ? !value.Equals(_CommandDownloadEnabled) : Changed;
				_CommandDownloadEnabled = value;
			}
		}
		public virtual bool CommandDownloadValue
		{
			get { return _CommandDownloadValue; }
			set
			{
				Changed = !Changed ? !value.Equals(_CommandDownloadValue) : Changed;
				_CommandDownloadValue = value;
			}
		}
		public virtual bool CommandLoadAndExecuteEnabled
		{
			get { return _CommandLoadAndExecuteEnabled; }
			set
			{
				Changed = !Changed ? !value.Equals(_CommandLoadAndExecuteEnabled) : Changed;
				_CommandLoadAndExecuteEnabled = value;
			}
		}
		public virtual bool CommandLoadAndExecuteValue
		{
			get { return _CommandLoadAndExecuteValue; }
			set
			{
				Changed = !Changed ? !value.Equals(_CommandLoadAndExecuteValue) : Changed;
				_CommandLoadAndExecuteValue = value;
			}
		}
		public virtual bool ContinueButtonEnabled
		{
			get { return _ContinueButtonEnabled; }
			set
			{
				Changed = !Changed ? !value.Equals(_ContinueButtonEnabled) : Changed;
				_ContinueButtonEnabled = value;
			}
		}
		public virtual bool ContinueButtonValue
		{
			get { return _ContinueButtonValue; }
			set
			{
				Changed = !Changed ? !value.Equals(_ContinueButtonValue) : Changed;
				_ContinueButtonValue = value;
			}
		}
		public virtual bool PrintServiceEnabled
		{
			get { return _PrintServiceEnabled; }
			set
			{
				Changed = !Changed ? !value.Equals(_PrintServiceEnabled) : Changed;
				_PrintServiceEnabled = value;
			}
		}
		public virtual bool PrintServiceValue
		{
			get { return _PrintServiceValue; }
			set
			{
				Changed = !Changed ? !value.Equals(_PrintServiceValue) : Changed;
				_PrintServiceValue = value;
			}
		}
		public virtual bool AutoContinueNonCriticalErrorEnabled
		{
			get { return _AutoContinueNonCriticalErrorEnabled; }
			set
			{
				Changed = !Changed ? !value.Equals(_AutoContinueNonCriticalErrorEnabled) : Changed;
				_AutoContinueNonCriticalErrorEnabled = value;
			}
		}
		public virtual bool AutoContinueNonCriticalErrorValue
		{
			get { return _AutoContinueNonCriticalErrorValue; }
			set
			{
				Changed = !Changed ? !value.Equals(_AutoContinueNonCriticalErrorValue) : Changed;
				_AutoContinueNonCriticalErrorValue = value;
			}
		}
		public virtual bool CriticalErrorHandlingEnabled
		{
			get { return _CriticalErrorHandlingEnabled; }
			set
			{
				Changed = !Changed ? !value.Equals(_CriticalErrorHandlingEnabled) : Changed;
				_CriticalErrorHandlingEnabled = value;
			}
		}
		public virtual int CriticalErrorHandlingValue
		{
			get { return _CriticalErrorHandlingValue; }
			set
			{
				Changed = !Changed ? !value.Equals(_CriticalErrorHandlingValue) : Changed;
				_CriticalErrorHandlingValue = value;
			}
		}
		public virtual bool AutoContinueMediaTypeNotAvailableEnabled
		{
			get { return _AutoContinueMediaTypeNotAvailableEnabled; }
			set
			{
				Changed = !Changed ? !value.Equals(_AutoContinueMediaTypeNotAvailableEnabled) : Changed;
				_AutoContinueMediaTypeNotAvailableEnabled = value;
			}
		}
		public virtual bool AutoContinueTimeoutBeforeContinueEnabled
		{
			get { return _AutoContinueTimeoutBeforeContinueEnabled; }
			set
			{
				Changed = !Changed ? !value.Equals(_AutoContinueTimeoutBeforeContinueEnabled) : Changed;
				_AutoContinueTimeoutBeforeContinueEnabled = value;
			}
		}
		public virtual int AutoContinueTimeoutBeforeContinueValue
		{
			get { return _AutoContinueTimeoutBeforeContinueValue; }
			set
			{
				Changed = !Changed ? !value.Equals(_AutoContinueTimeoutBeforeContinueValue) : Changed;
				_AutoContinueTimeoutBeforeContinueValue = value;
			}
		}
		public virtual bool AutoContinueActionEnabled
		{
			get { return _AutoContinueActionEnabled; }
			set
			{
				Changed = !Changed ? !value.Equals(_AutoContinueActionEnabled) : Changed;
				_AutoContinueActionEnabled = value;
			}
		}
		public virtual int AutoContinueActionValue
		{
			get { return _AutoContinueActionValue; }
			set
			{
				Changed = !Changed ? !value.Equals(_AutoContinueActionValue) : Changed;
				_AutoContinueActionValue = value;
			}
		}
		public virtual bool SuppliesReplacementEnabled
		{
			get { return _SuppliesReplacementEnabled; }
			set
			{
				Changed = !Changed ? !value.Equals(_SuppliesReplacementEnabled) : Changed;
				_SuppliesReplacementEnabled = value;
			}
		}
		public virtual int SuppliesReplacementValue
		{
			get { return _SuppliesReplacementValue; }
			set
			{
				Changed = !Changed ? !value.Equals(_SuppliesReplacementValue) : Changed;
				_SuppliesReplacementValue = value;
			}
		}
		public virtual bool JobHoldTimeoutEnabled
		{
			get { return _JobHoldTimeoutEnabled; }
			set
			{
				Changed = !Changed ? !value.Equals(_JobHoldTimeoutEnabled) : Changed;
				_JobHoldTimeoutEnabled = value;
			}
		}
		public virtual int JobHoldTimeoutValue
		{
			get { return _JobHoldTimeoutValue; }
			set
			{
				Changed = !Changed ? !value.Equals(_JobHoldTimeoutValue) : Changed;
				_JobHoldTimeoutValue = value;
			}
		}
		public virtual bool JamRecoveryEnabled
		{
			get { return _JamRecoveryEnabled; }
			set
			{
				Changed = !Changed ? !value.Equals(_JamRecoveryEnabled) : Changed;
				_JamRecoveryEnabled = value;
			}
		}
		public virtual int JamRecoveryValue
		{
			get { return _JamRecoveryValue; }
			set
			{
				Changed = !Changed ? !value.Equals(_JamRecoveryValue) : Changed;
				_JamRecoveryValue = value;
			}
		}

		#endregion
	

		#region Database methods

		/// <summary>
		/// Loads the state of the object from the database
		/// </summary>
		protected virtual void LoadFromDB()
		{
			// By default the load selects by record key. A positive PolicyID replaces this text
			// with a stored procedure name, and the command type and parameter are then chosen to
			// match.
			string sql = @"select * from NewCSOtherHPDefaults where HPDefaultsID = @HPDefaultsID";
			// PolicyID is read again below, when the command type and parameter are chosen. Both
			// reads must agree, or the text and its command type would not match, for example a
			// procedure name run as plain Text.
			if (PolicyID > 0)
				sql = "Policy_Get_NewCSOtherHPDefaultsByPolicyID";
			// The connection is created inline and never stored, so it can only be reached through
			// cmd.Connection. The using block disposes the command, and the connection is closed
			// explicitly below.
			using (SqlCommand cmd = new SqlCommand(sql, new SqlConnection(_ConnectionString)))
			{
				    // The parameter added in each branch must match the placeholder in that
				    // branch's command: @PolicyID for the procedure and @HPDefaultsID for the
				    // select.
				    if (PolicyID > 0)
				    {
					    // With StoredProcedure the command text is taken as a procedure name, and
					    // @PolicyID is passed as its argument.
					    cmd.CommandType = CommandType.StoredProcedure;
					    // SetFromDataReader reads every column by name, and SqlDataReader throws
					    // IndexOutOfRangeException for a name it does not have. The procedure's
					    // result must therefore carry each column that the select * query returns.
					    cmd.Parameters.Add("@PolicyID", SqlDbType.Int).Value = PolicyID;
				    }
				    else
				    {
					    cmd.CommandType = CommandType.Text;	
					    // UniqueIdentifier matches the Guid field, so the server compares the key
					    // as a Guid rather than as text.
					    cmd.Parameters.Add("@HPDefaultsID",SqlDbType.UniqueIdentifier).Value = _HPDefaultsID;

				    }
				    
				// The connection must be opened before ExecuteReader, and the reader must be
				// disposed before the connection is closed.
				cmd.Connection.Open();
				// ExecuteReader without a CommandBehavior leaves the connection open when the
				// reader is disposed. That is why the connection is closed by hand after this
				// block.
				using (SqlDataReader dr = cmd.ExecuteReader())
				{
					// Only the first row is used. If there is no row, every field keeps its
					// starting value, and the object still carries the key or policy it was asked
					// for.
					if (dr.Read()) SetFromDataReader(dr);
				}
				// This line is not reached if ExecuteReader or SetFromDataReader throws. In that
				// case the exception propagates out of the using block.
				cmd.Connection.Close();
			}

		}

		/// <summary>
		/// Sets the state of the object from a data reader row
		/// </summary>
		protected virtual HPDefaultsBase SetFromDataReader(SqlDataReader dr)
		{
			HPDefaultsBase newHPDefaultsBase = new HPDefaultsBase();
			// Fields are assigned directly rather than through the properties, so loading does not
			// raise Changed.
			if( dr["HPDefaultsID"] != DBNull.Value )
				_HPDefaultsID = (Guid)dr["HPDefaultsID"];
			// Each column is read twice by name, once for the NULL test and once for the value.
			// The (bool) and (int) casts are unboxing casts, so the runtime type must match
			// exactly: a bit column gives bool and an int column gives int. Any other type throws
			// InvalidCastException, and the fields read before that column stay changed.
			if( dr["CopyJobAutoInterruptEnabled"] != DBNull.Value )
				_CopyJobAutoInterruptEnabled = (bool)dr["CopyJobAutoInterruptEnabled"];
			if( dr["CopyJobAutoInterruptValue"] != DBNull.Value )
				_CopyJobAutoInterruptValue = (bool)dr["CopyJobAutoInterruptValue"];
			if( dr["CopyJobScanAheadEnabled"] != DBNull.Value )
				_CopyJobScanAheadEnabled = (bool)dr["CopyJobScanAheadEnabled"];
			if( dr["CopyJobScanAheadValue"] != DBNull.Value )
				_CopyJobScanAheadValue = (bool)dr["CopyJobScanAheadValue"];
			if( dr["DefaultCopierCopiesEnabled"] != DBNull.Value )
				_DefaultCopierCopiesEnabled = (bool)dr["DefaultCopierCopiesEnabled"];
			// For example, a column holding 3 sets _DefaultCopierCopiesValue to 3, while NULL
			// leaves it at -1. That is the same value a never-set field has, so after the load a
			// NULL column and a never-set field look alike.
			if( dr["DefaultCopierCopiesValue"] != DBNull.Value )
				_DefaultCopierCopiesValue = (int)dr["DefaultCopierCopiesValue"];
			if( dr["DefaultCopyCollationEnabled"] != DBNull.Value )
				_DefaultCopyCollationEnabled = (bool)dr["DefaultCopyCollationEnabled"];
			if( dr["DefaultCopyCollationValue"] != DBNull.Value )
				_DefaultCopyCollationValue = (bool)dr["DefaultCopyCollationValue"];
			if( dr["DefaultCopyOutputMediaSizeEnabled"] != DBNull.Value )
				_DefaultCopyOutputMediaSizeEnabled = (bool)dr["DefaultCopyOutputMediaSizeEnabled"];
			if( dr["DefaultCopyOutputMediaSizeValue"] != DBNull.Value )
				_DefaultCopyOutputMediaSizeValue = (int)dr["DefaultCopyOutputMediaSizeValue"];
			if( dr["DefaultEdgeToEdgeSettingEnabled"] != DBNull.Value )
				_DefaultEdgeToEdgeSettingEnabled = (bool)dr["DefaultEdgeToEdgeSettingEnabled"];
			if( dr["DefaultEdgeToEdgeSettingValue"] != DBNull.Value )
				_DefaultEdgeToEdgeSettingValue = (int)dr["DefaultEdgeToEdgeSettingValue"];
			if( dr["DefaultNumberSidesEnabled"] != DBNull.Value )
				_DefaultNumberSidesEnabled = (bool)dr["DefaultNumberSidesEnabled"];
			if( dr["DefaultNumberSidesValue"] != DBNull.Value )
				_DefaultNumberSidesValue = (int)dr["DefaultNumberSidesValue"];
			if( dr["DefaultOriginalContentEnabled"] != DBNull.Value )
				_DefaultOriginalContentEnabled = (bool)dr["DefaultOriginalContentEnabled"];
			if( dr["DefaultOriginalContentValue"] != DBNull.Value )
				_DefaultOriginalContentValue = (int)dr["DefaultOriginalContentValue"];
			if( dr["HoldOffPrintJobsDuringCopyEnabled"] != DBNull.Value )
				_HoldOffPrintJobsDuringCopyEnabled = (bool)dr["HoldOffPrintJobsDuringCopyEnabled"];
			if( dr["HoldOffPrintJobsDuringCopyValue"] != DBNull.Value )
				_HoldOffPrintJobsDuringCopyValue = (bool)dr["HoldOffPrintJobsDuringCopyValue"];
			if( dr["HoldOffTimeEnabled"] != DBNull.Value )
				_HoldOffTimeEnabled = (bool)dr["HoldOffTimeEnabled"];
			if( dr["HoldOffTimeValue"] != DBNull.Value )
				_HoldOffTimeValue = (int)dr["HoldOffTimeValue"];
			if( dr["InterruptCopyJobsEnabled"] != DBNull.Value )
				_InterruptCopyJobsEnabled = (bool)dr["InterruptCopyJobsEnabled"];
			if( dr["InterruptCopyJobsValue"] != DBNull.Value )
				_InterruptCopyJobsValue = (bool)dr["InterruptCopyJobsValue"];
			if( dr["ResetCopySendTimeoutEnabled"] != DBNull.Value )
				_ResetCopySendTimeoutEnabled = (bool)dr["ResetCopySendTimeoutEnabled"];
			if( dr["ResetCopySendTimeoutValue"] != DBNull.Value )
				_ResetCopySendTimeoutValue = (int)dr["ResetCopySendTimeoutValue"];
			if( dr["ResetCopyTimeoutEnabled"] != DBNull.Value )
				_ResetCopyTimeoutEnabled = (bool)dr["ResetCopyTimeoutEnabled"];
			if( dr["ResetCopyTimeoutValue"] != DBNull.Value )
				_ResetCopyTimeoutValue = (int)dr["ResetCopyTimeoutValue"];
			if( dr["DefaultNumberCopiesEnabled"] != DBNull.Value )
				_DefaultNumberCopiesEnabled = (bool)dr["DefaultNumberCopiesEnabled"];
			if( dr["DefaultNumberCopiesValue"] != DBNull.Value )
				_DefaultNumberCopiesValue = (int)dr["DefaultNumberCopiesValue"];
			if( dr["EconomodeEnabled"] != DBNull.Value )
				_EconomodeEnabled = (bool)dr["EconomodeEnabled"];
			if( dr["EconomodeValue"] != DBNull.Value )
				_EconomodeValue = (bool)dr["EconomodeValue"];
			if( dr["HighCapacityOutputModeEnabled"] != DBNull.Value )
				_HighCapacityOutputModeEnabled = (bool)dr["HighCapacityOutputModeEnabled"];
			if( dr["HighCapacityOutputModeValue"] != DBNull.Value )
				_HighCapacityOutputModeValue = (int)dr["HighCapacityOutputModeValue"];
			if( dr["JobRetentionEnabled"] != DBNull.Value )
				_JobRetentionEnabled = (bool)dr["JobRetentionEnabled"];
			if( dr["JobRetentionValue"] != DBNull.Value )
				_JobRetentionValue = (bool)dr["JobRetentionValue"];
			if( dr["JobStorageLimitEnabled"] != DBNull.Value )
				_JobStorageLimitEnabled = (bool)dr["JobStorageLimitEnabled"];
			if( dr["JobStorageLimitValue"] != DBNull.Value )
				_JobStorageLimitValue = (int)dr["JobStorageLimitValue"];
			if (dr["DuplexBindingEnabled"] != DBNull.Value)
				_DuplexBindingEnabled = (bool)dr["DuplexBindingEnabled"];
			if (dr["DuplexBindingValue"] != DBNull.Value)
				_DuplexBindingValue = (int)dr["DuplexBindingValue"];
			if (dr["DuplexBlankPagesEnabled"] != DBNull.Value)
				_DuplexBlankPagesEnabled = (bool)dr["DuplexBlankPagesEnabled"];
			if (dr["DuplexBlankPagesValue"] != DBNull.Value)
				_DuplexBlankPagesValue = (int)dr["DuplexBlankPagesValue"];
			if( dr["PowerSaverTimeoutEnabled"] != DBNull.Value )
				_PowerSaverTimeoutEnabled = (bool)dr["PowerSaverTimeoutEnabled"];
			if( dr["PowerSaverTimeoutValue"] != DBNull.Value )
				_PowerSaverTimeoutValue = (int)dr["PowerSaverTimeoutValue"];
			if( dr["SuppressBlankPagesEnabled"] != DBNull.Value )
				_SuppressBlankPagesEnabled = (bool)dr["SuppressBlankPagesEnabled"];
			if( dr["SuppressBlankPagesValue"] != DBNull.Value )
				_SuppressBlankPagesValue = (bool)dr["SuppressBlankPagesValue"];
			// The column names say Password while the fields say PW. A rename on either side must
			// keep the strings here in step with the column and parameter names in SaveToDB.
			if( dr["FileSystemPasswordEnabled"] != DBNull.Value )
				_FileSystemPWEnabled = (bool)dr["FileSystemPasswordEnabled"];
			// The column value is converted with ToString, so a non-string column is accepted here
			// rather than throwing.
			if( dr["FileSystemPasswordValue"] != DBNull.Value )
				_FileSystemPWValue = ((string)dr["FileSystemPasswordValue"].ToString());
			if( dr["FileSystemExternalAccessEnabled"] != DBNull.Value )
				_FileSystemExternalAccessEnabled = (bool)dr["FileSystemExternalAccessEnabled"];
			if( dr["FileSystemExternalAccessValue"] != DBNull.Value )
				_FileSystemExternalAccessValue = (bool)dr["FileSystemExternalAccessValue"];
			if( dr["FileSystemExternalAccessPJLEnabled"] != DBNull.Value )
				_FileSystemExternalAccessPJLEnabled = (bool)dr["FileSystemExternalAccessPJLEnabled"];
			if( dr["FileSystemExternalAccessPJLValue"] != DBNull.Value )
				_FileSystemExternalAccessPJLValue = (bool)dr["FileSystemExternalAccessPJLValue"];
			if( dr["FileSystemExternalAccessNFSEnabled"] != DBNull.Value )
				_FileSystemExternalAccessNFSEnabled = (bool)dr["FileSystemExternalAccessNFSEnabled"];
			if( dr["FileSystemExternalAccessNFSValue"] != DBNull.Value )
				_FileSystemExternalAccessNFSValue = (bool)dr["FileSystemExternalAccessNFSValue"];
			if( dr["FileSystemExternalAccessPMLEnabled"] != DBNull.Value )
				_FileSystemExternalAccessPMLEnabled = (bool)dr["FileSystemExternalAccessPMLEnabled"];
			if( dr["FileSystemExternalAccessPMLValue"] != DBNull.Value )
				_FileSystemExternalAccessPMLValue = (bool)dr["FileSystemExternalAccessPMLValue"];
			if( dr["FileSystemExternalAccessPostScriptEnabled"] != DBNull.Value )
				_FileSystemExternalAccessPostScriptEnabled = (bool)dr["FileSystemExternalAccessPostScriptEnabled"];
			if( dr["FileSystemExternalAccessPostScriptValue"] != DBNull.Value )
				_FileSystemExternalAccessPostScriptValue = (bool)dr["FileSystemExternalAccessPostScriptValue"];
			if( dr["SecureFileEraseModeEnabled"] != DBNull.Value )
				_SecureFileEraseModeEnabled = (bool)dr["SecureFileEraseModeEnabled"];
			if( dr["SecureFileEraseModeValue"] != DBNull.Value )
				_SecureFileEraseModeValue = (int)dr["SecureFileEraseModeValue"];
			if( dr["Tray1MediaSizeEnabled"] != DBNull.Value )
				_Tray1MediaSizeEnabled = (bool)dr["Tray1MediaSizeEnabled"];
			// Read as a raw int, in contrast with the media type columns that follow, which go
			// through GetMediaTypeString.
			if( dr["Tray1MediaSizeValue"] != DBNull.Value )
				_Tray1MediaSizeValue = (int)dr["Tray1MediaSizeValue"];
			if( dr["Tray1MediaTypeEnabled"] != DBNull.Value )
				_Tray1MediaTypeEnabled = (bool)dr["Tray1MediaTypeEnabled"];
			// The stored code is translated to display text as it is loaded. For example, a stored
			// "3" becomes the localized SDE_LETTERHEAD string, while a value that is not 1 to 12
			// is kept exactly as stored.
			if( dr["Tray1MediaTypeValue"] != DBNull.Value )
				_Tray1MediaTypeValue = GetMediaTypeString(dr["Tray1MediaTypeValue"].ToString());
			if( dr["Tray2MediaTypeEnabled"] != DBNull.Value )
				_Tray2MediaTypeEnabled = (bool)dr["Tray2MediaTypeEnabled"];
			// ToString turns any column type into text before matching. An int column holding 2
			// and an nvarchar column holding "2" both become the SDE_PREPRINTED lookup.
			if( dr["Tray2MediaTypeValue"] != DBNull.Value )
				_Tray2MediaTypeValue = GetMediaTypeString(dr["Tray2MediaTypeValue"].ToString());
			if( dr["Tray3MediaTypeEnabled"] != DBNull.Value )
				_Tray3MediaTypeEnabled = (bool)dr["Tray3MediaTypeEnabled"];
			if( dr["Tray3MediaTypeValue"] != DBNull.Value )
				_Tray3MediaTypeValue = GetMediaTypeString(dr["Tray3MediaTypeValue"].ToString());
			if( dr["Tray4MediaTypeEnabled"] != DBNull.Value )
				_Tray4MediaTypeEnabled = (bool)dr["Tray4MediaTypeEnabled"];
			if( dr["Tray4MediaTypeValue"] != DBNull.Value )
				_Tray4MediaTypeValue = GetMediaTypeString(dr["Tray4MediaTypeValue"].ToString());
			if( dr["Tray5MediaTypeEnabled"] != DBNull.Value )
				_Tray5MediaTypeEnabled = (bool)dr["Tray5MediaTypeEnabled"];
			if( dr["Tray5MediaTypeValue"] != DBNull.Value )
				_Tray5MediaTypeValue = GetMediaTypeString(dr["Tray5MediaTypeValue"].ToString());
			if( dr["Tray6MediaTypeEnabled"] != DBNull.Value )
				_Tray6MediaTypeEnabled = (bool)dr["Tray6MediaTypeEnabled"];
			if( dr["Tray6MediaTypeValue"] != DBNull.Value )
				_Tray6MediaTypeValue = GetMediaTypeString(dr["Tray6MediaTypeValue"].ToString());
			// The mail, button, command and print service pairs below are all cast to bool, so
			// each of their columns must be a bit column.
			if( dr["OutgoingMailEnabled"] != DBNull.Value )
				_OutgoingMailEnabled = (bool)dr["OutgoingMailEnabled"];
			if( dr["OutgoingMailValue"] != DBNull.Value )
				_OutgoingMailValue = (bool)dr["OutgoingMailValue"];
			if( dr["IncomingMailEnabled"] != DBNull.Value )
				_IncomingMailEnabled = (bool)dr["IncomingMailEnabled"];
			if( dr["IncomingMailValue"] != DBNull.Value )
				_IncomingMailValue = (bool)dr["IncomingMailValue"];
			if( dr["CancelJobButtonEnabled"] != DBNull.Value )
				_CancelJobButtonEnabled = (bool)dr["CancelJobButtonEnabled"];
			if( dr["CancelJobButtonValue"] != DBNull.Value )
				_CancelJobButtonValue = (bool)dr["CancelJobButtonValue"];
			if( dr["GoButtonEnabled"] != DBNull.Value )
				_GoButtonEnabled = (bool)dr["GoButtonEnabled"];
			if( dr["GoButtonValue"] != DBNull.Value )
				_GoButtonValue = (bool)dr["GoButtonValue"];
			if( dr["CommandInvokeEnabled"] != DBNull.Value )
				_CommandInvokeEnabled = (bool)dr["CommandInvokeEnabled"];
			if( dr["CommandInvokeValue"] != DBNull.Value )
				_CommandInvokeValue = (bool)dr["CommandInvokeValue"];
			if( dr["CommandDownloadEnabled"] != DBNull.Value )
				_CommandDownloadEnabled = (bool)dr["CommandDownloadEnabled"];
			if( dr["CommandDownloadValue"] != DBNull.Value )
				_CommandDownloadValue = (bool)dr["CommandDownloadValue"];
			if( dr["CommandLoadAndExecuteEnabled"] != DBNull.Value )
				_CommandLoadAndExecuteEnabled = (bool)dr["CommandLoadAndExecuteEnabled"];
			if( dr["CommandLoadAndExecuteValue"] != DBNull.Value )
				_CommandLoadAndExecuteValue = (bool)dr["CommandLoadAndExecuteValue"];
			if( dr["ContinueButtonEnabled"] != DBNull.Value )
				_ContinueButtonEnabled = (bool)dr["ContinueButtonEnabled"];
			if( dr["ContinueButtonValue"] != DBNull.Value )
				_ContinueButtonValue = (bool)dr["ContinueButtonValue"];
			if( dr["PrintServiceEnabled"] != DBNull.Value )
				_PrintServiceEnabled = (bool)dr["PrintServiceEnabled"];
			if( dr["PrintServiceValue"] != DBNull.Value )
				_PrintServiceValue = (bool)dr["PrintServiceValue"];
			if( dr["AutoContinueNonCriticalErrorEnabled"] != DBNull.Value )
				_AutoContinueNonCriticalErrorEnabled = (bool)dr["AutoContinueNonCriticalErrorEnabled"];
			if( dr["AutoContinueNonCriticalErrorValue"] != DBNull.Value )
				_AutoContinueNonCriticalErrorValue = (bool)dr["AutoContinueNonCriticalErrorValue"];
			if( dr["CriticalErrorHandlingEnabled"] != DBNull.Value )
				_CriticalErrorHandlingEnabled = (bool)dr["CriticalErrorHandlingEnabled"];
			// CriticalErrorHandlingValue is cast to int, while its neighbour
			// AutoContinueNonCriticalErrorValue is cast to bool. Each cast must match its own
			// column's type, not the pattern of the lines around it.
			if( dr["CriticalErrorHandlingValue"] != DBNull.Value )
				_CriticalErrorHandlingValue = (int)dr["CriticalErrorHandlingValue"];
			// This setting has no Value column, so only its Enabled flag is read before the
			// timeout pair.
			if( dr["AutoContinueMediaTypeNotAvailableEnabled"] != DBNull.Value )
				_AutoContinueMediaTypeNotAvailableEnabled = (bool)dr["AutoContinueMediaTypeNotAvailableEnabled"];
			if( dr["AutoContinueTimeoutBeforeContinueEnabled"] != DBNull.Value )
				_AutoContinueTimeoutBeforeContinueEnabled = (bool)dr["AutoContinueTimeoutBeforeContinueEnabled"];
			if( dr["AutoContinueTimeoutBeforeContinueValue"] != DBNull.Value )
				_AutoContinueTimeoutBeforeContinueValue = (int)dr["AutoContinueTimeoutBeforeContinueValue"];
			if( dr["AutoContinueActionEnabled"] != DBNull.Value )
				_AutoContinueActionEnabled = (bool)dr["AutoContinueActionEnabled"];
			if( dr["AutoContinueActionValue"] != DBNull.Value )
				_AutoContinueActionValue = (int)dr["AutoContinueActionValue"];
			if( dr["SuppliesReplacementEnabled"] != DBNull.Value )
				_SuppliesReplacementEnabled = (bool)dr["SuppliesReplacementEnabled"];
			if( dr["SuppliesReplacementValue"] != DBNull.Value )
				_SuppliesReplacementValue = (int)dr["SuppliesReplacementValue"];
			if( dr["JobHoldTimeoutEnabled"] != DBNull.Value )
				_JobHoldTimeoutEnabled = (bool)dr["JobHoldTimeoutEnabled"];
			if( dr["JobHoldTimeoutValue"] != DBNull.Value )
				_JobHoldTimeoutValue = (int)dr["JobHoldTimeoutValue"];
			if( dr["JamRecoveryEnabled"] != DBNull.Value )
				_JamRecoveryEnabled = (bool)dr["JamRecoveryEnabled"];
			if( dr["JamRecoveryValue"] != DBNull.Value )
				_JamRecoveryValue = (int)dr["JamRecoveryValue"];
			// Returns this object, whose fields were just filled. LoadFromDB ignores the return
			// value.
			return this;
		}
		
		/// <summary>
		/// Writes only when some setter actually changed a value. IsPrinter chooses between the
		/// device path and the database path. Save itself does not reset Changed.
		/// </summary>
		public virtual void Save()
		{
			// Nothing here lowers Changed. Each later Save on the same object repeats the write,
			// even when no further setter ran.
			if (Changed) 
			{
				// IsPrinter is inherited. When it is true, SaveToDevice runs instead of SaveToDB,
				// and its body here is empty. Without an override, Save writes nothing in that
				// case.
				if (IsPrinter)
					SaveToDevice();
				else
					SaveToDB();
			}
		}

		/// <summary>
		/// Inserts the row if no row has this HPDefaultsID, and otherwise updates it. The INSERT
		/// column list, the VALUES list, the UPDATE list and the parameters added below must all
		/// name the same columns. A column added to only one of them makes the statement fail, or
		/// leaves a column unwritten.
		/// </summary>
		protected virtual void SaveToDB()
		{
			// The batch is built piece by piece. AppendLine ends each piece with a newline, which
			// keeps tokens apart without trailing spaces inside the strings.
			StringBuilder sb = new StringBuilder();
			// The existence check and the write run as one batch in a single command. They are not
			// wrapped in an explicit transaction here.
			sb.AppendLine("if not exists(select HPDefaultsID from dbo.NewCSOtherHPDefaults where HPDefaultsID = @HPDefaultsID)");
			// BEGIN and END wrap the INSERT as the body of the IF.
			sb.AppendLine("BEGIN");
			// The insert names every column explicitly. The table's column order does not matter,
			// only that each name exists.
			sb.AppendLine("  INSERT INTO dbo.NewCSOtherHPDefaults (");
			// The key comes from _HPDefaultsID rather than from the database, so the insert stores
			// whatever key the object holds.
			sb.AppendLine("HPDefaultsID,");
			sb.AppendLine("CopyJobAutoInterruptEnabled,");
			sb.AppendLine("CopyJobAutoInterruptValue,");
			sb.AppendLine("CopyJobScanAheadEnabled,");
			sb.AppendLine("CopyJobScanAheadValue,");
			sb.AppendLine("DefaultCopierCopiesEnabled,");
			sb.AppendLine("DefaultCopierCopiesValue,");
			sb.AppendLine("DefaultCopyCollationEnabled,");
			sb.AppendLine("DefaultCopyCollationValue,");
			sb.AppendLine("DefaultCopyOutputMediaSizeEnabled,");
			sb.AppendLine("DefaultCopyOutputMediaSizeValue,");
			sb.AppendLine("DefaultEdgeToEdgeSettingEnabled,");
			sb.AppendLine("DefaultEdgeToEdgeSettingValue,");
			sb.AppendLine("DefaultNumberSidesEnabled,");
			sb.AppendLine("DefaultNumberSidesValue,");
			sb.AppendLine("DefaultOriginalContentEnabled,");
			sb.AppendLine("DefaultOriginalContentValue,");
			sb.AppendLine("HoldOffPrintJobsDuringCopyEnabled,");
			sb.AppendLine("HoldOffPrintJobsDuringCopyValue,");
			sb.AppendLine("HoldOffTimeEnabled,");
			sb.AppendLine("HoldOffTimeValue,");
			sb.AppendLine("InterruptCopyJobsEnabled,");
			sb.AppendLine("InterruptCopyJobsValue,");
			sb.AppendLine("ResetCopySendTimeoutEnabled,");
			sb.AppendLine("ResetCopySendTimeoutValue,");
			sb.AppendLine("ResetCopyTimeoutEnabled,");
			sb.AppendLine("ResetCopyTimeoutValue,");
			sb.AppendLine("DefaultNumberCopiesEnabled,");
			sb.AppendLine("DefaultNumberCopiesValue,");
			sb.AppendLine("EconomodeEnabled,");
			sb.AppendLine("EconomodeValue,");
			sb.AppendLine("HighCapacityOutputModeEnabled,");
			sb.AppendLine("HighCapacityOutputModeValue,");
			sb.AppendLine("JobRetentionEnabled,");
			sb.AppendLine("JobRetentionValue,");
			sb.AppendLine("JobStorageLimitEnabled,");
			sb.AppendLine("JobStorageLimitValue,");
			sb.AppendLine("DuplexBindingEnabled,");
			sb.AppendLine("DuplexBindingValue,");
			sb.AppendLine("DuplexBlankPagesEnabled,");
			sb.AppendLine("DuplexBlankPagesValue,");
			sb.AppendLine("PowerSaverTimeoutEnabled,");
			sb.AppendLine("PowerSaverTimeoutValue,");
			sb.AppendLine("SuppressBlankPagesEnabled,");
			sb.AppendLine("SuppressBlankPagesValue,");
			sb.AppendLine("FileSystemPasswordEnabled,");
			sb.AppendLine("FileSystemPasswordValue,");
			sb.AppendLine("FileSystemExternalAccessEnabled,");
			sb.AppendLine("FileSystemExternalAccessValue,");
			sb.AppendLine("FileSystemExternalAccessPJLEnabled,");
			sb.AppendLine("FileSystemExternalAccessPJLValue,");
			sb.AppendLine("FileSystemExternalAccessNFSEnabled,");
			sb.AppendLine("FileSystemExternalAccessNFSValue,");
			sb.AppendLine("FileSystemExternalAccessPMLEnabled,");
			sb.AppendLine("FileSystemExternalAccessPMLValue,");
			sb.AppendLine("FileSystemExternalAccessPostScriptEnabled,");
			sb.AppendLine("FileSystemExternalAccessPostScriptValue,");
			sb.AppendLine("SecureFileEraseModeEnabled,");
			sb.AppendLine("SecureFileEraseModeValue,");
			// Only tray 1 has a size column here. Trays 2 to 6 list only type columns, the same
			// shape as the fields.
			sb.AppendLine("Tray1MediaSizeEnabled,");
			sb.AppendLine("Tray1MediaSizeValue,");
			sb.AppendLine("Tray1MediaTypeEnabled,");
			sb.AppendLine("Tray1MediaTypeValue,");
			sb.AppendLine("Tray2MediaTypeEnabled,");
			sb.AppendLine("Tray2MediaTypeValue,");
			sb.AppendLine("Tray3MediaTypeEnabled,");
			sb.AppendLine("Tray3MediaTypeValue,");
			sb.AppendLine("Tray4MediaTypeEnabled,");
			sb.AppendLine("Tray4MediaTypeValue,");
			sb.AppendLine("Tray5MediaTypeEnabled,");
			sb.AppendLine("Tray5MediaTypeValue,");
			sb.AppendLine("Tray6MediaTypeEnabled,");
			sb.AppendLine("Tray6MediaTypeValue,");
			sb.AppendLine("OutgoingMailEnabled,");
			sb.AppendLine("OutgoingMailValue,");
			sb.AppendLine("IncomingMailEnabled,");
			sb.AppendLine("IncomingMailValue,");
			sb.AppendLine("CancelJobButtonEnabled,");
			sb.AppendLine("CancelJobButtonValue,");
			sb.AppendLine("GoButtonEnabled,");
			sb.AppendLine("GoButtonValue,");
			sb.AppendLine("CommandInvokeEnabled,");
			sb.AppendLine("CommandInvokeValue,");
			sb.AppendLine("CommandDownloadEnabled,");
			sb.AppendLine("CommandDownloadValue,");
			sb.AppendLine("CommandLoadAndExecuteEnabled,");
			sb.AppendLine("CommandLoadAndExecuteValue,");
			sb.AppendLine("ContinueButtonEnabled,");
			sb.AppendLine("ContinueButtonValue,");
			sb.AppendLine("PrintServiceEnabled,");
			sb.AppendLine("PrintServiceValue,");
			sb.AppendLine("AutoContinueNonCriticalErrorEnabled,");
			sb.AppendLine("AutoContinueNonCriticalErrorValue,");
			sb.AppendLine("CriticalErrorHandlingEnabled,");
			sb.AppendLine("CriticalErrorHandlingValue,");
			sb.AppendLine("AutoContinueMediaTypeNotAvailableEnabled,");
			sb.AppendLine("AutoContinueTimeoutBeforeContinueEnabled,");
			sb.AppendLine("AutoContinueTimeoutBeforeContinueValue,");
			sb.AppendLine("AutoContinueActionEnabled,");
			sb.AppendLine("AutoContinueActionValue,");
			sb.AppendLine("SuppliesReplacementEnabled,");
			sb.AppendLine("SuppliesReplacementValue,");
			sb.AppendLine("JobHoldTimeoutEnabled,");
			sb.AppendLine("JobHoldTimeoutValue,");
			sb.AppendLine("JamRecoveryEnabled,");
			// The last column has no trailing comma. A column appended after it needs a comma
			// added to this line, or the statement fails to parse.
			sb.AppendLine("JamRecoveryValue");
			// The VALUES list repeats the column list as placeholders in the same order. The
			// insert pairs them by position, so a swapped entry stores a value in the wrong
			// column, with no error when the two types are compatible.
			sb.AppendLine(") values (");
			// @HPDefaultsID appears in the existence test, here, and twice in the update. The
			// single parameter added below serves every one of these uses.
			sb.AppendLine("@HPDefaultsID,");
			sb.AppendLine("@CopyJobAutoInterruptEnabled,");
			sb.AppendLine("@CopyJobAutoInterruptValue,");
			sb.AppendLine("@CopyJobScanAheadEnabled,");
			sb.AppendLine("@CopyJobScanAheadValue,");
			sb.AppendLine("@DefaultCopierCopiesEnabled,");
			sb.AppendLine("@DefaultCopierCopiesValue,");
			sb.AppendLine("@DefaultCopyCollationEnabled,");
			sb.AppendLine("@DefaultCopyCollationValue,");
			sb.AppendLine("@DefaultCopyOutputMediaSizeEnabled,");
			sb.AppendLine("@DefaultCopyOutputMediaSizeValue,");
			sb.AppendLine("@DefaultEdgeToEdgeSettingEnabled,");
			sb.AppendLine("@DefaultEdgeToEdgeSettingValue,");
			sb.AppendLine("@DefaultNumberSidesEnabled,");
			sb.AppendLine("@DefaultNumberSidesValue,");
			sb.AppendLine("@DefaultOriginalContentEnabled,");
			sb.AppendLine("@DefaultOriginalContentValue,");
			sb.AppendLine("@HoldOffPrintJobsDuringCopyEnabled,");
			sb.AppendLine("@HoldOffPrintJobsDuringCopyValue,");
			sb.AppendLine("@HoldOffTimeEnabled,");
			sb.AppendLine("@HoldOffTimeValue,");
			sb.AppendLine("@InterruptCopyJobsEnabled,");
			sb.AppendLine("@InterruptCopyJobsValue,");
			sb.AppendLine("@ResetCopySendTimeoutEnabled,");
			sb.AppendLine("@ResetCopySendTimeoutValue,");
			sb.AppendLine("@ResetCopyTimeoutEnabled,");
			sb.AppendLine("@ResetCopyTimeoutValue,");
			sb.AppendLine("@DefaultNumberCopiesEnabled,");
			sb.AppendLine("@DefaultNumberCopiesValue,");
			sb.AppendLine("@EconomodeEnabled,");
			sb.AppendLine("@EconomodeValue,");
			sb.AppendLine("@HighCapacityOutputModeEnabled,");
			sb.AppendLine("@HighCapacityOutputModeValue,");
			sb.AppendLine("@JobRetentionEnabled,");
			sb.AppendLine("@JobRetentionValue,");
			sb.AppendLine("@JobStorageLimitEnabled,");
			sb.AppendLine("@JobStorageLimitValue,");
			sb.AppendLine("@DuplexBindingEnabled,");
			sb.AppendLine("@DuplexBindingValue,");
			sb.AppendLine("@DuplexBlankPagesEnabled,");
			sb.AppendLine("@DuplexBlankPagesValue,");
			sb.AppendLine("@PowerSaverTimeoutEnabled,");
			sb.AppendLine("@PowerSaverTimeoutValue,");
			sb.AppendLine("@SuppressBlankPagesEnabled,");
			sb.AppendLine("@SuppressBlankPagesValue,");
			sb.AppendLine("@FileSystemPasswordEnabled,");
			sb.AppendLine("@FileSystemPasswordValue,");
			sb.AppendLine("@FileSystemExternalAccessEnabled,");
			sb.AppendLine("@FileSystemExternalAccessValue,");
			sb.AppendLine("@FileSystemExternalAccessPJLEnabled,");
			sb.AppendLine("@FileSystemExternalAccessPJLValue,");
			sb.AppendLine("@FileSystemExternalAccessNFSEnabled,");
			sb.AppendLine("@FileSystemExternalAccessNFSValue,");
			sb.AppendLine("@FileSystemExternalAccessPMLEnabled,");
			sb.AppendLine("@FileSystemExternalAccessPMLValue,");
			sb.AppendLine("@FileSystemExternalAccessPostScriptEnabled,");
			sb.AppendLine("@FileSystemExternalAccessPostScriptValue,");
			sb.AppendLine("@SecureFileEraseModeEnabled,");
			sb.AppendLine("@SecureFileEraseModeValue,");
			sb.AppendLine("@Tray1MediaSizeEnabled,");
			sb.AppendLine("@Tray1MediaSizeValue,");
			sb.AppendLine("@Tray1MediaTypeEnabled,");
			sb.AppendLine("@Tray1MediaTypeValue,");
			sb.AppendLine("@Tray2MediaTypeEnabled,");
			sb.AppendLine("@Tray2MediaTypeValue,");
			sb.AppendLine("@Tray3MediaTypeEnabled,");
			sb.AppendLine("@Tray3MediaTypeValue,");
			sb.AppendLine("@Tray4MediaTypeEnabled,");
			sb.AppendLine("@Tray4MediaTypeValue,");
			sb.AppendLine("@Tray5MediaTypeEnabled,");
			sb.AppendLine("@Tray5MediaTypeValue,");
			sb.AppendLine("@Tray6MediaTypeEnabled,");
			sb.AppendLine("@Tray6MediaTypeValue,");
			sb.AppendLine("@OutgoingMailEnabled,");
			sb.AppendLine("@OutgoingMailValue,");
			sb.AppendLine("@IncomingMailEnabled,");
			sb.AppendLine("@IncomingMailValue,");
			sb.AppendLine("@CancelJobButtonEnabled,");
			sb.AppendLine("@CancelJobButtonValue,");
			sb.AppendLine("@GoButtonEnabled,");
			sb.AppendLine("@GoButtonValue,");
			sb.AppendLine("@CommandInvokeEnabled,");
			sb.AppendLine("@CommandInvokeValue,");
			sb.AppendLine("@CommandDownloadEnabled,");
			sb.AppendLine("@CommandDownloadValue,");
			sb.AppendLine("@CommandLoadAndExecuteEnabled,");
			sb.AppendLine("@CommandLoadAndExecuteValue,");
			sb.AppendLine("@ContinueButtonEnabled,");
			sb.AppendLine("@ContinueButtonValue,");
			sb.AppendLine("@PrintServiceEnabled,");
			sb.AppendLine("@PrintServiceValue,");
			sb.AppendLine("@AutoContinueNonCriticalErrorEnabled,");
			sb.AppendLine("@AutoContinueNonCriticalErrorValue,");
			sb.AppendLine("@CriticalErrorHandlingEnabled,");
			sb.AppendLine("@CriticalErrorHandlingValue,");
			sb.AppendLine("@AutoContinueMediaTypeNotAvailableEnabled,");
			sb.AppendLine("@AutoContinueTimeoutBeforeContinueEnabled,");
			sb.AppendLine("@AutoContinueTimeoutBeforeContinueValue,");
			sb.AppendLine("@AutoContinueActionEnabled,");
			sb.AppendLine("@AutoContinueActionValue,");
			sb.AppendLine("@SuppliesReplacementEnabled,");
			sb.AppendLine("@SuppliesReplacementValue,");
			sb.AppendLine("@JobHoldTimeoutEnabled,");
			sb.AppendLine("@JobHoldTimeoutValue,");
			sb.AppendLine("@JamRecoveryEnabled,");
			// Last placeholder, again without a comma. The VALUES list must end with the same
			// count of entries as the column list.
			sb.AppendLine("@JamRecoveryValue");
			sb.AppendLine(")");

			sb.AppendLine("END");
			// ELSE runs when a row with this key already exists, so each save runs exactly one of
			// the INSERT or the UPDATE.
			sb.AppendLine("ELSE");
			sb.AppendLine("BEGIN");
			// The update sets every column from the same placeholders the insert uses, so one
			// parameter set serves both branches.
			sb.AppendLine("UPDATE dbo.NewCSOtherHPDefaults SET ");
			// The key is set to the same value it is matched on, so the update never moves a row
			// to another key.
			sb.AppendLine("HPDefaultsID = @HPDefaultsID,");
			// Each assignment is column = placeholder with a trailing comma, except the final one
			// before WHERE.
			sb.AppendLine("CopyJobAutoInterruptEnabled = @CopyJobAutoInterruptEnabled,");
			sb.AppendLine("CopyJobAutoInterruptValue = @CopyJobAutoInterruptValue,");
			sb.AppendLine("CopyJobScanAheadEnabled = @CopyJobScanAheadEnabled,");
			sb.AppendLine("CopyJobScanAheadValue = @CopyJobScanAheadValue,");
			sb.AppendLine("DefaultCopierCopiesEnabled = @DefaultCopierCopiesEnabled,");
			sb.AppendLine("DefaultCopierCopiesValue = @DefaultCopierCopiesValue,");
			sb.AppendLine("DefaultCopyCollationEnabled = @DefaultCopyCollationEnabled,");
			sb.AppendLine("DefaultCopyCollationValue = @DefaultCopyCollationValue,");
			sb.AppendLine("DefaultCopyOutputMediaSizeEnabled = @DefaultCopyOutputMediaSizeEnabled,");
			sb.AppendLine("DefaultCopyOutputMediaSizeValue = @DefaultCopyOutputMediaSizeValue,");
			sb.AppendLine("DefaultEdgeToEdgeSettingEnabled = @DefaultEdgeToEdgeSettingEnabled,");
			sb.AppendLine("DefaultEdgeToEdgeSettingValue = @DefaultEdgeToEdgeSettingValue,");
			sb.AppendLine("DefaultNumberSidesEnabled = @DefaultNumberSidesEnabled,");
			sb.AppendLine("DefaultNumberSidesValue = @DefaultNumberSidesValue,");
			sb.AppendLine("DefaultOriginalContentEnabled = @DefaultOriginalContentEnabled,");
			sb.AppendLine("DefaultOriginalContentValue = @DefaultOriginalContentValue,");
			sb.AppendLine("HoldOffPrintJobsDuringCopyEnabled = @HoldOffPrintJobsDuringCopyEnabled,");
			sb.AppendLine("HoldOffPrintJobsDuringCopyValue = @HoldOffPrintJobsDuringCopyValue,");
			sb.AppendLine("HoldOffTimeEnabled = @HoldOffTimeEnabled,");
			sb.AppendLine("HoldOffTimeValue = @HoldOffTimeValue,");
			sb.AppendLine("InterruptCopyJobsEnabled = @InterruptCopyJobsEnabled,");
			sb.AppendLine("InterruptCopyJobsValue = @InterruptCopyJobsValue,");
			sb.AppendLine("ResetCopySendTimeoutEnabled = @ResetCopySendTimeoutEnabled,");
			sb.AppendLine("ResetCopySendTimeoutValue = @ResetCopySendTimeoutValue,");
			sb.AppendLine("ResetCopyTimeoutEnabled = @ResetCopyTimeoutEnabled,");
			sb.AppendLine("ResetCopyTimeoutValue = @ResetCopyTimeoutValue,");
			sb.AppendLine("DefaultNumberCopiesEnabled = @DefaultNumberCopiesEnabled,");
			sb.AppendLine("DefaultNumberCopiesValue = @DefaultNumberCopiesValue,");
			sb.AppendLine("EconomodeEnabled = @EconomodeEnabled,");
			sb.AppendLine("EconomodeValue = @EconomodeValue,");
			sb.AppendLine("HighCapacityOutputModeEnabled = @HighCapacityOutputModeEnabled,");
			sb.AppendLine("HighCapacityOutputModeValue = @HighCapacityOutputModeValue,");
			sb.AppendLine("JobRetentionEnabled = @JobRetentionEnabled,");
			sb.AppendLine("JobRetentionValue = @JobRetentionValue,");
			sb.AppendLine("JobStorageLimitEnabled = @JobStorageLimitEnabled,");
			sb.AppendLine("JobStorageLimitValue = @JobStorageLimitValue,");
			sb.AppendLine("DuplexBindingEnabled = @DuplexBindingEnabled,");
			sb.AppendLine("DuplexBindingValue = @DuplexBindingValue,");
			sb.AppendLine("DuplexBlankPagesEnabled = @DuplexBlankPagesEnabled,");
			sb.AppendLine("DuplexBlankPagesValue = @DuplexBlankPagesValue,");
			sb.AppendLine("PowerSaverTimeoutEnabled = @PowerSaverTimeoutEnabled,");
			sb.AppendLine("PowerSaverTimeoutValue = @PowerSaverTimeoutValue,");
			sb.AppendLine("SuppressBlankPagesEnabled = @SuppressBlankPagesEnabled,");
			sb.AppendLine("SuppressBlankPagesValue = @SuppressBlankPagesValue,");
			sb.AppendLine("FileSystemPasswordEnabled = @FileSystemPasswordEnabled,");
			sb.AppendLine("FileSystemPasswordValue = @FileSystemPasswordValue,");
			sb.AppendLine("FileSystemExternalAccessEnabled = @FileSystemExternalAccessEnabled,");
			sb.AppendLine("FileSystemExternalAccessValue = @FileSystemExternalAccessValue,");
			sb.AppendLine("FileSystemExternalAccessPJLEnabled = @FileSystemExternalAccessPJLEnabled,");
			sb.AppendLine("FileSystemExternalAccessPJLValue = @FileSystemExternalAccessPJLValue,");
			sb.AppendLine("FileSystemExternalAccessNFSEnabled = @FileSystemExternalAccessNFSEnabled,");
			sb.AppendLine("FileSystemExternalAccessNFSValue = @FileSystemExternalAccessNFSValue,");
			sb.AppendLine("FileSystemExternalAccessPMLEnabled = @FileSystemExternalAccessPMLEnabled,");
			sb.AppendLine("FileSystemExternalAccessPMLValue = @FileSystemExternalAccessPMLValue,");
			sb.AppendLine("FileSystemExternalAccessPostScriptEnabled = @FileSystemExternalAccessPostScriptEnabled,");
			sb.AppendLine("FileSystemExternalAccessPostScriptValue = @FileSystemExternalAccessPostScriptValue,");
			sb.AppendLine("SecureFileEraseModeEnabled = @SecureFileEraseModeEnabled,");
			sb.AppendLine("SecureFileEraseModeValue = @SecureFileEraseModeValue,");
			sb.AppendLine("Tray1MediaSizeEnabled = @Tray1MediaSizeEnabled,");
			sb.AppendLine("Tray1MediaSizeValue = @Tray1MediaSizeValue,");
			sb.AppendLine("Tray1MediaTypeEnabled = @Tray1MediaTypeEnabled,");
			sb.AppendLine("Tray1MediaTypeValue = @Tray1MediaTypeValue,");
			sb.AppendLine("Tray2MediaTypeEnabled = @Tray2MediaTypeEnabled,");
			sb.AppendLine("Tray2MediaTypeValue = @Tray2MediaTypeValue,");
			sb.AppendLine("Tray3MediaTypeEnabled = @Tray3MediaTypeEnabled,");
			sb.AppendLine("Tray3MediaTypeValue = @Tray3MediaTypeValue,");
			sb.AppendLine("Tray4MediaTypeEnabled = @Tray4MediaTypeEnabled,");
			sb.AppendLine("Tray4MediaTypeValue = @Tray4MediaTypeValue,");
			sb.AppendLine("Tray5MediaTypeEnabled = @Tray5MediaTypeEnabled,");
			sb.AppendLine("Tray5MediaTypeValue = @Tray5MediaTypeValue,");
			sb.AppendLine("Tray6MediaTypeEnabled = @Tray6MediaTypeEnabled,");
			sb.AppendLine("Tray6MediaTypeValue = @Tray6MediaTypeValue,");
			sb.AppendLine("OutgoingMailEnabled = @OutgoingMailEnabled,");
			sb.AppendLine("OutgoingMailValue = @OutgoingMailValue,");
			sb.AppendLine("IncomingMailEnabled = @IncomingMailEnabled,");
			sb.AppendLine("IncomingMailValue = @IncomingMailValue,");
			sb.AppendLine("CancelJobButtonEnabled = @CancelJobButtonEnabled,");
			sb.AppendLine("CancelJobButtonValue = @CancelJobButtonValue,");
			sb.AppendLine("GoButtonEnabled = @GoButtonEnabled,");
			sb.AppendLine("GoButtonValue = @GoButtonValue,");
			sb.AppendLine("CommandInvokeEnabled = @CommandInvokeEnabled,");
			sb.AppendLine("CommandInvokeValue = @CommandInvokeValue,");
			sb.AppendLine("CommandDownloadEnabled = @CommandDownloadEnabled,");
			sb.AppendLine("CommandDownloadValue = @CommandDownloadValue,");
			sb.AppendLine("CommandLoadAndExecuteEnabled = @CommandLoadAndExecuteEnabled,");
			sb.AppendLine("CommandLoadAndExecuteValue = @CommandLoadAndExecuteValue,");
			sb.AppendLine("ContinueButtonEnabled = @ContinueButtonEnabled,");
			sb.AppendLine("ContinueButtonValue = @ContinueButtonValue,");
			sb.AppendLine("PrintServiceEnabled = @PrintServiceEnabled,");
			sb.AppendLine("PrintServiceValue = @PrintServiceValue,");
			sb.AppendLine("AutoContinueNonCriticalErrorEnabled = @AutoContinueNonCriticalErrorEnabled,");
			sb.AppendLine("AutoContinueNonCriticalErrorValue = @AutoContinueNonCriticalErrorValue,");
			sb.AppendLine("CriticalErrorHandlingEnabled = @CriticalErrorHandlingEnabled,");
			sb.AppendLine("CriticalErrorHandlingValue = @CriticalErrorHandlingValue,");
			sb.AppendLine("AutoContinueMediaTypeNotAvailableEnabled = @AutoContinueMediaTypeNotAvailableEnabled,");
			sb.AppendLine("AutoContinueTimeoutBeforeContinueEnabled = @AutoContinueTimeoutBeforeContinueEnabled,");
			sb.AppendLine("AutoContinueTimeoutBeforeContinueValue = @AutoContinueTimeoutBeforeContinueValue,");
			sb.AppendLine("AutoContinueActionEnabled = @AutoContinueActionEnabled,");
			sb.AppendLine("AutoContinueActionValue = @AutoContinueActionValue,");
			sb.AppendLine("SuppliesReplacementEnabled = @SuppliesReplacementEnabled,");
			sb.AppendLine("SuppliesReplacementValue = @SuppliesReplacementValue,");
			sb.AppendLine("JobHoldTimeoutEnabled = @JobHoldTimeoutEnabled,");
			sb.AppendLine("JobHoldTimeoutValue = @JobHoldTimeoutValue,");
			sb.AppendLine("JamRecoveryEnabled = @JamRecoveryEnabled,");
			// Last assignment, with no comma before WHERE. A new column must be placed above it or
			// given a comma here.
			sb.AppendLine("JamRecoveryValue = @JamRecoveryValue");
			// The WHERE clause matches the same key the existence test checked, so the update
			// reaches the rows that test found.
			sb.AppendLine("WHERE");
			sb.AppendLine("	HPDefaultsID = @HPDefaultsID");
			sb.AppendLine("END");

			// Starts empty and is filled through the out parameter of FormatString.
			string csql = "";
			// The batch text is passed through SecurityCommonDb.FormatString, and the statement
			// that actually runs is the resulting csql.
			SecurityCommonDb.FormatString(out csql, sb.ToString(), true);
			// As in LoadFromDB, the connection lives only in cmd.Connection. It is opened below,
			// after every parameter has been added.
			using (SqlCommand cmd = new SqlCommand(csql, new SqlConnection(_ConnectionString)))
			{
				// Text, because the batch is ad hoc SQL rather than a procedure name.
				cmd.CommandType = CommandType.Text;
				// Every column gets a typed parameter: Bit for flags, Int for values, NVarChar for
				// text and UniqueIdentifier for the key. Integer settings that were never set are
				// written as -1.
				cmd.Parameters.Add("@HPDefaultsID",SqlDbType.UniqueIdentifier).Value = _HPDefaultsID;
				// Parameter names must match the placeholders exactly. Their order in the
				// collection does not matter, because named placeholders are bound by name.
				cmd.Parameters.Add("@CopyJobAutoInterruptEnabled",SqlDbType.Bit).Value = _CopyJobAutoInterruptEnabled;
				cmd.Parameters.Add("@CopyJobAutoInterruptValue",SqlDbType.Bit).Value = _CopyJobAutoInterruptValue;
				cmd.Parameters.Add("@CopyJobScanAheadEnabled",SqlDbType.Bit).Value = _CopyJobScanAheadEnabled;
				cmd.Parameters.Add("@CopyJobScanAheadValue",SqlDbType.Bit).Value = _CopyJobScanAheadValue;
				cmd.Parameters.Add("@DefaultCopierCopiesEnabled",SqlDbType.Bit).Value = _DefaultCopierCopiesEnabled;
				// After one save, a column that was NULL at load time holds -1 here, or false for
				// a flag. The next load therefore reads a real value instead of skipping the
				// column.
				cmd.Parameters.Add("@DefaultCopierCopiesValue",SqlDbType.Int).Value = _DefaultCopierCopiesValue;
				cmd.Parameters.Add("@DefaultCopyCollationEnabled",SqlDbType.Bit).Value = _DefaultCopyCollationEnabled;
				cmd.Parameters.Add("@DefaultCopyCollationValue",SqlDbType.Bit).Value = _DefaultCopyCollationValue;
				cmd.Parameters.Add("@DefaultCopyOutputMediaSizeEnabled",SqlDbType.Bit).Value = _DefaultCopyOutputMediaSizeEnabled;
				cmd.Parameters.Add("@DefaultCopyOutputMediaSizeValue",SqlDbType.Int).Value = _DefaultCopyOutputMediaSizeValue;
				cmd.Parameters.Add("@DefaultEdgeToEdgeSettingEnabled",SqlDbType.Bit).Value = _DefaultEdgeToEdgeSettingEnabled;
				cmd.Parameters.Add("@DefaultEdgeToEdgeSettingValue",SqlDbType.Int).Value = _DefaultEdgeToEdgeSettingValue;
				cmd.Parameters.Add("@DefaultNumberSidesEnabled",SqlDbType.Bit).Value = _DefaultNumberSidesEnabled;
				cmd.Parameters.Add("@DefaultNumberSidesValue",SqlDbType.Int).Value = _DefaultNumberSidesValue;
				cmd.Parameters.Add("@DefaultOriginalContentEnabled",SqlDbType.Bit).Value = _DefaultOriginalContentEnabled;
				cmd.Parameters.Add("@DefaultOriginalContentValue",SqlDbType.Int).Value = _DefaultOriginalContentValue;
				cmd.Parameters.Add("@HoldOffPrintJobsDuringCopyEnabled",SqlDbType.Bit).Value = _HoldOffPrintJobsDuringCopyEnabled;
				cmd.Parameters.Add("@HoldOffPrintJobsDuringCopyValue",SqlDbType.Bit).Value = _HoldOffPrintJobsDuringCopyValue;
				cmd.Parameters.Add("@HoldOffTimeEnabled",SqlDbType.Bit).Value = _HoldOffTimeEnabled;
				cmd.Parameters.Add("@HoldOffTimeValue",SqlDbType.Int).Value = _HoldOffTimeValue;
				cmd.Parameters.Add("@InterruptCopyJobsEnabled",SqlDbType.Bit).Value = _InterruptCopyJobsEnabled;
				cmd.Parameters.Add("@InterruptCopyJobsValue",SqlDbType.Bit).Value = _InterruptCopyJobsValue;
				cmd.Parameters.Add("@ResetCopySendTimeoutEnabled",SqlDbType.Bit).Value = _ResetCopySendTimeoutEnabled;
				cmd.Parameters.Add("@ResetCopySendTimeoutValue",SqlDbType.Int).Value = _ResetCopySendTimeoutValue;
				cmd.Parameters.Add("@ResetCopyTimeoutEnabled",SqlDbType.Bit).Value = _ResetCopyTimeoutEnabled;
				cmd.Parameters.Add("@ResetCopyTimeoutValue",SqlDbType.Int).Value = _ResetCopyTimeoutValue;
				cmd.Parameters.Add("@DefaultNumberCopiesEnabled",SqlDbType.Bit).Value = _DefaultNumberCopiesEnabled;
				cmd.Parameters.Add("@DefaultNumberCopiesValue",SqlDbType.Int).Value = _DefaultNumberCopiesValue;
				cmd.Parameters.Add("@EconomodeEnabled",SqlDbType.Bit).Value = _EconomodeEnabled;
				cmd.Parameters.Add("@EconomodeValue",SqlDbType.Bit).Value = _EconomodeValue;
				cmd.Parameters.Add("@HighCapacityOutputModeEnabled",SqlDbType.Bit).Value = _HighCapacityOutputModeEnabled;
				cmd.Parameters.Add("@HighCapacityOutputModeValue",SqlDbType.Int).Value = _HighCapacityOutputModeValue;
				cmd.Parameters.Add("@JobRetentionEnabled",SqlDbType.Bit).Value = _JobRetentionEnabled;
				cmd.Parameters.Add("@JobRetentionValue",SqlDbType.Bit).Value = _JobRetentionValue;
				cmd.Parameters.Add("@JobStorageLimitEnabled",SqlDbType.Bit).Value = _JobStorageLimitEnabled;
				cmd.Parameters.Add("@JobStorageLimitValue",SqlDbType.Int).Value = _JobStorageLimitValue;
				cmd.Parameters.Add("@DuplexBindingEnabled", SqlDbType.Bit).Value = _DuplexBindingEnabled;
				cmd.Parameters.Add("@DuplexBindingValue", SqlDbType.Int).Value = _DuplexBindingValue;
				cmd.Parameters.Add("@DuplexBlankPagesEnabled", SqlDbType.Bit).Value = _DuplexBlankPagesEnabled;
				cmd.Parameters.Add("@DuplexBlankPagesValue", SqlDbType.Int).Value = _DuplexBlankPagesValue;
				cmd.Parameters.Add("@PowerSaverTimeoutEnabled",SqlDbType.Bit).Value = _PowerSaverTimeoutEnabled;
				cmd.Parameters.Add("@PowerSaverTimeoutValue",SqlDbType.Int).Value = _PowerSaverTimeoutValue;
				cmd.Parameters.Add("@SuppressBlankPagesEnabled",SqlDbType.Bit).Value = _SuppressBlankPagesEnabled;
				cmd.Parameters.Add("@SuppressBlankPagesValue",SqlDbType.Bit).Value = _SuppressBlankPagesValue;
				// The flag field _FileSystemPWEnabled goes out under the Password spelling,
				// matching @FileSystemPasswordEnabled in both branches.
				cmd.Parameters.Add("@FileSystemPasswordEnabled",SqlDbType.Bit).Value = _FileSystemPWEnabled;
				// NVarChar is given without a size, so the parameter size is inferred from the
				// value. A null value here fails on execution.
				cmd.Parameters.Add("@FileSystemPasswordValue",SqlDbType.NVarChar).Value = _FileSystemPWValue;
				cmd.Parameters.Add("@FileSystemExternalAccessEnabled",SqlDbType.Bit).Value = _FileSystemExternalAccessEnabled;
				cmd.Parameters.Add("@FileSystemExternalAccessValue",SqlDbType.Bit).Value = _FileSystemExternalAccessValue;
				cmd.Parameters.Add("@FileSystemExternalAccessPJLEnabled",SqlDbType.Bit).Value = _FileSystemExternalAccessPJLEnabled;
				cmd.Parameters.Add("@FileSystemExternalAccessPJLValue",SqlDbType.Bit).Value = _FileSystemExternalAccessPJLValue;
				cmd.Parameters.Add("@FileSystemExternalAccessNFSEnabled",SqlDbType.Bit).Value = _FileSystemExternalAccessNFSEnabled;
				cmd.Parameters.Add("@FileSystemExternalAccessNFSValue",SqlDbType.Bit).Value = _FileSystemExternalAccessNFSValue;
				cmd.Parameters.Add("@FileSystemExternalAccessPMLEnabled",SqlDbType.Bit).Value = _FileSystemExternalAccessPMLEnabled;
				cmd.Parameters.Add("@FileSystemExternalAccessPMLValue",SqlDbType.Bit).Value = _FileSystemExternalAccessPMLValue;
				cmd.Parameters.Add("@FileSystemExternalAccessPostScriptEnabled",SqlDbType.Bit).Value = _FileSystemExternalAccessPostScriptEnabled;
				cmd.Parameters.Add("@FileSystemExternalAccessPostScriptValue",SqlDbType.Bit).Value = _FileSystemExternalAccessPostScriptValue;
				cmd.Parameters.Add("@SecureFileEraseModeEnabled",SqlDbType.Bit).Value = _SecureFileEraseModeEnabled;
				cmd.Parameters.Add("@SecureFileEraseModeValue",SqlDbType.Int).Value = _SecureFileEraseModeValue;
				// Tray 1's size is sent as Int, the stored number, while the tray media types
				// below are sent as NVarChar text.
				cmd.Parameters.Add("@Tray1MediaSizeEnabled",SqlDbType.Bit).Value = _Tray1MediaSizeEnabled;
				cmd.Parameters.Add("@Tray1MediaSizeValue",SqlDbType.Int).Value = _Tray1MediaSizeValue;
				cmd.Parameters.Add("@Tray1MediaTypeEnabled",SqlDbType.Bit).Value = _Tray1MediaTypeEnabled;
				// Writes the display text held in the field. After a load and a save, the column
				// therefore holds localized text in place of the original code. GetMediaTypeString
				// passes unknown text through unchanged, so the text survives the next load.
				cmd.Parameters.Add("@Tray1MediaTypeValue",SqlDbType.NVarChar).Value = _Tray1MediaTypeValue;
				cmd.Parameters.Add("@Tray2MediaTypeEnabled",SqlDbType.Bit).Value = _Tray2MediaTypeEnabled;
				// Trays 2 to 6 follow the same text round trip as tray 1.
				cmd.Parameters.Add("@Tray2MediaTypeValue",SqlDbType.NVarChar).Value = _Tray2MediaTypeValue;
				cmd.Parameters.Add("@Tray3MediaTypeEnabled",SqlDbType.Bit).Value = _Tray3MediaTypeEnabled;
				cmd.Parameters.Add("@Tray3MediaTypeValue",SqlDbType.NVarChar).Value = _Tray3MediaTypeValue;
				cmd.Parameters.Add("@Tray4MediaTypeEnabled",SqlDbType.Bit).Value = _Tray4MediaTypeEnabled;
				cmd.Parameters.Add("@Tray4MediaTypeValue",SqlDbType.NVarChar).Value = _Tray4MediaTypeValue;
				cmd.Parameters.Add("@Tray5MediaTypeEnabled",SqlDbType.Bit).Value = _Tray5MediaTypeEnabled;
				cmd.Parameters.Add("@Tray5MediaTypeValue",SqlDbType.NVarChar).Value = _Tray5MediaTypeValue;
				cmd.Parameters.Add("@Tray6MediaTypeEnabled",SqlDbType.Bit).Value = _Tray6MediaTypeEnabled;
				cmd.Parameters.Add("@Tray6MediaTypeValue",SqlDbType.NVarChar).Value = _Tray6MediaTypeValue;
				cmd.Parameters.Add("@OutgoingMailEnabled",SqlDbType.Bit).Value = _OutgoingMailEnabled;
				cmd.Parameters.Add("@OutgoingMailValue",SqlDbType.Bit).Value = _OutgoingMailValue;
				cmd.Parameters.Add("@IncomingMailEnabled",SqlDbType.Bit).Value = _IncomingMailEnabled;
				cmd.Parameters.Add("@IncomingMailValue",SqlDbType.Bit).Value = _IncomingMailValue;
				cmd.Parameters.Add("@CancelJobButtonEnabled",SqlDbType.Bit).Value = _CancelJobButtonEnabled;
				cmd.Parameters.Add("@CancelJobButtonValue",SqlDbType.Bit).Value = _CancelJobButtonValue;
				cmd.Parameters.Add("@GoButtonEnabled",SqlDbType.Bit).Value = _GoButtonEnabled;
				cmd.Parameters.Add("@GoButtonValue",SqlDbType.Bit).Value = _GoButtonValue;
				cmd.Parameters.Add("@CommandInvokeEnabled",SqlDbType.Bit).Value = _CommandInvokeEnabled;
				cmd.Parameters.Add("@CommandInvokeValue",SqlDbType.Bit).Value = _CommandInvokeValue;
				cmd.Parameters.Add("@CommandDownloadEnabled",SqlDbType.Bit).Value = _CommandDownloadEnabled;
				cmd.Parameters.Add("@CommandDownloadValue",SqlDbType.Bit).Value = _CommandDownloadValue;
				cmd.Parameters.Add("@CommandLoadAndExecuteEnabled",SqlDbType.Bit).Value = _CommandLoadAndExecuteEnabled;
				cmd.Parameters.Add("@CommandLoadAndExecuteValue",SqlDbType.Bit).Value = _CommandLoadAndExecuteValue;
				cmd.Parameters.Add("@ContinueButtonEnabled",SqlDbType.Bit).Value = _ContinueButtonEnabled;
				cmd.Parameters.Add("@ContinueButtonValue",SqlDbType.Bit).Value = _ContinueButtonValue;
				cmd.Parameters.Add("@PrintServiceEnabled",SqlDbType.Bit).Value = _PrintServiceEnabled;
				cmd.Parameters.Add("@PrintServiceValue",SqlDbType.Bit).Value = _PrintServiceValue;
				cmd.Parameters.Add("@AutoContinueNonCriticalErrorEnabled",SqlDbType.Bit).Value = _AutoContinueNonCriticalErrorEnabled;
				cmd.Parameters.Add("@AutoContinueNonCriticalErrorValue",SqlDbType.Bit).Value = _AutoContinueNonCriticalErrorValue;
				cmd.Parameters.Add("@CriticalErrorHandlingEnabled",SqlDbType.Bit).Value = _CriticalErrorHandlingEnabled;
				cmd.Parameters.Add("@CriticalErrorHandlingValue",SqlDbType.Int).Value = _CriticalErrorHandlingValue;
				// Only the Enabled parameter exists for this setting, matching its single entry in
				// both branches.
				cmd.Parameters.Add("@AutoContinueMediaTypeNotAvailableEnabled",SqlDbType.Bit).Value = _AutoContinueMediaTypeNotAvailableEnabled;
				cmd.Parameters.Add("@AutoContinueTimeoutBeforeContinueEnabled",SqlDbType.Bit).Value = _AutoContinueTimeoutBeforeContinueEnabled;
				cmd.Parameters.Add("@AutoContinueTimeoutBeforeContinueValue",SqlDbType.Int).Value = _AutoContinueTimeoutBeforeContinueValue;
				cmd.Parameters.Add("@AutoContinueActionEnabled",SqlDbType.Bit).Value = _AutoContinueActionEnabled;
				cmd.Parameters.Add("@AutoContinueActionValue",SqlDbType.Int).Value = _AutoContinueActionValue;
				cmd.Parameters.Add("@SuppliesReplacementEnabled",SqlDbType.Bit).Value = _SuppliesReplacementEnabled;
				cmd.Parameters.Add("@SuppliesReplacementValue",SqlDbType.Int).Value = _SuppliesReplacementValue;
				cmd.Parameters.Add("@JobHoldTimeoutEnabled",SqlDbType.Bit).Value = _JobHoldTimeoutEnabled;
				cmd.Parameters.Add("@JobHoldTimeoutValue",SqlDbType.Int).Value = _JobHoldTimeoutValue;
				cmd.Parameters.Add("@JamRecoveryEnabled",SqlDbType.Bit).Value = _JamRecoveryEnabled;
				cmd.Parameters.Add("@JamRecoveryValue",SqlDbType.Int).Value = _JamRecoveryValue;

				// The connection is opened only after the command text and all parameters are
				// ready, so it stays open for a single round trip.
				cmd.Connection.Open();
				// There is no row-count check, so a failed write surfaces only as an exception.
				// The insert branch requires the table to accept every listed column.
				cmd.ExecuteNonQuery();
				// Reached only when ExecuteNonQuery returns normally.
				cmd.Connection.Close();
			} 

		}


		#endregion

		#region Private methods


		/// <summary>
		/// Maps a stored tray media code to its localized name using _LangID. Only the exact
		/// strings "1" to "12" are mapped. Any other input, including an empty string or a padded
		/// "01", is returned unchanged.
		/// </summary>
		private string GetMediaTypeString(string enumValue)
		{
			// Starting from the input makes unmatched codes fall through to themselves instead of
			// to an empty result.
			string returnValue = enumValue;
			// A switch on a string compares with ordinal equality, so " 1" with a space or "1.0"
			// falls through unchanged. A null input matches no case and comes back as null.
			switch (enumValue)
			{
				// Each case asks _LangObj for one key in language _LangID. Whatever getString
				// returns replaces the code in the field.
				case "1": returnValue = _LangObj.getString(_LangID, "SDE_PLAIN"); break;
				case "2": returnValue = _LangObj.getString(_LangID, "SDE_PREPRINTED"); break;
				case "3": returnValue = _LangObj.getString(_LangID, "SDE_LETTERHEAD"); break;
				case "4": returnValue = _LangObj.getString(_LangID, "SDE_TRANSPARENCY2"); break;
				case "5": returnValue = _LangObj.getString(_LangID, "SDE_PREPUNCHED"); break;
				case "6": returnValue = _LangObj.getString(_LangID, "SDE_LABELS"); break;
				case "7": returnValue = _LangObj.getString(_LangID, "SDE_BOND"); break;
				case "8": returnValue = _LangObj.getString(_LangID, "SDE_RECYCLED"); break;
				case "9": returnValue = _LangObj.getString(_LangID, "SDE_COLOR"); break;
				case "10": returnValue = _LangObj.getString(_LangID, "SDE_ROUGH_90105_GM2"); break;
				case "11": returnValue = _LangObj.getString(_LangID, "SDE_CARDSTOCK_163"); break;
				case "12": returnValue = _LangObj.getString(_LangID, "SDE_ENVELOPE"); break;
			}
			// For a matched code the result is the lookup text. After the load, the numeric code
			// is no longer held anywhere in the object.
			return returnValue;
		}

		/// <summary>
		/// Device counterpart of LoadFromDB. Its body is empty here, and it is virtual so a derived
		/// class can override it.
		/// </summary>
		protected virtual void LoadFromDevice()
		{}

		/// <summary>
		/// Called by Save when IsPrinter is true. Its body is empty here, and it is virtual so a
		/// derived class can override it.
		/// </summary>
		protected virtual void SaveToDevice()
		{}

		#endregion
	}
}
