using System;
using System.Data;
using System.Collections;

namespace Obrefen.CWW.CWWLib
{

	/// <summary>
	/// Collection of alert threshold items
	/// </summary>
	public class AlertThresholdItems :System.Collections.CollectionBase
	{
		private IGlobalSettings m_GS = null;

		[Obsolete("Don't use AlertThresholdItems(); use AlertThresholdItems( GlobalSettings GS ) instead")]
		public AlertThresholdItems()
		{
		}

		/// <summary>
		/// createing AlertThreshold Items collection with global Settings
		/// </summary>
		/// <param name="GS"></param>
		public AlertThresholdItems( IGlobalSettings GS )
		{
			this.m_GS = GS;
		}

		/// <summary>
		/// Add alertItem to collection will put new item into new position
		/// </summary>
		public int Add(AlertThresholdItem item)
		{
			return List.Add(item);
		}

		/// <summary>
		/// Get AlertThresholdItem object at position index in collection
		/// </summary>
		public AlertThresholdItem this[int index]
		{
			get
			{
				return (AlertThresholdItem)List[index];
			}
		}

		/// <summary>
		/// Obtains workable data in DB and fill them into internal item collection
		/// </summary>
		/// <param name="AlertThresholdType">AlertThresholdType to process</param>
		/// <returns>return true if got data in DB, the items were filled</returns>
		public bool GetAlertItemsToProcess( AlertThresholdType alertThresholdType )
		{
			bool bResult = false;

			// Requires the settings passed to the constructor. An instance built with the
			// parameterless constructor has null m_GS and throws here.
			AlertThresholdDB Db = new AlertThresholdDB( this.m_GS.Dsn );

			// Asks for work that is due as of the local current time for the given threshold type.
			// Rows are appended to the items already in the collection without clearing them
			// first.
			using ( IDataReader reader = Db.GetWorkToDo( DateTime.Now, ( int ) alertThresholdType ) )
			{
				while ( reader.Read() )
				{
					// True if the reader returned at least one row, even when earlier items were
					// already in the collection.
					bResult = true;

					this.Add( new AlertThresholdItem( this.m_GS, reader, alertThresholdType ) );
				}
			}

			return bResult;
		}

		/// <summary>
		/// Deletes the given item from the database and
		/// removes it from this collection
		/// </summary>
		public void Delete(AlertThresholdItem item)
		{
			// The database delete runs first. If it throws, the item stays in the collection.
			item.Delete(); // remove it from the database
			List.Remove(item); // remove it from the list
		}

		/// <summary>
		/// remove the alert item from the collection
		/// </summary>
		/// <param name="item">match this object</param> 
		public void Remove(AlertThresholdItem item)
		{
			List.Remove(item);
		}

		public bool Contains( AlertThresholdItem item )
		{
			return List.Contains(item);
		}

		/// <summary>
		/// Check for duplicate object in AlertThreshold Items
		/// </summary>
		public bool ContainsSimiliarItem(AlertThresholdItem item)
		{
			// The loop below repeats the Contains check using ==, which is reference equality
			// unless AlertThresholdItem overloads that operator.
			if ( this.List.Contains( item ) ) return true;

			foreach ( AlertThresholdItem i in this.List )
			{
				if ( item == i ) return true;
			}

			return false;
		}
	}

	/// <summary>
	/// AMR type of transcation.  This contains the transaction severity, various ids,
	/// and maintains a log of this bugger.
	/// </summary>
	public class AMRTransaction : Base
	{
		#region Instance Variables

		private TransactionLog.Severity m_severity;
		private TransactionLog.Category m_category;
		private string m_messageEnum;
		private string m_exText;
		private string m_userInfo;
		private string[] m_messageParameters;
		private DateTime m_timeOccurred;
		private ArrayList m_subTransactions = new ArrayList(); // collection of AMRTransactions
		/// <summary>
		/// Vertical tab (U+000B) separates message parameters in their stored single-string form. A
		/// parameter that contains this character will come back split into two.
		/// </summary>
		private static char delimeter = '\u000B';

		#endregion
		#region Constructor

		[Obsolete("Don't use AMRTransaction(); use AMRTransaction( GlobalSettings GS ) instead")]
		public AMRTransaction() { }

		public AMRTransaction(GlobalSettings GS, string LangID) : base( GS )
		{
			this.LangID = LangID;
			this.m_timeOccurred = DateTime.Now;
		}

		public AMRTransaction(IGlobalSettings GS, string LangID, 
			TransactionLog.Severity sev, TransactionLog.Category cat, 
			string messageEnum, string strExceptionText, 
			string strRemoteUserAddress, string strRemoteUserID, params string[] messageParameters) : base( GS )
		{
			this.LangID = LangID;
			this.m_severity = sev;
			this.m_category = cat;
			this.m_messageEnum = messageEnum;
			this.m_exText = strExceptionText;

			// Builds "address userID". When only the user ID is present the result starts with a
			// space.
			string u = "";
			if ( strRemoteUserAddress != null && strRemoteUserAddress.Length > 0 )
			{
				u += strRemoteUserAddress;
			}
			if ( strRemoteUserID != null && strRemoteUserID.Length > 0 )
			{
				u += " " + strRemoteUserID;
			}
			this.m_userInfo = u;
			this.m_messageParameters = messageParameters;
			this.m_timeOccurred = DateTime.Now;

			// This constructor writes the transaction to the log right away. Properties changed
			// afterwards are not logged unless LogNow is called again.
			this.LogNow();
		}
		#endregion
		#region Public Properties

		/// <summary>
		/// translates to new TransactionLog.Severity
		/// </summary>
		public TransactionLog.Severity Severity
		{
			get { return this.m_severity; }
			set { this.m_severity = value; }
		}

		/// <summary>
		/// Indicates whether this transaction succeeded.
		/// </summary>
		public bool Success
		{
			// Only Information severity counts as success. Every other severity, including
			// warnings, is a failure.
			get { return ( this.Severity == TransactionLog.Severity.Information ); }
		}

		/// <summary>
		/// translates to new TransactionLog.Category
		/// </summary>
		public TransactionLog.Category Category
		{
			get { return this.m_category; }
			set { this.m_category = value; }
		}

		public string MessageEnum
		{
			get { return this.m_messageEnum; }
			set { this.m_messageEnum = value; }
		}

		public string ExceptionText
		{
			get { return this.m_exText; }
			set { this.m_exText = value; }
		}

		public string UserInformation
		{
			get { return this.m_userInfo; }
			set { this.m_userInfo = value; }
		}

		public string[] MessageParameters
		{
			get { return this.m_messageParameters; }
			set { this.m_messageParameters = value; }
		}

		public string MessageParametersString
		{
			get 
			{
				if ( this.m_messageParameters == null )
				{
					return "";
				}
				else
				{
					System.Text.StringBuilder sb = new System.Text.StringBuilder();

					foreach ( string s in this.m_messageParameters )
						sb.AppendFormat( "{0}{1}", s, delimeter );

					// Drops the trailing delimiter, so three parameters give "a\vb\vc". An empty
					// array gives "", which is the same result as a null array.
					if ( sb.Length > 0 ) sb.Remove( sb.Length - 1, 1 );

					return sb.ToString();
				}
			}
			// Splitting a value that has no delimiter gives a one-element array, and an empty
			// string gives [""], so a null array becomes [""] after a round trip. A null value
			// throws.
			set { this.m_messageParameters = value.Split( new char[] { delimeter } ); }
		}

		public DateTime TimeOccurred
		{
			get { return this.m_timeOccurred; }
			set { this.m_timeOccurred = value; }
		}

		/// <summary>
		/// Gets/Sets the collection of sub transactions that are related with 
		/// this transaction.
		/// </summary>
		public ArrayList SubTransactions
		{
			get { return this.m_subTransactions; }
			set { this.m_subTransactions = value; }
		}


		/// <summary>
		/// When retrieved, this message is taken from properties, and it is in the transaction's language
		/// </summary>
		public string Message
		{
			get { return FormatParameterizedMessage( this.m_messageEnum, this.m_messageParameters, this.m_userInfo, this.LangObject, this.LangID, false ); }
		}

		#endregion
		#region Public Methods

		private static string FormatParameterizedMessage( string message, string[] messageParameters, string userInformation, LanguageDictionary langObject, string langID, bool blHTMLEncoded )
		{
			message = langObject.getAllStringsByEnumName( langID, message );
			int i = 0;
			string s = "{{{0}}}";
			string t = string.Format( s, i );

			// Replaces each placeholder in turn, starting at {0}, and stops at the first index the
			// template does not contain, so with "{0} and {2}" only {0} is replaced and {2} stays
			// as literal text. Parameters beyond the last placeholder are ignored, and a null
			// parameter array leaves the template unchanged.
			while ( messageParameters != null && i < messageParameters.Length && message.IndexOf( t, 0 ) >= 0 )
			{
				// It translate & into &amp; then < into &lt; then > into &gt; and " into &quot; (left to right)
				// The replace is NEEDED to preserve the userinput if it contains ampersands, etc.
				if ( blHTMLEncoded )
				{
					// HTML-encoded output encodes only the parameter values; they are not passed
					// through TranslateAll, so raw user input reaches the page encoded but
					// untranslated.
					message = message.Replace( t, MimeZo.SecurityProvider.SecurityCommon.HttpUtilityHtmlEncode( messageParameters[ i ] ) );
				}
				else
				{
				// Plain output translates each parameter value before it is inserted into the
				// message.
				message = message.Replace( t, Common.TranslateAll( messageParameters[ i ], langObject, langID ) );
				}

				++i;
				t = string.Format( s, i );
			}

			if ( userInformation != null && userInformation.Length > 0 ) message += string.Format( " [{0}]", blHTMLEncoded ? MimeZo.SecurityProvider.SecurityCommon.HttpUtilityHtmlEncode( userInformation ) : userInformation );

			// The whole message, including the appended user information, is translated again
			// after substitution, so text inside substituted parameters is also subject to this
			// pass.
			return Common.TranslateAll( message, langObject, langID );
		}


		public static string FormatParameterizedMessage( string message, string messageParameters, string userInformation, LanguageDictionary LangObject, string LangID )
		{
			string[] parameters = null;
			if ( messageParameters != null )
			{
				parameters = messageParameters.Split( new char[] { delimeter } );
			}

			return AMRTransaction.FormatParameterizedMessage( message, parameters, userInformation, LangObject, LangID, false );
		}

		/// <summary>
		/// Will give back HTML encoded HTML to inject to the website.
		/// Encode & into &amp; then < into &lt; then > into &gt; and " into &quot;
		/// </summary>
		public static string FormatParameterizedMessageHTMLEncoded( string message, string messageParameters, string userInformation, LanguageDictionary LangObject, string LangID )
		{
			string[] parameters = null;
			if ( messageParameters != null )
			{
				parameters = messageParameters.Split( new char[] { delimeter } );
			}

			return AMRTransaction.FormatParameterizedMessage( message, parameters, userInformation, LangObject, LangID, true );
		}

		/// <summary>
		/// Writes this transaction to the transaction log.
		/// </summary>
		public void LogNow()
		{
			TransactionLog tl = new TransactionLog( this.GS, LangID );
			// With no exception text the transaction goes to addLog, otherwise to addLogBoth.
			if ( this.m_exText == null || this.m_exText.Length == 0 )
			{
				tl.addLog( this );
			}
			else
			{
				tl.addLogBoth( this );
			}
		}
		#endregion
	}

	public class AMRTransactions : System.Collections.CollectionBase
	{
		public AMRTransactions()
		{
		}

		public AMRTransactions( AMRTransaction transaction )
		{
			this.Add( transaction );
		}

		public AMRTransaction this[ int index ]
		{
			get { return ( ( AMRTransaction ) this.List[ index ] ); }
		}

		public void Add( AMRTransaction transaction )
		{
			// Null transactions are skipped silently, so Count can be less than the number of Add
			// calls.
			if ( transaction != null ) this.List.Add( transaction );
		}

		public void Add( AMRTransactions transactions )
		{
			if ( transactions != null )
			{
				// Adding a collection to itself throws, because the list is changed while it is
				// being enumerated.
				foreach ( AMRTransaction transaction in transactions ) this.List.Add( transaction );
			}
		}

		/// <summary>
		/// Both + operators change and return the left operand instead of creating a new
		/// collection, so "a + b" also modifies a. A null left operand throws.
		/// </summary>
		public static AMRTransactions operator +( AMRTransactions transactions, AMRTransaction transaction )
		{
			transactions.Add( transaction );
			return transactions;
		}

		public static AMRTransactions operator +( AMRTransactions transactions1, AMRTransactions transactions2 )
		{
			transactions1.Add( transactions2 );
			return transactions1;
		}

		/// <summary>
		/// An empty collection reports success.
		/// </summary>
		public bool Success
		{
			get
			{
				foreach ( AMRTransaction at in this )
				{
					if ( at.Success == false ) return false;
				}

				return true;
			}
		}
	}

	/// <summary>
	/// Serializable, so TaskResults must hold a serializable object for the whole instance to
	/// serialize.
	/// </summary>
	[Serializable]
	public class AsyncTaskInfo
	{
		private string m_taskName;
		private bool m_continueRunning;
		private int m_percentComplete;
		private bool m_taskComplete;
		private string m_langID;
		private string m_taskStatus;
		private DateTime m_taskStart;
		private DateTime m_taskEnd;
		private string m_debugInfo;
		private object m_taskResults;
		private bool m_allowMultipleInstance;
		private int m_totalDevices;
		private int m_currentDevicesComplete;

		public string TaskName
		{
			get {return this.m_taskName;}
		}

		public bool ContinueRunning
		{
			get {return this.m_continueRunning;}
			set {this.m_continueRunning = value;}
		}

		public int PercentComplete
		{
			get {return this.m_percentComplete;}
			set {this.m_percentComplete = value;}
		}

		public bool TaskComplete
		{
			get {return this.m_taskComplete;}
			set {this.m_taskComplete = value;}
		}

		public string LangID
		{
			get {return this.m_langID;}
			set {this.m_langID = value;}
		}

		public string TaskStatus
		{
			get {return this.m_taskStatus;}
			set {this.m_taskStatus = value;}
		}

		public DateTime TaskStart
		{
			get {return this.m_taskStart;}
			set {this.m_taskStart = value;}
		}

		public DateTime TaskEnd
		{
			get {return this.m_taskEnd;}
			set {this.m_taskEnd = value;}
		}

		public string DebugInfo
		{
			get {return this.m_debugInfo;}
			set {this.m_debugInfo = value;}
		}

		public object TaskResults
		{
			get {return this.m_taskResults;}
			set {this.m_taskResults = value;}
		}

		public bool AllowMultipleInstance
		{
			get {return this.m_allowMultipleInstance;}
		}

		/// <summary>
		/// Total number of devices this task is running on.
		/// </summary>
		public int TotalDevices
		{
			get { return m_totalDevices;}
			set {this.m_totalDevices = value;}
		}

		/// <summary>
		/// Current number of devices that that this task has completed.
		/// </summary>
		public int CurrentDevicesComplete
		{
			get {return this.m_currentDevicesComplete;}
			set {this.m_currentDevicesComplete = value;}
		}


		/// <summary>
		/// The device count starts at 0 here, so callers using device progress should use the
		/// overload that takes totalDevices.
		/// </summary>
		public AsyncTaskInfo( string taskName, string langID, string status, bool allowMultipleInstance)
		{
			this.m_taskName = taskName;
			// A new task starts in the running state. Clearing ContinueRunning is how a stop is
			// signalled; the task code must check it.
			this.m_continueRunning = true;
			this.m_percentComplete = 0;
			this.m_taskComplete = false;
			this.m_langID = langID;
			this.m_taskStatus = status;
			this.m_debugInfo = "";
			this.m_taskResults = null;
			this.m_allowMultipleInstance = allowMultipleInstance;
		}

		public AsyncTaskInfo(string taskName, string langID, string status, bool allowMultipleInstance, int totalDevices) :
			this (taskName, langID, status, allowMultipleInstance)
		{
			this.m_totalDevices = totalDevices;
		}

    }
}
