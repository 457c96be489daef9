/*
 * Serves a SOAP web service through which print agents report agent properties, activity logs,
 * accounting and meter data, and fetch configuration, icons, print control data, quotas and
 * chargeback code lists. Each method creates its helper object from the shared settings held by
 * the instance's Base object. Calls that must present the shared constant value reject a missing
 * or mismatched value before any work is done. The chargeback list for unrestricted users is built
 * once and kept in a static string shared by all requests until the configured interval runs out.
 * Within that interval the cached XML is handed to every caller after the caller's own names are
 * put into the token placeholders. Most handlers turn the exception types they list into a logged
 * STATUS_ERROR result, and any other exception type leaves the method.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using System.IO;
using System.Net;
using System.Xml;
using System.Xml.Schema;
using PCM_ChargebackMgr;
using Obrefen.CWW.CWWLib;

namespace Obrefen.Spectre
{
	[System.Web.Services.Protocols.SoapRpcService]
	public class JobAccounting : System.Web.Services.WebService
	{
		/// <summary>
		/// Status code the integer-returning web methods give on success; callers compare against
		/// it.
		/// </summary>
		private const int STATUS_OK = 0;
		/// <summary>
		/// Status code returned after logging a failure or rejecting a request.
		/// </summary>
		private const int STATUS_ERROR = 1;
		/// <summary>
		/// Value that ReportPropertiesModified, StoreAccountingData and StoreLocalPrinterMeterData
		/// require as strGUID; it is compared by exact, case-sensitive string equality, so a
		/// differently cased copy is rejected.
		/// </summary>
		private const string JTA_SEC_GUID = "7A315B4E-C93E-4A6F-B456-DD29071DBA87";
		/// <summary>
		/// Placeholder that stands in for the querying "domain/user" name inside the cached
		/// chargeback XML, so that one cached string can be served to any unrestricted user.
		/// </summary>
		private const string CHARGEBACK_USER = "AA$$BB%%CC";
		/// <summary>
		/// Placeholder written as the accounting user of each list; SubstituteUser swaps it for the
		/// XML-escaped accounting user name just before the list is returned.
		/// </summary>
		private const string CHARGEBACK_ACCOUNTING_USER = "AA$$BB%%AU";

		/// <summary>
		/// Static, so the cached chargeback XML is shared by every request to this service; an
		/// empty string means nothing has been cached yet.
		/// </summary>
		private static string mChargeBackChache = string.Empty;
		/// <summary>
		/// Guards the rebuild of the cached chargeback XML so that only one request rebuilds it at
		/// a time.
		/// </summary>
		private static Object mChargeBackChacheLock = new Object();
		/// <summary>
		/// Time the cache was built; it starts as DateTime.MinValue, but the empty-cache test alone
		/// already forces the first build.
		/// </summary>
		private static DateTime mChargeBackChacheStart;

		/// <summary>
		/// Holds the settings object that every helper in this class is constructed from, including
		/// the DSN used for the computers lookup.
		/// </summary>
		private Obrefen.CWW.CWWLib.Base oBase;

		public JobAccounting()
		{
			// Kept ahead of the settings setup to match the designer pattern; it does no work
			// here.
			InitializeComponent();
			//---INITIALIZE DATABASE CONNECTIONS
			oBase = new Obrefen.CWW.CWWLib.Base(new GlobalSettings(true));
		}

		#region Component Designer generated code
		//Required by the Web Services Designer 
		private System.ComponentModel.IContainer components = null;
		private void InitializeComponent()
		{
		}
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is released; components stays null here, so this
			// normally just calls the base Dispose.
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);		
		}
		#endregion
	
		/// <summary>
		/// Liveness probe: ignores both arguments and always returns STATUS_OK, so a reply only
		/// proves that the service answered.
		/// </summary>
		[System.Web.Services.WebMethod]
		public int IsAlive(string machineName, string strGUID)
		{
			return STATUS_OK;
		}

		[System.Web.Services.WebMethod]	
		public int ReportAgentProperties(string xmlAgentPropertiesData, string strGUID)
		{
			// Resolves the caller's name by reverse DNS; it can be null when the lookup fails, and
			// it is passed by ref so the agent object can read and replace it.
			string machineName = getClientMachineName();

			PrintAgent pa = new PrintAgent(oBase.GS);
			return pa.ReportAgentProperties(xmlAgentPropertiesData, strGUID, Context.Request.UserHostAddress, ref machineName);

		}

		/// <summary>
		/// Returns the agent configuration XML for the named machine; the checks on the machine and
		/// on strGUID are done inside PrintAgent.
		/// </summary>
		[System.Web.Services.WebMethod]
		public string GetAgentConfigProperties(string machineName, string strGUID)
		{
			//return the XMl representation of the Print Agent configuration data (stored in the JTAms database).
			PrintAgent pa = new PrintAgent(oBase.GS);
			return pa.GetAgentConfigProperties(machineName, strGUID);
		}
		
		[System.Web.Services.WebMethod]
		public byte[] GetTitleBarIcon(ref string fileName, string strGUID)  
		{
			//Return the title bar icon to use if the "Use Icon" setting is TRUE, (as indicated in Print Agent configuration data)
			byte[] iconBytes = new Byte[0];

			// The icon is sent only when UseIcon is set; in every other case the caller gets an
			// empty array and fileName keeps the value the client sent.
			PrintAgentConfigurationData agentConfigData = PrintAgent.GetAgentConfigurationData();
			if(agentConfigData.UseIcon)
			{
				//Icon files are stored on the server. Get the byte stream to return to the client.
				string iconFolder = PrintAgent.GetTitleBarIconFolder();

				if (Directory.Exists(iconFolder))
				{
					// Only the first entry returned by GetFiles is used; if the folder holds
					// several files, which one comes first depends on the file system.
					string[] iconFiles = Directory.GetFiles(iconFolder);
					if (iconFiles.Length > 0)
					{
						//assume only one icon file in the directory.  Use the first found

						string imageFilePath = iconFiles[0];
						// Keeps only the part after the last backslash, for example
						// "C:\Icons\logo.ico" gives "logo.ico"; a path with no backslash is
						// returned whole because LastIndexOf gives -1.
						fileName = imageFilePath.Substring(imageFilePath.LastIndexOf('\\') + 1 );
						// Opened read-only with FileShare.Read so that other readers of the same
						// icon are not blocked.
						using (BinaryReader reader = new BinaryReader(File.Open(imageFilePath, FileMode.Open, FileAccess.Read, FileShare.Read)))
						{
							reader.BaseStream.Position = 0;
							// Reads the whole file in one call; Convert.ToInt32 throws
							// OverflowException for a file of 2 GB or more.
							iconBytes = reader.ReadBytes(Convert.ToInt32(reader.BaseStream.Length));
						}					
					}
				}
			}

			return iconBytes;
		}

		/// <summary>
		/// Clears the computer's "agent properties modified" flag once the agent has sent its
		/// properties, so the server stops asking for them again.
		/// </summary>
		[System.Web.Services.WebMethod]	
		public int ReportPropertiesModified(string machineName, string strGUID)
		{
			try
			{
				string methodName = "JobAccounting.asmx.cs: ReportPropertiesModified(): ";
			
				// A null machine name is rejected before the strGUID check, so that check can
				// always log the name it was given.
				if (machineName == null)
				{
					//Log error and return failure
					Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError(methodName +
						"Incorrect parameter; Connecting client machine name is null.");

					return STATUS_ERROR;
				}

				if (strGUID == null || !strGUID.Equals(JTA_SEC_GUID))
				{
					//Log error and return failure
					Obrefen.CWW.CWWLib.ErrorLog.getInstance().logWarning(methodName +
						"Incorrect GUID supplied by machine: " + machineName);
					return STATUS_ERROR;
				}

				//-------------------------------------------------------
				//Get the connecting computer ID
				ComputersDB computers = new ComputersDB(oBase.GS.Dsn);
				if (computers != null)
				{
					// A result of 0 means that no computer row matches the name, so nothing is
					// updated.
					int id = computers.getComputerIDByName(machineName);
					if (id == 0)
					{
						//Log error and return failure
						Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError(methodName +
							"Connecting client machine not found in database: " + machineName);

						return STATUS_ERROR;
					}

					//Update the agentpropertiesmodified flag to 0 so we don't keep called the agent to
					//give it's properties
					computers.updateComputerAgentPropertiesModified(id, false);
				}
				//-------------------------------------------------------
			}
			catch ( System.ArgumentNullException ex )
			{
				// Each handler below does the same thing for its own exception type: it replaces a
				// null name with an empty string so the log line can still be built, logs the full
				// exception and returns STATUS_ERROR.
				if (machineName == null)
				{
					machineName = string.Empty;
				}

				//Log error and return failure
				Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError("ReportPropertiesModified exception generated while processing message from machine "  +
					machineName + ". Exception=> " + ex.ToString());

				return STATUS_ERROR;
			}
			catch ( System.ArgumentException ex )
			{
				if (machineName == null)
				{
					machineName = string.Empty;
				}

				//Log error and return failure
				Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError("ReportPropertiesModified exception generated while processing message from machine "  +
					machineName + ". Exception=> " + ex.ToString());

				return STATUS_ERROR;
			}	
			catch ( System.NotImplementedException ex )
			{
				if (machineName == null)
				{
					machineName = string.Empty;
				}

				//Log error and return failure
				Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError("ReportPropertiesModified exception generated while processing message from machine "  +
					machineName + ". Exception=> " + ex.ToString());

				return STATUS_ERROR;
			}
			catch (System.NotSupportedException ex )
			{
				if (machineName == null)
				{
					machineName = string.Empty;
				}

				//Log error and return failure
				Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError("ReportPropertiesModified exception generated while processing message from machine "  +
					machineName + ". Exception=> " + ex.ToString());

				return STATUS_ERROR;
			}
			catch ( System.ObjectDisposedException ex )
			{
				if (machineName == null)
				{
					machineName = string.Empty;
				}

				//Log error and return failure
				Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError("ReportPropertiesModified exception generated while processing message from machine "  +
					machineName + ". Exception=> " + ex.ToString());

				return STATUS_ERROR;
			}
			catch ( System.InvalidOperationException ex )
			{
				if (machineName == null)
				{
					machineName = string.Empty;
				}

				//Log error and return failure
				Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError("ReportPropertiesModified exception generated while processing message from machine "  +
					machineName + ". Exception=> " + ex.ToString());

				return STATUS_ERROR;
			}
			catch ( System.InvalidCastException ex )
			{
				if (machineName == null)
				{
					machineName = string.Empty;
				}

				//Log error and return failure
				Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError("ReportPropertiesModified exception generated while processing message from machine "  +
					machineName + ". Exception=> " + ex.ToString());

				return STATUS_ERROR;
			}
			catch ( SqlException ex )
			{
				if (machineName == null)
				{
					machineName = string.Empty;
				}

				//Log error and return failure
				Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError("ReportPropertiesModified exception generated while processing message from machine "  +
					machineName + ". Exception=> " + ex.ToString());

				return STATUS_ERROR;
			}
			catch ( IOException ex )
			{
				if (machineName == null)
				{
					machineName = string.Empty;
				}

				//Log error and return failure
				Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError("ReportPropertiesModified exception generated while processing message from machine "  +
					machineName + ". Exception=> " + ex.ToString());

				return STATUS_ERROR;
			}
			catch ( ConfigurationErrorsException ex )
			{
				if (machineName == null)
				{
					machineName = string.Empty;
				}

				//Log error and return failure
				Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError("ReportPropertiesModified exception generated while processing message from machine "  +
					machineName + ". Exception=> " + ex.ToString());

				return STATUS_ERROR;
			}

			//return success
			return STATUS_OK;

		}

		[System.Web.Services.WebMethod]	
		public int StoreActivityLogData(string xmlActivityLogData)
		{
			// Holds this instance's lock while the whole message is parsed and stored.
			lock (this)
			{
				//separate job elements into separate XML before passing it to the strongly typed dataset

				try
				{
					XmlDocument doc = new System.Xml.XmlDocument();
					// With no resolver set, LoadXml fetches no external DTDs or entities named in
					// the client's XML.
					doc.XmlResolver = null;
					doc.LoadXml(xmlActivityLogData);	

					XmlNodeReader xnr = new XmlNodeReader(doc);	

					string username = string.Empty;
					xnr.Read();  //descend into ActivityLogData
					xnr.Read();  //descend into User
					xnr.Read();  //Descend into User

					// Only the attribute on the node reached by the three reads above is used; a
					// plain Exception is thrown if that node is not named User, and since
					// Exception is not one of the caught types it leaves the method instead of
					// returning STATUS_ERROR.
					if (xnr.Name.Equals("User"))
					{
						username = xnr.GetAttribute("Username");
					}
					else
					{
						throw new Exception("User node missing.");
					}

					xnr.Read();  //descend into Job
					PrintControlService controlService = new PrintControlService(oBase.GS);
					// ReadOuterXml returns the whole PrintJob element and moves the reader to the
					// node after it, so the loop walks the consecutive PrintJob siblings and stops
					// at the first node with any other name.
					while (xnr.Name.Equals("PrintJob"))
					{
						//store print jobs
						controlService.StoreActivityLogEntry(xnr.ReadOuterXml(), username);
					}

					xnr.Close();
				}
				catch ( XmlException ex )
				{
					//Log error and return failure
					Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError("StoreActivityLogData exception generated while processing message from machine "  +
						Context.Request.UserHostAddress + ". Exception=> " + ex.ToString());

					// Each catch below logs the client's address with the full exception text and
					// returns STATUS_ERROR; exception types that are not listed leave the method.
					return STATUS_ERROR;
				}
				catch ( ArgumentException ex )
				{
					//Log error and return failure
					Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError("StoreActivityLogData exception generated while processing message from machine " +
						Context.Request.UserHostAddress + ". Exception=> " + ex.ToString());

					return STATUS_ERROR;
				}
				catch ( FormatException ex )
				{
					//Log error and return failure
					Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError("StoreActivityLogData exception generated while processing message from machine "  +
						Context.Request.UserHostAddress + ". Exception=> " + ex.ToString());

					return STATUS_ERROR;
				}
				catch ( TypeInitializationException ex )
				{
					//Log error and return failure
					Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError("StoreActivityLogData exception generated while processing message from machine "  +
						Context.Request.UserHostAddress + ". Exception=> " + ex.ToString());

					return STATUS_ERROR;
				}
				catch ( SqlException ex )
				{
					//Log error and return failure
					Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError("StoreActivityLogData exception generated while processing message from machine "  +
						Context.Request.UserHostAddress + ". Exception=> " + ex.ToString());

					return STATUS_ERROR;
				}
				catch ( System.Web.Services.Protocols.SoapException ex )
				{
					//Log error and return failure
					Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError("StoreActivityLogData exception generated while processing message from machine "  +
						Context.Request.UserHostAddress + ". Exception=> " + ex.ToString());

					return STATUS_ERROR;
				}
				catch (System.NotImplementedException ex)
				{
					//Log error and return failure
					Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError("StoreActivityLogData exception generated while processing message from machine "  +
						Context.Request.UserHostAddress + ". Exception=> " + ex.ToString());

					return STATUS_ERROR;
				}
				catch (System.NotSupportedException ex)
				{
					//Log error and return failure
					Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError("StoreActivityLogData exception generated while processing message from machine "  +
						Context.Request.UserHostAddress + ". Exception=> " + ex.ToString());

					return STATUS_ERROR;
				}
			}

			return STATUS_OK;
		}

		[System.Web.Services.WebMethod]	
		public int StoreAccountingData(string xmlAccountingData, string strGUID)
		{
			string methodName = "JobAccounting.asmx.cs: StoreAccountingData(): ";

			lock (this)
			{
				try
				{
					// The strGUID check runs before the XML is parsed, so a rejected call does no
					// XML work.
					if (strGUID == null || !strGUID.Equals(JTA_SEC_GUID))
					{
						//Log error and return failure
						string userHost = Context.Request.UserHostAddress;
						// The address is set to an empty string when null, so that the warning
						// text can still be built.
						if (userHost == null)
						{
							userHost = string.Empty;
						}

						Obrefen.CWW.CWWLib.ErrorLog.getInstance().logWarning(methodName +
							"Incorrect GUID supplied by connecting client: " + userHost);

						return STATUS_ERROR;
					}

					XmlDocument doc = new System.Xml.XmlDocument();
					doc.XmlResolver = null;
					doc.LoadXml(xmlAccountingData);	

					XmlNodeReader xnr = new XmlNodeReader(doc);

					//separate job elements into separate XML before passing it to the strongly typed dataset
					xnr.Read();  //descend into accountingdata
					xnr.Read();  //descend into Jobs, Queues

					PrintControlService printControl = new PrintControlService(oBase.GS);
					// Walks every node until EOF; ReadOuterXml and Skip each move the reader
					// forward, which keeps the loop from spinning on the same node.
					while(!xnr.EOF)
					{
						if (xnr.NodeType.Equals(XmlNodeType.Element)) 
						{	
							//We should hit Job 0 or more times
							//We should hit queue 1 time
							if (xnr.Name.Equals("Job")) 
							{
								// Each Job element goes to storage as its own XML fragment, so a
								// message can carry any number of jobs, including none.
								printControl.StoreJobData(xnr.ReadOuterXml());
							}
							else if (xnr.Name.Equals("Queue")) 
							{
								printControl.StoreQueueData(xnr.ReadOuterXml());
							}
							else 
							{
								//just get the name and read past the data for now.
								Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError("Invalid node in xml message: " + 
									xnr.Name + " from machine " + Context.Request.UserHostAddress);

								// An unknown element is logged and skipped together with its whole
								// subtree; it does not fail the message.
								xnr.Skip();
							}
						}
						else
						{
							// Nodes that are not elements, such as end tags, are passed over.
							xnr.Skip();
						}
					}
				}
				catch (FormatException ex)
				{
					//Log error and return failure
					Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError("StoreAccountingData exception generated while processing message from machine " +
						Context.Request.UserHostAddress + ". Exception=> " + ex.ToString());

					return STATUS_ERROR;
				}
				catch (TypeInitializationException ex)
				{
					//Log error and return failure
					Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError("StoreAccountingData exception generated while processing message from machine " +
						Context.Request.UserHostAddress + ". Exception=> " + ex.ToString());

					return STATUS_ERROR;
				}
				catch (System.ArgumentException ex)
				{
					//Log error and return failure
					Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError("StoreAccountingData exception generated while processing message from machine " +
						Context.Request.UserHostAddress + ". Exception=> " + ex.ToString());

					return STATUS_ERROR;
				}
				catch (System.InvalidOperationException ex)
				{
					//Log error and return failure
					Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError("StoreAccountingData exception generated while processing message from machine " +
						Context.Request.UserHostAddress + ". Exception=> " + ex.ToString());

					return STATUS_ERROR;
				}
				catch (XmlException ex)
				{
					//Log error and return failure
					Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError("StoreAccountingData exception generated while processing message from machine " +
						Context.Request.UserHostAddress + ". Exception=> " + ex.ToString());

					return STATUS_ERROR;
				}
			}

			return STATUS_OK;
		}

		[System.Web.Services.WebMethod]	
		public string GetChargebackCodes(string domainName, string userName, string computerName)
		{
			// Same as the translated variant with an empty language code; the code is only used
			// when fields come from the asset manager.
			return GetChargebackCodesWithTranslations(domainName, userName, computerName, string.Empty);
		}

		[System.Web.Services.WebMethod]	
		public string GetChargebackCodesWithTranslations(string domainName, string userName, string computerName, string languageCode)
		{
			IGlobalSettings gs = oBase.GS;
			
			//Determine if chargeback-aware client... If so, make note in machinemonitorthatchargebackip is installed.
			if (computerName.Length > 0)
			{
				Computers.SetPCMInstalled(oBase.GS, computerName, true);
			}

			//Create the data definition object
			PCM_ChargebackMgr.ChargebackMgr chargebackDef = new PCM_ChargebackMgr.ChargebackMgr();

			//Define all fields, chargeback codes, assigned users from jtaDbv1
			chargebackDef.StartChargebackList();
			// Looked up with a backslash login, for example "CORP\ann", and only put into the XML
			// at the end through SubstituteUser.
			string accountingUserName = CustomerChargebackCode.GetAccountingUserName(domainName + "\\" + userName);
			//the accounting user name goes in as a token, so a cached list can be handed to any user
			chargebackDef.StartUser(userName, domainName, CHARGEBACK_ACCOUNTING_USER);

			//Start-Define chargeback account
			chargebackDef.StartAccount();

			CustomerChargebackCodeAccountData account = CustomerChargebackCodeManager.getInstance().GetAccountData();
			if (account != null)
			{
				chargebackDef.AddAccountName(account.ChargebackCodeName);
				chargebackDef.AddAccountIsAdHoc(account.AdhocAllowed);
				chargebackDef.AddChargebackSeparator(account.FieldSeparator);
			}

			// The field layout comes from the asset manager only when all three settings agree; a
			// registration status other than 1 keeps the plain entry-name layout.
			bool isChargebackDefDataFromAssetMgr   = gs.gs_SynchCustomersAndChargebackCodesWithXSM &&
													  oBase.GS.gs_assetMgrPushEnabled && 
													  oBase.GS.gs_amRegistrationStatus == 1;

			//If Asset Mgr is over-riding chargeback code definition, enumerate the field names with their translations.
			if (isChargebackDefDataFromAssetMgr)
			{
				//Get the chargeback code field definition
				System.Collections.ArrayList fields = Obrefen.CWW.CWWLib.CustomerChargebackCodeManager.getInstance().GetFields();
				System.Collections.Specialized.StringCollection fieldTranslations = Obrefen.CWW.CWWLib.CustomerChargebackCodeManager.getInstance().GetFieldTranslations(languageCode);
				// fieldTranslations is read by the same index as fields, so it must hold at least
				// fields.Count entries, or the indexer throws.
				for (int i = 0; i < fields.Count; i++)
				{
					Obrefen.CWW.CWWLib.CustomerChargebackCodeFieldData field = fields[i] as Obrefen.CWW.CWWLib.CustomerChargebackCodeFieldData;
					if (field != null)
					{
						// Entries in fields that are not field data objects are skipped, but their
						// translation slot is still used up by the index.
						chargebackDef.AddAccountChargebackField(field.Name, fieldTranslations[i], field.MaxLength, field.RegularExpression);
					}
				}
			}
			chargebackDef.EndAccount();

			//Start-Define assigned chargeback codes for 'userName'.

			//Determine if user is restricted... if so, read in the user's chargeback codes;
			//otherwise use the cached list of all assigned chargeback codes
			string lastID = string.Empty;
			string loginName    = domainName + "\\" + userName;
			// The two names differ only in the separator: "CORP\ann" is used for the database
			// lookups, and "CORP/ann" is the text swapped to and from the cache placeholder.
			string accountingName = domainName + "/" + userName;
			bool isRestricted = Obrefen.CWW.CWWLib.CustomerChargebackCode.IsChargebackEntryRestricted(loginName);
			if (isRestricted)
			{
				List<Obrefen.CWW.CWWLib.CustomerChargebackCode> chargebackList = Obrefen.CWW.CWWLib.CustomerChargebackCode.GetAllCustomerChargebackCodes(loginName);
				foreach (Obrefen.CWW.CWWLib.CustomerChargebackCode chargebackCode in chargebackList)
				{
					Obrefen.CWW.CWWLib.CustomerChargebackCode.Error error = Obrefen.CWW.CWWLib.CustomerChargebackCode.Error.UNEXPECTED_ERROR;
					Obrefen.CWW.CWWLib.CustomerChargebackCodeData chargebackCodeData = null;
					error = chargebackCode.GetData(out chargebackCodeData);

					if (chargebackCode != null && chargebackCodeData != null)
					{
						chargebackDef.StartChargebackCode();
						chargebackDef.AddChargebackCodeDescript(chargebackCodeData.Description);
						chargebackDef.AddChargebackPin(chargebackCodeData.PIN);
						
						// The layout of each code follows the account definition: a single entry
						// name, or one value per field with null values sent as empty strings.
						if (!isChargebackDefDataFromAssetMgr)
						{
							chargebackDef.AddChargebackEntryName(chargebackCodeData.Name);
						}
						else
						{
							System.Collections.Specialized.StringCollection fieldValues = chargebackCodeData.FieldValues;
							for (int i = 0; i < fieldValues.Count; i++)
							{
								chargebackDef.AddChargebackFieldValue(fieldValues[i] == null ? string.Empty : fieldValues[i]);
							}
						}

						chargebackDef.EndChargebackCode();
					}
				}
			}
			else //user is not restricted... 
			{
				//while the cache is still fresh, return the cached list
				//after substituting the actual querying user name for the token
				if (DateTime.Compare( mChargeBackChacheStart.AddMinutes( gs.gs_ChargebackCodeCacheInterval ), DateTime.Now ) > 0 && mChargeBackChache.Length > 0)
				{
					// Puts the caller's "domain/user" name back in place of the user placeholder,
					// then its escaped accounting user name in place of the accounting
					// placeholder.
					return SubstituteUser(mChargeBackChache.Replace(CHARGEBACK_USER,accountingName ), accountingUserName);
				}

				lock (mChargeBackChacheLock)
				{
					// Checked again under the lock because another request may have rebuilt the
					// cache while this one waited, which avoids a second database read.
					if (DateTime.Compare( mChargeBackChacheStart.AddMinutes( gs.gs_ChargebackCodeCacheInterval ), DateTime.Now ) > 0 && mChargeBackChache.Length > 0)
					{
						return SubstituteUser(mChargeBackChache.Replace(CHARGEBACK_USER,accountingName ), accountingUserName);
					}

					using (System.Data.IDataReader reader = CustomerChargebackCode.GetAllAssignedCustomerChargebackCodes(isChargebackDefDataFromAssetMgr))
					{
						if (!isChargebackDefDataFromAssetMgr)
						{
							//the chargeback field definition is not supplied by the asset manager,
							//so only the entry names are needed.
							while(reader.Read())
							{
								chargebackDef.StartChargebackCode();
								chargebackDef.AddChargebackCodeDescript(reader["Description"].ToString());
								chargebackDef.AddChargebackPin(reader["ChargebackPIN"].ToString());
								chargebackDef.AddChargebackEntryName(reader["Name"].ToString());
								chargebackDef.EndChargebackCode();
							}
						}
						else
						{
							//one row per field value; a new entry ID starts a new chargeback code
							while (reader.Read())
							{
								// Rows of one chargeback code must be next to each other: the ID
								// sequence 5, 5, 7 gives code 5 with two field values and code 7
								// with one, while 5, 7, 5 would give code 5 twice.
								if(reader["CustomerChargebackEntryID"].ToString() != lastID) 
								{
									if (!string.IsNullOrEmpty(lastID))
									{
										// Closes the previous code before a new one opens; the
										// first row has no previous code, because lastID is still
										// empty.
										chargebackDef.EndChargebackCode();
									}

									chargebackDef.StartChargebackCode();
									lastID = reader["CustomerChargebackEntryID"].ToString();
									chargebackDef.AddChargebackCodeDescript(reader["Description"].ToString());
									chargebackDef.AddChargebackPin(reader["ChargebackPIN"].ToString());
								}
								chargebackDef.AddChargebackFieldValue(reader["value"].ToString());
							}

							// Closes the last open code; if the reader returned no rows, no code
							// was opened and nothing is closed.
							if (!string.IsNullOrEmpty(lastID))
							{
								chargebackDef.EndChargebackCode();
							}
						}
					}
				
					//user ended... close list off
					chargebackDef.EndUser();
					chargebackDef.EndChargebackList();

					//get a string for the cached list of all the above.
					//replace the 'query for' username with a non-significant token
					mChargeBackChache = chargebackDef.GetXmlStringFromXDM().Replace(accountingName, CHARGEBACK_USER);
					// The timestamp is written after the cache string; a lock-free reader between
					// the two steps may see the new string with the old time and rebuild it once
					// more.
					mChargeBackChacheStart = DateTime.Now;

					//return the cached user query after substituting the actual querying user name for the token
					return SubstituteUser(mChargeBackChache.Replace(CHARGEBACK_USER,accountingName ), accountingUserName);
				}
			}

			//user ended... close list off
			chargebackDef.EndUser();
			chargebackDef.EndChargebackList();

			//return the xml string.
			return SubstituteUser(chargebackDef.GetXmlStringFromXDM(), accountingUserName);
		}

		[System.Web.Services.WebMethod]	
		public string GetPrintControlData()
		{
			PrintControlService printControl = new PrintControlService(oBase.GS);
			return printControl.GetPrintControlData();
		}

		[System.Web.Services.WebMethod]	
		public byte[] GetPrintControlDataMachineSpecific(bool compress, 
														 string serverName, 
														 string[] ipV4addresses,
														 string[] ipV6addresses)
		{
			PrintControlService printControl = new PrintControlService(oBase.GS);
			// Forwards the compression flag, server name and address lists unchanged; the reply
			// bytes come from the helper as they are.
			return printControl.GetPrintControlDataMachineSpecific(compress,serverName,ipV4addresses,ipV6addresses);
		}

		//Returns print control data as a compressed stream
		//JTA Agent 7.1.30.4 and higher can handle data that is returned this way
		[System.Web.Services.WebMethod]	
		public byte[] GetPrintControlDataAllowCompression(ref bool isCompressed)
		{
			PrintControlService printControl = new PrintControlService(oBase.GS);
			// Passes true to allow compression; isCompressed is set by the helper, and the client
			// uses it to know whether to decompress the bytes.
			return printControl.GetPrintControlData(true, ref isCompressed);
		}

		[System.Web.Services.WebMethod]	
		public string GetPrintQuotaData(string computerName)
		{
			PrintControlService controlService = new PrintControlService(oBase.GS);
			return controlService.GetPrintQuotaData(computerName);
		}

		[System.Web.Services.WebMethod]	
		public string GetUserPrintQuotaData(string networkUserName, ref DateTime startDate, ref DateTime endDate, ref string currencySymbol)
		{
			PrintControlService controlService = new PrintControlService(oBase.GS);
			// The dates and currency symbol are passed by ref, so the helper's values go back to
			// the SOAP client together with the returned data.
			return controlService.GetUserPrintQuotaData(networkUserName, ref startDate, ref endDate, ref currencySymbol);
		}

		[System.Web.Services.WebMethod]	
		public int StoreLocalPrinterMeterData(string xmlMeterReadData, string strGUID)
		{
			string methodName = "JobAccounting.asmx.cs: AllLocalPrinterMeterData(): ";
			// Starts as an error, so any caught exception below returns STATUS_ERROR, while a
			// successful call returns whatever AddOrUpdateMeterData reports.
			int retVal = STATUS_ERROR;

			lock (this)
			{
				try
				{
					if (strGUID == null || !strGUID.Equals(JTA_SEC_GUID))
					{
						//Log error and return failure
						string userHost = Context.Request.UserHostAddress;
						if (userHost == null)
						{
							userHost = string.Empty;
						}

						Obrefen.CWW.CWWLib.ErrorLog.getInstance().logWarning(methodName +
							"Incorrect GUID supplied by connecting client: " + userHost);

						return STATUS_ERROR;

					}

					//Use the JTAPrinterManager class of the CWWLib to update any existing METERS in the database
					JTAPrinterManager manager = new JTAPrinterManager();
					// The meter XML is passed on without being parsed here.
					retVal = manager.AddOrUpdateMeterData(xmlMeterReadData);
				} 
				catch ( System.ArgumentException ex )
				{
					//Log error and return failure
					Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError("StoreLocalPrinterMeterData exception generated while processing message from machine " +
						Context.Request.UserHostAddress + ". Exception=> " + ex.ToString());
				}
				catch (System.NotImplementedException ex)
				{
					//Log error and return failure
					Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError("StoreLocalPrinterMeterData exception generated while processing message from machine " +
						Context.Request.UserHostAddress + ". Exception=> " + ex.ToString());
				}
				catch (System.NotSupportedException ex)
				{
					//Log error and return failure
					Obrefen.CWW.CWWLib.ErrorLog.getInstance().logError("StoreLocalPrinterMeterData exception generated while processing message from machine " +
						Context.Request.UserHostAddress + ". Exception=> " + ex.ToString());
				}				
			}
			return retVal;
		}


		/// <summary>
		/// SecurityElement.Escape turns &lt;, &gt;, &amp;, " and ' into entities, so "O'Neil" is
		/// inserted as "O&amp;apos;Neil" and the name cannot break the XML around it.
		/// </summary>
		private static string SubstituteUser(string xml, string accountingUserName)
		{
			return xml.Replace(CHARGEBACK_ACCOUNTING_USER, System.Security.SecurityElement.Escape(accountingUserName));
		}

		/// <summary>
		/// Returns the name of the machine making the web service request
		/// </summary>
		/// <returns>The name of the client machine</returns>
		private string getClientMachineName()
		{
			string machineName = null;
			//Get connecting machine name
			char[] delAry = new Char[]{'.'};
			string hostAddress = Context.Request.UserHostAddress;

			try 
			{
				// Only the exact IPv4 loopback text is matched here; every other address,
				// including the IPv6 loopback, goes through the DNS lookup below.
				if (hostAddress.CompareTo("127.0.0.1") == 0) 
				{
					//If an attempt was made to get the host entry, an error would result
					return( System.Environment.MachineName );
				}

				// Reverse DNS, keeping only the part before the first dot: "ws01.corp.local" gives
				// "ws01".
				machineName = System.Net.Dns.GetHostEntry(hostAddress).HostName.Split(delAry)[0];
			}
			catch (System.ArgumentNullException ex)
			{
				// Each handler logs only the message at info level and lets the method return
				// null, so callers must accept a null name.
				Obrefen.CWW.CWWLib.ErrorLog.getInstance().logInfo(ex.Message);
			}
			catch (System.ArgumentOutOfRangeException ex)	
			{
				Obrefen.CWW.CWWLib.ErrorLog.getInstance().logInfo(ex.Message);
			}
			catch (System.ArgumentException ex)
			{
				Obrefen.CWW.CWWLib.ErrorLog.getInstance().logInfo(ex.Message);
			}
			catch (System.IndexOutOfRangeException ex)
			{
				Obrefen.CWW.CWWLib.ErrorLog.getInstance().logInfo(ex.Message);
			}
			catch (System.Net.Sockets.SocketException ex)
			{
				Obrefen.CWW.CWWLib.ErrorLog.getInstance().logInfo(ex.Message);
			}
			catch (System.InvalidOperationException ex)
			{
				Obrefen.CWW.CWWLib.ErrorLog.getInstance().logInfo(ex.Message);
			}

			return machineName;
		}
	}
}
