/*
 * Manages a client's license for one product, identified by an upgrade GUID, in a per-GUID folder
 * under the common program files folder. FetchLock builds a machine-bound lock code and keeps its
 * two hash bytes and the hardware ID on the instance. LicenseMe needs those, so it must run on the
 * same instance after FetchLock. It checks that the key's hashes match, resets both usage
 * counters, stores the key, the lock/key pair and a version file, then expires the lock. The
 * static methods IsLicensed, licenseStatus and the count helpers reread the stored key and
 * counters, which are bound to the current machine, on every call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Text.RegularExpressions;
using Support;
using Log=Support.Log;

namespace BRITERIO
{
	/// <summary>
	/// Instance fields are filled by FetchLock and read by LicenseMe, so one instance carries a
	/// licensing session from lock to key.
	/// </summary>
	public class ClientLicense
	{
		/// <summary>
		/// Copied from the LockEncryptor after each FetchLock; LicenseMe rejects any key whose
		/// decrypted hashes differ from these two bytes.
		/// </summary>
		public byte LockHash0;
		public byte LockHash1;
		public string LockCode;
		/// <summary>
		/// Stays null until FetchLock runs; LicenseMe throws CannotBeCallWithoutFetchLock1st while
		/// it is null.
		/// </summary>
		private HardwareID CurHWID;

		/// <summary>
		/// Holds the lock code together with the key that licensed it, so the pair used last can be
		/// read back later.
		/// </summary>
		[DataContract()]
		[Serializable()]
		public struct LockKeyPair
		{
			[DataMember]
			public string Lock;
			[DataMember]
			public string Key;
		}
		
		/// <summary>
		/// Wraps a LockKeyPair so RegBinder can store it under a fixed RegName at the license path.
		/// </summary>
		[DataContract()]
		[Serializable()]
		internal class LockKeyPairBinder : RegBinder
		{
			[DataMember()]
			public LockKeyPair lockAndKey;
		}
	
		
		/// <summary>
		/// One stored counter per counter ID; CreateCounterFile uses the counter ID as its RegName,
		/// so each ID maps to its own entry.
		/// </summary>
		[DataContract()]
		[Serializable()]
		internal class BRITERIOCounter : RegBinder
		{
			[DataMember()]
			public string CounterID;
			[DataMember()]
			public int Count;
            
		}
		
		/// <summary>
		/// Reads back the lock/key pair that LicenseMe bound, using the same RegName and binder
		/// version 5 and the current machine's hardware ID.
		/// </summary>
		public static ClientLicense.LockKeyPair GetUsedLicenseCodes(string upgradeGuid)
		{

            Log.CurrentLog.Output("UpgradeGUID=" + upgradeGuid);
            ClientLicense.LockKeyPair lockKeyPair;
			try {
				HardwareID tMachine = new HardwareID();						
				string path = LicensePath(upgradeGuid);
				// Binder version 5 and this RegName must match the Bind call in LicenseMe, or the
				// pair will not be found.
				LockKeyPairBinder lockKeyBinder = RegBinder.UnBind<LockKeyPairBinder>(path,"ULK543425345344325D94B98B398082",tMachine,5);
				lockKeyPair = lockKeyBinder.lockAndKey;
                Log.CurrentLog.Output("lockKeyPair.Key=" + lockKeyPair.Key);
                Log.CurrentLog.Output("lockKeyPair.Lock=" + lockKeyPair.Lock);
            }
			catch {
                Log.CurrentLog.Output("Exception Thrown - Old Lock/Key Pair Nonexistent");
                // Any failure, such as nothing stored yet, a missing base folder or another
                // machine ID, yields a pair whose Lock and Key are both null instead of an
                // exception.
                lockKeyPair = new LockKeyPair();
				lockKeyPair.Key = null;
				lockKeyPair.Lock = null; 
				
			}
			return lockKeyPair;
		}
		/// <summary>
        /// Fetches Client License Status
        /// </summary>
		
		public static string LicenseStatus(string upgradeGuid, int msLocaleId)
		{
			// Both public overloads only turn the language argument into an index for the LANGUAGE
			// text tables and then delegate to licenseStatus.
			Log.CurrentLog.Output("UpgradeGUID=" + upgradeGuid);
            Log.CurrentLog.Output("MSLocaleID=" + msLocaleId);
            return licenseStatus(upgradeGuid,LANGUAGE.MSLocaleID(msLocaleId));
		}
		/// <summary>
		/// With no language argument the "en" tables are used.
		/// </summary>
		public static string LicenseStatus(string upgradeGuid,string languageId="en") 
		{
            Log.CurrentLog.Output("UpgradeGUID=" + upgradeGuid);
            Log.CurrentLog.Output("LanguageID=" + languageId);
            return licenseStatus(upgradeGuid,LANGUAGE.LanguageID(languageId));
		}
       
		/// <summary>
        /// This method retrieve the info and convert it in a well formated message like this:
        /// __________________________________________________________________________
        /// expire the 3/31/2007 <br> and expire when 134 documents Save1 or 345 documents Save2
        /// ___________________________________________________________________________
        /// 
        /// </summary>
        /// <returns>The License status!</returns>
		private static string licenseStatus(string upgradeGuid,int languageId)
		{
			// Builds an HTML fragment from up to two limit triggers joined by an "and"/"or" word.
			// Lines are separated with <br>.
			Log.CurrentLog.Output("UpgradeGUID=" + upgradeGuid);
            Log.CurrentLog.Output("LanguageID=" + languageId);
            KeyDecryptor ClientKey;
			string path = LicensePath(upgradeGuid);
            Log.CurrentLog.Output("RegistryOrFilePath=" + path);
			string LicenseMessage="";
			
			// Only a failure to retrieve the key is caught and turned into the Not_Licensed text;
			// an unknown limit type later still throws.
			try {
                Log.CurrentLog.Output("Try Checking for License");
                ClientKey = new KeyDecryptor();
				ClientKey.RegistryPath = path;
				ClientKey.RetreiveKey();
			}
            catch(Exception)
			{
                Log.CurrentLog.Output("Try Checking for License - Failed");
                LicenseMessage = LANGUAGE.Not_Licensed[languageId];
                Log.CurrentLog.Output("licenseStatus=" + LicenseMessage);
                return LicenseMessage;
			}
			string Trigger1 ="";
			string Trigger2 ="";
			string Cond1="";
            // Example: LimitType1 Count with Count1 = 100 and a stored count of 7 gives the "count
            // reaches" text with %S replaced by 100, a <br>, then the "current count is" text with
            // 7.
            switch (ClientKey.LimitType1)
            {
                case IKey.LimitType.Count:
                    Log.CurrentLog.Output("IKey.LimitType.Count ");
                    Trigger1 = LANGUAGE.When_the_count_reaches[languageId].Replace("%S", ClientKey.Count1.ToString()) + "<br>";
                    Log.CurrentLog.Output("Trigger1=" + Trigger1);
                    // The first limit always reads the first counter ID, and the second limit
                    // reads the second one, so the two limits keep separate counts.
                    Trigger1 = Trigger1 + LANGUAGE.The_current_count_is[languageId].Replace("%S", GetAppCount("62F130A7846845970EA49059C16404", upgradeGuid).ToString()) + "<br>";
                    Log.CurrentLog.Output("Trigger1=" + Trigger1);
                    break;
                case IKey.LimitType.DateDiff:
                    Log.CurrentLog.Output("IKey.LimitType.DateDiff ");
                    // For DateDiff, the stored difference is turned into a date by
                    // IKey.CovertDiffToDate and shown in the short date format of the current
                    // culture.
                    Trigger1 = IKey.CovertDiffToDate(ClientKey.DateDiff1).ToShortDateString() + "<br>";
                    Log.CurrentLog.Output("Trigger1=" + Trigger1);
                    break;
                case IKey.LimitType.Version:
                    Log.CurrentLog.Output("IKey.LimitType.Version ");
                    // A Major1 of 15, or a Minor1 or Build1 of 1023, is printed as "x"; e.g.
                    // 15.2.1023 becomes "x.2.x". Other values are printed as numbers.
                    Trigger1 = LANGUAGE.After_Version[languageId] + (ClientKey.Major1 == 15 ? "x" : ClientKey.Major1.ToString()) + "." + (ClientKey.Minor1 == 1023 ? "x" : ClientKey.Minor1.ToString()) + "." + (ClientKey.Build1 == 1023 ? "x" : ClientKey.Build1.ToString()) + " ";
                    Log.CurrentLog.Output("Trigger1=" + Trigger1);
                    break;
                case IKey.LimitType.NA:
                    Log.CurrentLog.Output("IKey.LimitType.NA ");
                    break;
                default:
                    Log.CurrentLog.Output("BRITERIOException.BRITERIOErrorType.LicenseSchemeInValid");
                    // Any limit type not listed here aborts with LicenseSchemeInValid rather than
                    // returning partial text.
                    throw new XLMException(XLMException.XLMErrorType.LicenseSchemeInValid);
            }
            // Same mapping as the first switch, applied to the second limit's fields and the
            // second counter.
            switch (ClientKey.LimitType2)
            {
                
                case IKey.LimitType.Count:
                    Log.CurrentLog.Output("IKey.LimitType.Count ");
                    Trigger2 =LANGUAGE.When_the_count_reaches[languageId].Replace("%S",  ClientKey.Count2.ToString()) + "<br>" ;
                    Log.CurrentLog.Output("Trigger2=" + Trigger2);
                   
                    Trigger2 = Trigger2 + LANGUAGE.The_current_count_is[languageId].Replace("%S", GetAppCount("8111D7475674418F5EDF5FE7E06177",upgradeGuid).ToString()) + "<br>" ;
                    Log.CurrentLog.Output("Trigger2=" + Trigger2);
                    break;
                case IKey.LimitType.DateDiff:
                    Log.CurrentLog.Output("IKey.LimitType.DateDiff ");
                    Trigger2 = IKey.CovertDiffToDate(ClientKey.DateDiff2).ToShortDateString() + "<br>";
                    Log.CurrentLog.Output("Trigger2=" + Trigger2);
                    break;
                case IKey.LimitType.Version:
                    Log.CurrentLog.Output("IKey.LimitType.Version ");
                    Trigger2 = LANGUAGE.After_Version[languageId] + (ClientKey.Major2 ==15?"x":ClientKey.Major2.ToString()) + "." + (ClientKey.Minor2 == 1023 ? "x" : ClientKey.Minor2.ToString()) + "." + (ClientKey.Build2 == 1023 ? "x" : ClientKey.Build2.ToString()) + " ";
                    Log.CurrentLog.Output("Trigger2=" + Trigger2);
                    break;
                case IKey.LimitType.NA:
                    Log.CurrentLog.Output("IKey.LimitType.NA ");
                    break;
                default:
                    Log.CurrentLog.Output("BRITERIOException.BRITERIOErrorType.LicenseSchemeInValid");
                    throw new XLMException(XLMException.XLMErrorType.LicenseSchemeInValid);
            }
			// Conditional1 true means the two limits are joined by the "Or" word, false by "And".
			// Cond1 is only used when a second limit exists.
			if (ClientKey.Conditional1) {
                Log.CurrentLog.Output("BRITERIO_OR");
                Cond1 = LANGUAGE.Or[languageId] + "<br>";
                Log.CurrentLog.Output("Cond1=" + Cond1);
			}
			else { 
                Cond1 = LANGUAGE.And[languageId] + "<br>";
                Log.CurrentLog.Output("Cond1=" + Cond1);
			}
			// With no second limit the joining word is dropped and only Trigger1 is returned; it
			// is empty if LimitType1 is NA too.
			if (ClientKey.LimitType2 == IKey.LimitType.NA) {
                Log.CurrentLog.Output("IKey.LimitType.NA");
                LicenseMessage = Trigger1;
                Log.CurrentLog.Output("licenseStatus=" + LicenseMessage);
			}
			else {
				LicenseMessage = Trigger1 + Cond1 + Trigger2;
                Log.CurrentLog.Output("licenseStatus=" + LicenseMessage);
            }
            Log.CurrentLog.Output("licenseStatus=" + LicenseMessage);
            return LicenseMessage;
		}
		/// <summary>
		/// Overload that never forces a new lock; it also stores the result in LockCode.
		/// </summary>
		public string FetchLock(byte appId,string upgradeGuid, DateTime lockExpirationDate)
		{
			// for MelvaVo version 1.0, the last parameter is set to default -- false:
            Log.CurrentLog.Output("AppID=" + appId);
            Log.CurrentLog.Output("UpgradeGUID=" + upgradeGuid);
            Log.CurrentLog.Output("LockExpirationDate=" + lockExpirationDate.ToLongTimeString());
			LockCode = FetchLock(appId,upgradeGuid, lockExpirationDate, false);
            Log.CurrentLog.Output("LockCode=" + LockCode);
            return LockCode;
		}

		/// <summary>
		/// Creates a fresh hardware ID, asks a version 5 LockEncryptor for the lock at this license
		/// path, and keeps its hash bytes for the later LicenseMe check.
		/// </summary>
		public string FetchLock(byte appId,string upgradeGuid, DateTime lockExpirationDate, bool generateNew)
		{
            Log.CurrentLog.Output("AppID=" + appId);
            Log.CurrentLog.Output("UpgradeGUID=" + upgradeGuid);
            Log.CurrentLog.Output("LockExpirationDate=" + lockExpirationDate.ToLongTimeString());
            Log.CurrentLog.Output("GenerateNew=" + generateNew);
            string path = LicensePath(upgradeGuid);
            CurHWID = new HardwareID();
            Log.CurrentLog.Output("CurHWID.Value.Length=" + CurHWID.Value.Length);
            // Lock version 5 is the same value that LicenseMe writes as LockVersion into the
            // version file.
            LockEncryptor lck = new LockEncryptor(CurHWID, 5){AppID = appId, RegistryPath = path, UpgradeGUID = upgradeGuid };
			LockCode = lck.RetrieveExistingLockCode(lockExpirationDate, generateNew);
			LockHash0 = lck.LockHash0;
            Log.CurrentLog.Output("LockHash0=" + LockHash0);
            LockHash1 = lck.LockHash1;
            Log.CurrentLog.Output("LockHash1=" + LockHash1);
            Log.CurrentLog.Output("LockCode=" + LockCode);
            return LockCode;
		}
		/// <summary>
		/// Precondition: FetchLock has already run on this instance, so CurHWID, LockCode and both
		/// hashes belong to the lock the key was issued for.
		/// </summary>
		public void LicenseMe(string upgradeGuid, string key)
		{
            Log.CurrentLog.Output("UpgradeGUID=" + upgradeGuid);
            Log.CurrentLog.Output("Key=" + key);
            string path = LicensePath(upgradeGuid);
			if (CurHWID == null) {
                throw new XLMException(XLMException.XLMErrorType.CannotBeCallWithoutFetchLock1st);
            }
			//The key returned from the server contains the LockHash0 and LockHash1 of the LockCode
			// that was fetched first. If the user fetches a new LockCode, and then tries to
			// License with a key for an old LockCode, throw and exception instead:
			
			KeyDecryptor key1 = new KeyDecryptor(CurHWID, 2);
			// Decrypted with key version 2, the same value recorded as KeyVersion in the version
			// file below.
			key1.DecryptKey(key);
            Log.CurrentLog.Output("LockHash0=" + LockHash0);
            Log.CurrentLog.Output("ClientKey.LockHash0=" + key1.LockHash0);

            // Both hash bytes must match. Example: after two FetchLock calls, a key issued for the
            // first lock fails here with LockKeyMismatch.
            if (key1.LockHash0 != LockHash0) {
                throw new XLMException(XLMException.XLMErrorType.LockKeyMismatch);
            }
			
            Log.CurrentLog.Output("LockHash1=" + LockHash1);
            Log.CurrentLog.Output("ClientKey.LockHash1=" + key1.LockHash1);
            if (key1.LockHash1 != LockHash1) {
                throw new XLMException(XLMException.XLMErrorType.LockKeyMismatch);
            }
			
            Log.CurrentLog.Output("CreateCounterFiles");
			// Both counters are rebound with a count of 0 before the key is stored, so licensing
			// again resets usage counts to zero.
			CreateCounterFile(upgradeGuid, "62F130A7846845970EA49059C16404");
			CreateCounterFile(upgradeGuid, "8111D7475674418F5EDF5FE7E06177");
			
			key1.RegistryPath = path;

            Log.CurrentLog.Output("ClientKey.StoreKey()");
            // The key is stored only after both hash checks pass, so a mismatched key leaves the
            // stored state unchanged.
            key1.StoreKey();
			LockKeyPairBinder lockkey = new LockKeyPairBinder();
			
			lockkey.RegistryPath = path;
			// Same RegName that GetUsedLicenseCodes reads back.
			lockkey.RegName = "ULK543425345344325D94B98B398082";
			lockkey.lockAndKey.Key = key;
			lockkey.lockAndKey.Lock = LockCode;
			lockkey.CurrentMachineID = CurHWID;
			
            Log.CurrentLog.Output("LockCode=" + LockCode);
            // Records which lock and key versions were used for this GUID.
            VersionFile ver = new VersionFile(upgradeGuid);
			ver.LockVersion = 5;
			ver.KeyVersion = 2;
			ver.Write();
            Log.CurrentLog.Output(string.Format("VersionFile written: LockVersion = {0}; KeyVersion = {1}", ver.LockVersion, ver.KeyVersion));
            Log.CurrentLog.Output("BRITERIO.RegBinder.Bind");
            // Bound with version 5, the version GetUsedLicenseCodes unbinds with.
            RegBinder.Bind<LockKeyPairBinder>(lockkey,5);
			
			// now expire the lock that was generated when user fetched LockCode:
			ClientLicense cl = new ClientLicense();
			// A separate instance is used, so this instance's LockCode and hashes stay as they
			// were. The expiration date lies ten days in the past and generateNew is true.
			cl.FetchLock(0,upgradeGuid, DateTime.Now - TimeSpan.FromDays(10), true);
            Log.CurrentLog.Output("Finished Licensing");
		}
		
		/// <summary>
		/// Unlike licenseStatus, a missing or unreadable key is not caught here and the exception
		/// reaches the caller.
		/// </summary>
		public static string FetchLicenseKey(string upgradeGuid)
		{
			Log.CurrentLog.Output("UpgradeGUID=" + upgradeGuid);
            string path = LicensePath(upgradeGuid);
            Log.CurrentLog.Output("RegistryOrFilePath=" + path);
			KeyDecryptor key = new KeyDecryptor();
			key.RegistryPath = path;
			key.RetreiveKey();
            Log.CurrentLog.Output("ClientKey.KeyString=" + key.KeyString);
            return key.KeyString;
		}

		/// <summary>
		/// Evaluates each of the two stored limits to a bool, then combines them by Conditional1.
		/// Key retrieval failures propagate to the caller.
		/// </summary>
		public static bool IsLicensed(string upgradeGuid)
		{
			Log.CurrentLog.Output("UpgradeGUID=" + upgradeGuid);
            string path = LicensePath(upgradeGuid);
            Log.CurrentLog.Output("RegistryOrFilePath=" + path);
			
			KeyDecryptor key = new KeyDecryptor();
			key.RegistryPath = path;
			key.RetreiveKey();  
			
			bool cond1 = false;
			bool cond2 = false;
			bool final=false;
			
			switch (key.LimitType1)
			{
				case IKey.LimitType.Count:
                    Log.CurrentLog.Output("IKey.LimitType.Count");
                    int AccAppCount1 = GetAppCount("62F130A7846845970EA49059C16404", upgradeGuid);
                    Log.CurrentLog.Output("AccAppCount=" + AccAppCount1);
                    // The count limit is inclusive: with Count1 = 100 a stored count of 100 still
                    // passes and 101 fails.
                    if (AccAppCount1 <= key.Count1)
                    {
                        cond1 = true;
                    }
                    Log.CurrentLog.Output("cond1=" + cond1);
				
					break;
				case IKey.LimitType.DateDiff:
                    Log.CurrentLog.Output("IKey.LimitType.DateDiff");
                    // Only calendar dates are compared, so the license holds through the whole
                    // expiry day.
                    if (System.DateTime.Now.Date <= IKey.CovertDiffToDate(key.DateDiff1).Date){
						cond1 =true;
					}
				    Log.CurrentLog.Output("cond1=" + cond1);
				    break;
				case IKey.LimitType.Version:
                    long AccInsVersion1 = ClientLicense.GetAppVersion(upgradeGuid);
                    Log.CurrentLog.Output("AccInsVersion=" + AccInsVersion1);
					
					// The key's parts are joined as "major.minor.build" and converted by
					// MachineInfo.VersionToLong, then compared with the installed version from
					// GetAppVersion.
					long ExpVersion1 = MachineInfo.VersionToLong(key.Major1 + "." + key.Minor1 + "." + key.Build1);
                    Log.CurrentLog.Output("ExpVersion=" + ExpVersion1);
					
					if (AccInsVersion1 <= ExpVersion1) {
						cond1 = true;
					}
                    Log.CurrentLog.Output("cond1=" + cond1);
				    break;
				case IKey.LimitType.NA:
					cond1 = false;
                    Log.CurrentLog.Output("IKey.LimitType.NA=" + cond1);
				    break;
				default:
					cond1 = false;
                    Log.CurrentLog.Output("default=" + cond1);
				    throw new XLMException(XLMException.XLMErrorType.LicenseSchemeInValid);
			}
			// Under Conditional1 a passing first limit returns true at once and the second limit
			// is never checked.
			if (key.Conditional1) {
                Log.CurrentLog.Output("RegistryOrFilePath=" + path);
				if (cond1) {
					return true;
				}
			}
			
			switch (key.LimitType2)
			{
				case IKey.LimitType.Count:
                    Log.CurrentLog.Output("IKey.LimitType.Count");
                    int AccAppCount2 = GetAppCount("8111D7475674418F5EDF5FE7E06177",upgradeGuid);
                    Log.CurrentLog.Output("AccAppCount=" + AccAppCount2);
                    if (AccAppCount2 <= key.Count2)
                    {
                        cond2 = true;
                    }
                    Log.CurrentLog.Output("cond2=" + cond2);
					
					break;
				case IKey.LimitType.DateDiff:
                    Log.CurrentLog.Output("IKey.LimitType.DateDiff");
					
					if (System.DateTime.Now.Date <= IKey.CovertDiffToDate(key.DateDiff2).Date){
						cond2 =true;
					}
                    Log.CurrentLog.Output("cond2=" + cond2);
					
					break;
				case IKey.LimitType.Version:
                    long AccInsVersion2 = ClientLicense.GetAppVersion(upgradeGuid);
                    Log.CurrentLog.Output("AccInsVersion=" + AccInsVersion2);
					
					long ExpVersion2 = MachineInfo.VersionToLong(key.Major2 + "." + key.Minor2 + "." + key.Build2);
                    Log.CurrentLog.Output("ExpVersion=" + ExpVersion2);
					
					if (AccInsVersion2 <= ExpVersion2) {
						cond2 = true;
					}
                    Log.CurrentLog.Output("AccInsVersion=" + AccInsVersion2);
					
					break;
				case IKey.LimitType.NA:
					cond2 = false;
                    Log.CurrentLog.Output("IKey.LimitType.NA=" + cond2);
					break;
				default:
					cond2 = false;
                    Log.CurrentLog.Output("default=" + cond2);
					throw new XLMException(XLMException.XLMErrorType.LicenseSchemeInValid);
			}

            Log.CurrentLog.Output("cond1=" + cond1);
            Log.CurrentLog.Output("cond2=" + cond2);
			// When Conditional1 is false, final ends true if either condition holds. When
			// Conditional1 is true and cond1 failed, final stays false whatever cond2 is.
			if (!key.Conditional1)
			{
				if ( cond1 && cond2 ){
					final = true;
				}
				else if (  cond1 || cond2 ){
					final = true;
				}
				else	{
					final = false;
				}
			}
            Log.CurrentLog.Output("finalCond=" + final);
            return final;
		}
		
		/// <summary>
		/// An empty or null GUID returns false without touching storage. With no addon IDs the
		/// result is just the base status.
		/// </summary>
		public static bool IsLicensed(string upgradeGuid, IEnumerable<int> addonIds)
		{
			if (string.IsNullOrEmpty(upgradeGuid)) return false;
			
			// Check the base line license status
			bool baseLicenseStatus = IsLicensed(upgradeGuid);
			
			// If addons are not specified or no valid addon, return with the base line status
			if (addonIds == null || !addonIds.Any())
				return baseLicenseStatus;
			
			// Get Valid Addons
			KeyDecryptor key = new KeyDecryptor();
			key.RegistryPath = LicensePath(upgradeGuid);
			key.RetreiveKey();
			
			Log.CurrentLog.Output("Validate Addons");
			// An addon stays valid through its expiration date, compared against today's UTC date.
			var validAddons = key.Addons.Where(x => x.ExpirationDate >= DateTime.UtcNow.Date);
			// Identify expired addons from the list of passed addonIds
			var expiredAddonsPresent = addonIds.Any(addonId => !validAddons.Any(validAddon => addonId == validAddon.ID));
			Log.CurrentLog.Output("Expired Addons: " + expiredAddonsPresent);
			// Add the 'expiredAddonStatus' and convert 'expiredAddonsPresent' to '!expiredAddonsPresent'
		   // since the meaning is reverse, 'we're checking for expired status'
			baseLicenseStatus &= !expiredAddonsPresent;
			Log.CurrentLog.Output("finalCond=" + baseLicenseStatus);
			return baseLicenseStatus;
		}
		
		/// <summary>
		/// Returns null for an empty GUID; otherwise returns every stored addon, expired or not, as
		/// a new list.
		/// </summary>
		public static List<IKey.Addon> GetAddonExpiryDetails(string upgradeGuid)
		{
			if (string.IsNullOrEmpty(upgradeGuid)) return null;
			
			KeyDecryptor key = new KeyDecryptor();
			key.RegistryPath = LicensePath(upgradeGuid);
			key.RetreiveKey();
			
			var addons = key.Addons.ToList();
			return addons;
		}

		/// <summary>
		/// Returns "" for an empty GUID or no addon IDs. Otherwise it lists every stored addon,
		/// whatever the requested IDs are. The IsLicensed call still runs first and can throw.
		/// </summary>
		public static string GetDecryptedData(string upgradeGuid, IEnumerable<int> addonIds)
		{
            if (string.IsNullOrEmpty(upgradeGuid)) return "";

            // Check the base line license status
            bool baseLicenseStatus = IsLicensed(upgradeGuid);
			
            // If addons are not specified, return an empty string
            if (addonIds == null || !addonIds.Any())
                return "";

            // Get Valid Addons
            KeyDecryptor key = new KeyDecryptor();
            key.RegistryPath = LicensePath(upgradeGuid);
            key.RetreiveKey();

            Log.CurrentLog.Output("Validate Addons");
            var validAddons = key.Addons.Where(x => x.ExpirationDate >= DateTime.UtcNow.Date);
            string expiredAddonsPresent = "";
			var addons = key.Addons.ToList();
            if(addons != null)
			{
                foreach (var addon in addons)
                {
                    // Each addon adds "AddonID - <id> (Exp.Date : <date in M/dd/yyyy>)," so the
                    // result always ends with a comma when any addon exists.
                    expiredAddonsPresent = expiredAddonsPresent + "AddonID - " + addon.ID + " (Exp.Date : " + addon.ExpirationDate.ToString("M/dd/yyyy") + "),";
                }
            }
			return expiredAddonsPresent;
        }

		/// <summary>
		/// Reads the counter bound under counterId with version 5 and the current machine ID;
		/// failures such as a missing counter are not caught.
		/// </summary>
		public static int GetAppCount(string counterId, string upgradeGuid)
		{
			Log.CurrentLog.Output("CounterID=" + counterId);
            Log.CurrentLog.Output("UpgradeGUID=" + upgradeGuid);
            HardwareID _tm = new HardwareID();

			string path = LicensePath (upgradeGuid);
            Log.CurrentLog.Output("RegistryOrFilePath=" + path);
            BRITERIOCounter BRITERIOCount;
            BRITERIOCount = RegBinder.UnBind<BRITERIOCounter>(path,counterId,_tm,5);
            Log.CurrentLog.Output("Counter.count=" + BRITERIOCount.Count);
            return BRITERIOCount.Count;
		}
		
		/// <summary>
		/// Only ever raises the stored count. Example: stored 3, count 5 stores 5; stored 3, count
		/// 2 leaves 3 and binds nothing.
		/// </summary>
		public static void SetAppCount(string counterId,string upgradeGuid,int count)
		{
			Log.CurrentLog.Output("CounterID=" + counterId);
            Log.CurrentLog.Output("UpgradeGUID=" + upgradeGuid);
            Log.CurrentLog.Output("Count=" + count);
            string path = LicensePath(upgradeGuid);
            Log.CurrentLog.Output("RegistryOrFilePath=" + path);
            HardwareID _tm= new HardwareID();
			BRITERIOCounter BRITERIOCount = RegBinder.UnBind<BRITERIOCounter>(path,counterId,_tm,5);
			
			if (BRITERIOCount.Count < count) {
                Log.CurrentLog.Output("Count=" + count);
                BRITERIOCount.Count = count;
			
			    RegBinder.Bind<BRITERIOCounter>(BRITERIOCount,5);
			}
		}
		
		/// <summary>
		/// Reads the current count, adds one and writes it back through SetAppCount. Example: 3
		/// becomes 4.
		/// </summary>
		public static void IncrementAppCount(string counterId,string upgradeGuid)
		{
			Log.CurrentLog.Output("CounterID=" + counterId);
            Log.CurrentLog.Output("UpgradeGUID=" + upgradeGuid);
            int tCount = ClientLicense.GetAppCount(counterId,upgradeGuid);
            Log.CurrentLog.Output("tCount=" + tCount);
            tCount++;
			
			ClientLicense.SetAppCount(counterId,upgradeGuid,tCount);
		}
		
		/// <summary>
		/// Binds a counter with Count 0 under the counter ID, replacing any earlier value bound
		/// under that name.
		/// </summary>
		private static void CreateCounterFile(string upgradeGuid,string counterId)
		{
			Log.CurrentLog.Output("UpgradeGUID=" + upgradeGuid);
            Log.CurrentLog.Output("CounterID=" + counterId);
            string path = LicensePath(upgradeGuid);
            Log.CurrentLog.Output("RegistryOrFilePath=" + path);
            BRITERIOCounter BRITERIOCount = new BRITERIOCounter();
			BRITERIOCount.Count = 0;
			BRITERIOCount.CounterID = counterId;
			BRITERIOCount.RegName = counterId;
			BRITERIOCount.RegistryPath = path;
			BRITERIOCount.CurrentMachineID = new HardwareID();
		    Log.CurrentLog.Output("Bind");
            RegBinder.Bind<BRITERIOCounter>(BRITERIOCount,5);
		}

		/// <summary>
		/// Reads the "Version" value of the product installed for this upgrade GUID from the
		/// installer data of the local system account and casts it to int.
		/// </summary>
		public static int GetAppVersion(string upgradeGuid)
		{
			Log.CurrentLog.Output("UpgradeGUID=" + upgradeGuid);
			// MachineInfo.GetProductRegPathByUpgradeCode supplies the product segment, and the
			// value is read from its InstallProperties subkey.
			string path = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Installer\UserData\S-1-5-18\Products\" + MachineInfo.GetProductRegPathByUpgradeCode(upgradeGuid) + @"\InstallProperties";
			int tVersion = (int)RegX.OpenSubKey64On32(path).GetValue("Version");
            Log.CurrentLog.Output("tVersion=" + tVersion);
            return tVersion;
		}
		
		// common methods:
		private static string LicensePath(string upgradeGuid)
		{
			// Turns the GUID into a folder name under a fixed subfolder of the common program
			// files folder, and creates that folder if it is missing.
			Log.CurrentLog.Output("UpgradeGUID=" + upgradeGuid);
            // Removes two-dot sequences followed by a slash or backslash, and characters in the
            // bracketed class such as whitespace and braces. For example "{1234}" becomes "1234".
            string removeCharsReg = @"(\.|0x002E){2}(\\|\/)|[\s-\{\}]";
			string removeCharsRepl = @"";
			string normalizedUpgradeGuid = Regex.Replace(upgradeGuid, removeCharsReg, removeCharsRepl);

			string cpfPath = RegX.GetCommonProgramFilesFolder();
            Log.CurrentLog.Output("CPFPath=" + cpfPath);
            // The base subfolder must already exist, otherwise the call throws
            // ObrefenApplicationDirMissing. Only the per-GUID folder is created here.
            if (!Directory.Exists(cpfPath + Path.DirectorySeparatorChar + @"Obrefen"))
            {
                throw new XLMException(XLMException.XLMErrorType.ObrefenApplicationDirMissing);    
            }
			string licensePath = cpfPath+Path.DirectorySeparatorChar+@"Obrefen"+Path.DirectorySeparatorChar+normalizedUpgradeGuid;
			
			if (!Directory.Exists(licensePath)) {
				Directory.CreateDirectory(licensePath);
			}
            Log.CurrentLog.Output("ObrefenLicensePath=" + licensePath);
            return licensePath;
		}
	}
	/// <summary>
	/// A 28-byte machine identifier in which only bytes 24 to 27 are set, from the primary drive's
	/// serial number; the rest stay zero.
	/// </summary>
	[DataContract()]
	[Serializable()]
	public class HardwareID
	{
		[DataMember()]
		public byte[] Value;
		
		public HardwareID()
		{
			Value = GetHardwareID();
		}
	
		/// <summary>
		/// The new array is zero-filled on allocation. The serial's BitConverter bytes are copied
		/// to offset 24.
		/// </summary>
		private byte[] GetHardwareID()
		{
			byte[] _result = new byte[28];
			int k = 24;

            _result.Initialize();
            byte[] b = System.BitConverter.GetBytes(MachineInfo.GetPrimaryDriveSerialNumber());
            System.Buffer.BlockCopy (b, 0, _result, k, 4);

            return _result;
		}

		/// <summary>
		/// Two IDs are the same when the four bytes at offset 24 match as a UInt32. All other bytes
		/// are ignored.
		/// </summary>
		public static bool SameHardwareID(HardwareID originalMachine,HardwareID thisMachine)
		{
			if (System.BitConverter.ToUInt32(originalMachine.Value,24) == System.BitConverter.ToUInt32(thisMachine.Value,24)) {
                Log.CurrentLog.Output("return true");
                return true;
            }
			else {
                Log.CurrentLog.Output("return false");
                return false;
			}
		}
		
		
		/// <summary>
		/// Returns true only when every byte is zero; an empty array also counts as null.
		/// </summary>
		private static bool isMacNull(byte[] mac)
		{

			for (int i = 0; i<mac.Length;i++) {
                Log.CurrentLog.Output("MAC[" + i + "]=" + mac[i]);
                if (mac[i] != 0) return false;//if there is any non-zero then it not null 
			}
			return true;
		}
		
		/// <summary>
		/// Compares over mac1's length only, so mac2 must be at least as long as mac1; extra bytes
		/// in mac2 are not checked.
		/// </summary>
		private static bool CompareMacs(byte[] mac1,byte[] mac2)
		{
			for (int i=0;i<mac1.Length;i++) {
                Log.CurrentLog.Output("MAC1[" + i + "]=" + mac1[i]);
                Log.CurrentLog.Output("MAC2[" + i + "]=" + mac2[i]);
                if (mac1[i] != mac2[i]) return false; //if there is any difference return false
			}
			return true;
		}
	}
	/// <summary>
	/// Serializable key record bound to a machine ID through RegBinder. It holds the key text, its
	/// creation time and a bit field.
	/// </summary>
	[DataContract()]
	[Serializable()]
	class Key : RegBinder
	{
		[DataMember()]
		public string KeyString;
		[DataMember()]
		public DateTime DateCreated;
		[DataMember()]
		public BitArray KeyBits;
		
		public Key(HardwareID tMachine) : base(tMachine)
		{
   			// The bit field always starts as 125 bits, all false.
   			KeyBits = new BitArray(125);
		}
	}
	
}
