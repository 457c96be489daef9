/*
 * Builds a lock code tied to this machine, stores it on disk or in the registry through RegBinder,
 * and returns it as text made by AlphaBits.BitsToAlpha. RetrieveExistingLockCode first tries to
 * load and accept a stored Lock. When that fails for any reason, it calls GenerateNewLockCode,
 * stamps the expiry and writes the result back. GenerateNewLockCode packs a random prefix, the
 * lock version, a CRM record from GetCRMID, machine facts, AppID and the AppVersion bits into
 * AppLock.LockBits, appends hash bits and then scrambles the array. AppID, RegistryPath and
 * UpgradeGUID must be set before these calls, because they decide where the record is stored and
 * how the version is looked up.
 */
using System;
using System.IO;
using Support;
using BRITERIO.SecurityProviders;

namespace BRITERIO
{
    /// <summary>
    /// This class is responsible for generating and storing an application Lock code.
    /// </summary>
    public class LockEncryptor
    {
        /// <summary>
        /// Set by RetrieveExistingLockCode to the encoded form of the current lock bits, and null
        /// until that call has run.
        /// </summary>
        public string LockString;

        /// <summary>
        /// Copied into the Lock before it is loaded or saved, and written as an 8-bit field of new
        /// lock codes.
        /// </summary>
        public byte AppID;
        /// <summary>
        /// Where the lock record lives: a rooted path stores it as a file in that folder, and
        /// anything else as a subkey under HKEY_LOCAL_MACHINE (see RegBinder.Bind).
        /// </summary>
        public string RegistryPath;
        /// <summary>
        /// Copies of the Lock's hash values, refreshed by both retrieve methods.
        /// </summary>
        public byte LockHash0;
        public byte LockHash1;
        /// <summary>
        /// The working lock, replaced by the stored one when that is accepted and otherwise rebuilt
        /// in place by GenerateNewLockCode.
        /// </summary>
        Lock AppLock;
        HardwareID CurrentHardwareID;
        /// <summary>
        /// Used by AppVersion to find the installed product; if it does not resolve, generating a
        /// new code fails.
        /// </summary>
        public string UpgradeGUID;
        /// <summary>
        /// Picks the security provider whose hash GenerateNewLockCode uses, and is the version
        /// RetrieveExistingLockCode passes to UnBind; the other storage calls in this class pass 5
        /// directly.
        /// </summary>
        private readonly byte _lockVersion;
        private readonly ISecurityProvider _securityProvider;

        /// <summary>
        /// Result of GetCRMID, telling GenerateNewLockCode which record type it received.
        /// </summary>
        internal enum CMRIDAction
        {
            UseOld,
            UseNew,
            GenerateNew
        }

        /// <summary>
        /// Uses the current machine's HardwareID and lock version 5.
        /// </summary>
        public LockEncryptor()
        {
            CurrentHardwareID = new HardwareID();
            AppLock = new Lock(CurrentHardwareID);
            _lockVersion = 5;
            _securityProvider = SecurityFactory.GetProviderByLockVersion(_lockVersion);
        }

        /// <summary>
        /// Lets the caller supply the hardware identity and the lock version, which together pick
        /// the hash provider.
        /// </summary>
        public LockEncryptor(HardwareID hardwareId, byte lockVersion = 5)
        {
            CurrentHardwareID = hardwareId;
            AppLock = new Lock(CurrentHardwareID);
            _lockVersion = lockVersion;
            _securityProvider = SecurityFactory.GetProviderByLockVersion(lockVersion);
        }

        public string RetrieveExistingLockCode(DateTime expiresIn)
        {
            Log.CurrentLog.Output("expiresIn=" + expiresIn.ToLongDateString());
            return RetrieveExistingLockCode(expiresIn, false);
        }

        /// <summary>
        /// Returns the lock string for this machine. It reuses the stored lock when that loads, has
        /// not expired and carries version 5, and otherwise builds and saves a fresh one that
        /// expires at expiresIn. Passing generateNew true skips the load and always regenerates.
        /// </summary>
        public string RetrieveExistingLockCode(DateTime expiresIn, bool generateNew)
        {
            // Set before the try block so that a regenerated AppLock already carries the location
            // that Bind writes to.
            AppLock.AppID = AppID;
            AppLock.RegistryPath = RegistryPath;
            AppLock.RegName = "DD1E650DF4CF498BD94B98B398082";
            Log.CurrentLog.Output("expiresIn=" + expiresIn.ToLongDateString());
            Log.CurrentLog.Output("GenerateNew=" + generateNew.ToString());

            try
            {
                if (generateNew)
                {
                    Log.CurrentLog.Output("XLMException.XLMErrorType.LockCodeExpired-Forced");
                    // Thrown into the catch below so the forced case takes the same regeneration
                    // path as an expired lock.
                    throw new XLMException(XLMException.XLMErrorType.LockCodeExpired);
                }

                Lock tAppLock = RegBinder.UnBind<Lock>(RegistryPath, "DD1E650DF4CF498BD94B98B398082",
                                                       CurrentHardwareID, _lockVersion);

                // A lock counts as expired once the current time is at or past DateToExpire, so a
                // difference of exactly 0 seconds already regenerates.
                if (DateTime.Now.Subtract(tAppLock.DateToExpire).TotalSeconds >= 0)
                {
                    Log.CurrentLog.Output("(FetchedAppLock.DateToExpire)).TotalSeconds>0");
                    throw new XLMException(XLMException.XLMErrorType.LockCodeExpired);
                }
                else if (tAppLock.LockVersion != 5)
                {
                    // A stored lock with any version other than 5 is treated as expired and
                    // replaced.
                    Log.CurrentLog.Output("FetchedAppLock.LockVersion!=XLM.APPCONSTANTS.LOCK_VERSION");
                    throw new XLMException(XLMException.XLMErrorType.LockCodeExpired);
                }
                else
                {
                    // Accepted: the stored lock, with its own bits and hash values, becomes the
                    // working lock.
                    AppLock = tAppLock;
                }
            }
            catch (Exception)
            {
                // Every failure lands here, including a missing or unreadable record, a hash
                // mismatch and the throws above. Errors from GenerateNewLockCode or Bind propagate
                // to the caller.
                Log.CurrentLog.Output("Catch-Generate New Lock Code");
                GenerateNewLockCode();
                Log.CurrentLog.Output("expiresIn=" + expiresIn.ToLongDateString());
                // The expiry is stamped after generation and before Bind so that the saved record
                // carries it.
                AppLock.DateToExpire = expiresIn;
                RegBinder.Bind(AppLock, 5);
            }
            LockHash0 = AppLock.LockHash0;
            LockHash1 = AppLock.LockHash1;
            Log.CurrentLog.Output("LockHash0=" + LockHash0);
            Log.CurrentLog.Output("LockHash1=" + LockHash1);
            // Both paths end here, so the returned string always comes from whichever lock AppLock
            // now holds.
            LockString = AlphaBits.BitsToAlpha(AppLock.LockBits);
            Log.CurrentLog.Output("LockString=" + LockString);
            return LockString;
        }

        /// <summary>
        /// Loads the stored lock without expiry or version checks and reads two 8-bit values at
        /// fixed bit positions 108 and 116. Any load failure propagates to the caller.
        /// </summary>
        public void RetrieveExistingLockCodeHash()
        {
            AppLock.AppID = AppID;
            AppLock.RegistryPath = RegistryPath;
            AppLock.RegName = "DD1E650DF4CF498BD94B98B398082";
            Lock tAppLock = RegBinder.UnBind<Lock>(RegistryPath, "DD1E650DF4CF498BD94B98B398082",
                                                   CurrentHardwareID, 5);

            AppLock = tAppLock;
            LockHash0 = AppLock.LockBits.GetByte(108, 8);
            LockHash1 = AppLock.LockBits.GetByte(116, 8);
            Log.CurrentLog.Output("LockHash0=" + LockHash0);
            Log.CurrentLog.Output("LockHash1=" + LockHash1);
        }

        /// <summary>
        /// Rebuilds AppLock.LockBits field by field, with ndx tracking the next free bit. The
        /// random 16 bits end at 16, the version at 24, the CRM slot at 56, OS type at 59, machine
        /// description at 64, OS version at 72, service pack at 77, memory at 82, CPU speed at 86,
        /// free disk at 90, AppID at 98, app version at 108 and the machine hash at 112. The hash
        /// bits then end at 120 and 125.
        /// </summary>
        public void GenerateNewLockCode()
        {
            int ndx = 0;
            int size = 0;

            size = 16;
            // Random.Next(65535) yields 0 to 65534, so the prefix differs between runs; later
            // steps draw their loop counts from it.
            AppLock.LockBits.SetInt16(Convert.ToUInt16(new Random().Next(65535)), ndx, size);
            ndx = ndx + size;
            Log.CurrentLog.Output("ndx=" + ndx);

            size = 8;
            // This is the value RetrieveExistingLockCode checks against 5 when the lock is
            // reloaded.
            AppLock.LockVersion = 5;
            AppLock.LockBits.SetByte(5, ndx, size);
            ndx = ndx + size;
            Log.CurrentLog.Output("ndx=" + ndx);

            object ObrefenCrmID = null;
            // May create and save a new CRM record as a side effect; see GetCRMID.
            CMRIDAction tCMRIDAction = GetCRMID(ref ObrefenCrmID);
            
            size = 32; //'4bytes
            if (tCMRIDAction == CMRIDAction.UseNew)
            {
                Log.CurrentLog.Output("((XLM.ObrefenV2CRMID) ObrefenCrmID).TimeID = " + ((ObrefenV2CRMID) ObrefenCrmID).TimeID);
                Log.CurrentLog.Output("((XLM.ObrefenV2CRMID) ObrefenCrmID).MachineHash1 = " +
                          ((ObrefenV2CRMID) ObrefenCrmID).MachineHash1);

                // A version-2 record fills the 32-bit slot with a 28-bit TimeID followed by 4 bits
                // of MachineHash1, while a legacy record puts its Value across the whole slot.
                AppLock.LockBits.SetInt32(((ObrefenV2CRMID) ObrefenCrmID).TimeID, ndx, 28); //'3.5bytes
                AppLock.LockBits.SetByte(((ObrefenV2CRMID) ObrefenCrmID).MachineHash1, (ndx + 28), 4); //'.5bytes
            }
            else
            {
                Log.CurrentLog.Output("((XLM.ObrefenCRMID) ObrefenCrmID).Value = " + ((ObrefenCRMID) ObrefenCrmID).Value);
                AppLock.LockBits.SetInt32(((ObrefenCRMID) ObrefenCrmID).Value, ndx, size);
            }
            // Both branches advance by the same 32 bits, so the later field positions do not
            // depend on the record type.
            ndx = ndx + size;
            Log.CurrentLog.Output("ndx=" + ndx);

            size = 3;
            // Each machine fact is cast to byte and written into a narrow field; these widths fix
            // the position of every field after them.
            AppLock.LockBits.SetByte((byte) MachineInfo.GetOSType(), ndx, size);
            ndx = ndx + size;
            Log.CurrentLog.Output("ndx=" + ndx);

            size = 5;
            AppLock.LockBits.SetByte((byte) MachineInfo.GetMachineDescription(), ndx, size);
            ndx = ndx + size;
            Log.CurrentLog.Output("ndx=" + ndx);

            size = 8;
            AppLock.LockBits.SetByte(MachineInfo.GetOSVersion(), ndx, size);
            ndx = ndx + size;
            Log.CurrentLog.Output("ndx=" + ndx);

            size = 5;
            AppLock.LockBits.SetByte(MachineInfo.GetServicePakVersion(), ndx, size);
            ndx = ndx + size;
            Log.CurrentLog.Output("ndx=" + ndx);

            size = 5;
            AppLock.LockBits.SetByte((byte) MachineInfo.GetInstalledMemory(), ndx, size);
            ndx = ndx + size;
            Log.CurrentLog.Output("ndx=" + ndx);

            size = 4;
            AppLock.LockBits.SetByte((byte) MachineInfo.GetCPUSpeed(), ndx, size);
            ndx = ndx + size;
            Log.CurrentLog.Output("ndx=" + ndx);

            size = 4;
            AppLock.LockBits.SetByte((byte) MachineInfo.GetFreeHDSpace(), ndx, size);
            ndx = ndx + size;
            Log.CurrentLog.Output("ndx=" + ndx);

            size = 8;
            AppLock.LockBits.SetByte(AppID, ndx, size);
            ndx = ndx + size;
            Log.CurrentLog.Output("ndx=" + ndx);
            Log.CurrentLog.Output("size=" + size);

            size = 10; //'10bits
            // Takes the 10 version bits from AppVersion: 5 for the major version and 5 for the
            // minor.
            AppLock.LockBits.SetInt16(AppVersion().GetInt16(0, 10), ndx, size);

            ndx = ndx + size;
            Log.CurrentLog.Output("ndx=" + ndx);

            size = 4;
            Log.CurrentLog.Output("size=" + size);
            // Legacy records have no MachineHash2, so this 4-bit field is filled with zero.
            if (tCMRIDAction == CMRIDAction.UseNew)
            {
                AppLock.LockBits.SetByte(((ObrefenV2CRMID) ObrefenCrmID).MachineHash2, ndx, size);
            }
            else
            {
                AppLock.LockBits.SetByte((byte) 0, ndx, size);
            }
            ndx = ndx + size;
            Log.CurrentLog.Output("ndx=" + ndx);

            for (int i = 0; i < AppLock.LockBits.Bytes.Length; i++)
            {
                Log.CurrentLog.Output("i[" + i + "]=" + AppLock.LockBits.Bytes[i]);
            }

            // The hash covers the whole byte array as filled so far, so every field above, and any
            // bits not yet written, feed into it.
            byte[] hash = _securityProvider.GetHash(AppLock.LockBits.Bytes);

            size = 8;
            Log.CurrentLog.Output("size=" + size);
            // hash[0] fills bits 112 to 119 and is also kept whole in LockHash0.
            AppLock.LockBits.SetByte(hash[0], ndx, size);
            ndx = ndx + size;
            AppLock.LockHash0 = hash[0];
            Log.CurrentLog.Output("ndx=" + ndx);

            size = 5;
            Log.CurrentLog.Output("size=" + size);
            AppLock.LockBits.SetByte(hash[1], ndx, size);
            ndx = ndx + size;
            // Only 5 bits of hash[1] are stored, so LockHash1 keeps the same low 5 bits; for
            // example, hash[1] = 0xB7 (183) gives 0x17 (23).
            AppLock.LockHash1 = (byte) (hash[1] & 0x1F);
            Log.CurrentLog.Output("ndx=" + ndx);

            for (int i = 0; i < AppLock.LockBits.Bytes.Length; i++)
            {
                Log.CurrentLog.Output("i[" + i + "]=" + AppLock.LockBits.Bytes[i]);
            }

            // Swaps bits 108 to 123 with every fifth bit from 16 (16, 21, … 91). Bits 0 to 15 are
            // untouched, so the random prefix still holds its value for the next step.
            int indexA = 108;
            for (int x = 0; x < 16; x++)
            {
                AppLock.LockBits.SwapBits(indexA + x, 16 + (x*5));
            }
            Log.CurrentLog.Output("S1");
            for (int i = 0; i < AppLock.LockBits.Bytes.Length; i++)
            {
                Log.CurrentLog.Output("i[" + i + "]=" + AppLock.LockBits.Bytes[i]);
            }

            byte t;
            int loopCnt;
            // t comes from the random prefix, so loopCnt is 1 to 8. For example, t = 13 gives 13 %
            // 8 + 1 = 6 passes of RotateBitsLeft and ModulateLeft, each keyed on t.
            t = AppLock.LockBits.GetByte(0x0, (0x0 + 8));
            loopCnt = (t%8) + 1;

            for (int x = 0; x < loopCnt; x++)
            {
                AppLock.LockBits.RotateBitsLeft(1, 16, 123);
                AppLock.LockBits.ModulateLeft(t, 16, 116, 0, 1);
            }
            Log.CurrentLog.Output("S2");
            for (int i = 0; i < AppLock.LockBits.Bytes.Length; i++)
            {
                Log.CurrentLog.Output("i[" + i + "]=" + AppLock.LockBits.Bytes[i]);
            }

            // A second key is read from bit 8 onward, after the first pass has run, with the same
            // rule giving 1 to 8 passes.
            t = AppLock.LockBits.GetByte(0x08, (0x08 + 8));
            loopCnt = (t%8) + 1;

            for (int x = 0; x < loopCnt; x++)
            {
                AppLock.LockBits.RotateBitsLeft(1, 16, 123);
                AppLock.LockBits.ModulateLeft(t, 16, 115, 0, 3);
                AppLock.LockBits.ModulateLeft(t, 16, 86, 0, 7);
            }
            Log.CurrentLog.Output("S3");
            for (int z = 0; z < AppLock.LockBits.Bytes.Length; z++)
            {
                Log.CurrentLog.Output("i[" + z + "]=" + AppLock.LockBits.Bytes[z]);
            }

            // Finally swaps bits 0 to 20 with the even positions 16 to 56; for example, x = 2
            // swaps bits 2 and 20. Bits 16 to 20 appear on both sides, so the order of the swaps
            // matters. The step runs after both keys are read, so the prefix is scrambled last.
            for (int x = 0; x <= 20; x++)
            {
                AppLock.LockBits.SwapBits(x, ((16 + (x*2))));
            }
            Log.CurrentLog.Output("S4");
            for (int i = 0; i < AppLock.LockBits.Bytes.Length; i++)
            {
                Log.CurrentLog.Output("i[" + i + "]=" + AppLock.LockBits.Bytes[i]);
            }
        }

        /// <summary>
        /// Returns the CRM record to place in the lock and says which type it is. It tries a
        /// version-2 record first, then a legacy record, and otherwise creates, saves and rereads a
        /// new version-2 record. Both record types are looked up as files in the Obrefen folder
        /// under the common program files folder.
        /// </summary>
        internal CMRIDAction GetCRMID(ref object crmObj)
        {
            object tObrefenCRMID;
            CMRIDAction tCMRIDAction = CMRIDAction.GenerateNew;
            string CMRIDFilePath;
            try {
                var cpFilesFolder = RegX.GetCommonProgramFilesFolder();
                CMRIDFilePath = $"{cpFilesFolder}{Path.DirectorySeparatorChar}Obrefen";
                Log.CurrentLog.Output("CMRIDFilePath=" + CMRIDFilePath);

                if (CMRIDFilePath == null) {
                    Log.CurrentLog.Output("CMRIDFilePath==null");
                    throw new XLMException(XLMException.XLMErrorType.CRMIDRegPathNotFound);
                }
                else if (!Path.IsPathRooted(CMRIDFilePath)) {
                    Log.CurrentLog.Output("System.IO.Path.IsPathRooted(CMRIDFilePath)==false");
                    throw new XLMException(XLMException.XLMErrorType.CRMIDRegPathNotRooted);
                }
            }
            catch {
                // Every failure while building the path, including the two errors thrown above,
                // leaves this method as CRMIDRegPathOtherError.
                Log.CurrentLog.Output("XLMException.XLMErrorType.CRMIDRegPathOtherError");
                throw new XLMException(XLMException.XLMErrorType.CRMIDRegPathOtherError);
            }

            try {
                //b. 'CRMID version 2
                tObrefenCRMID = RegBinder.UnBind<ObrefenV2CRMID>(CMRIDFilePath, "421E6D0077774b20B396BF92688A38",
                                                             CurrentHardwareID, 5);
                tCMRIDAction = CMRIDAction.UseNew;
                Log.CurrentLog.Output("tCMRIDAction = CMRIDAction.UseNew");
            }
            catch {
                try {
                    //c. 'Legacy CRMID
                    tObrefenCRMID = RegBinder.UnBind<ObrefenCRMID>(CMRIDFilePath, "21EFE3D1923D41919EE7001161D8F1",
                                                               CurrentHardwareID, 5);
                    tCMRIDAction = CMRIDAction.UseOld;

                    // A legacy record with Value 0 is treated as absent and falls through to
                    // creating a new record.
                    if (((ObrefenCRMID) tObrefenCRMID).Value == 0) {
                        throw new XLMException(XLMException.XLMErrorType.CRMIDMismatch);
                    }
                    Log.CurrentLog.Output("tCMRIDAction = CMRIDAction.UseOld");
                }
                catch {
                    tCMRIDAction = CMRIDAction.GenerateNew;
                    Log.CurrentLog.Output("tCMRIDAction = CMRIDAction.GenerateNew");

                    // Seconds elapsed since a fixed epoch, rounded to the nearest whole second by
                    // Convert.ToInt32.
                    int tEllapsedSeconds =
                        Convert.ToInt32((DateTime.Now.ToUniversalTime() - new DateTime(2004, 1, 25)).TotalSeconds);
                    Log.CurrentLog.Output("tEllapsedSeconds =" + tEllapsedSeconds);

                    // Adds one second for every 17473 elapsed: 600,000,000 seconds gives a shifter
                    // of 34,338 and a TimeID of 600,034,338.
                    int tShifter = tEllapsedSeconds/17473;
                    Log.CurrentLog.Output("tShifter =" + tShifter);
                    tEllapsedSeconds += tShifter;
                    Log.CurrentLog.Output("tEllapsedSeconds =" + tEllapsedSeconds);

                    // MachineName is hashed as ASCII bytes, so characters outside ASCII become
                    // '?'; the first three bytes of the hash are stored.
                    byte[] tMHash = _securityProvider.GetHash(System.Text.Encoding.ASCII.GetBytes(Environment.MachineName.ToCharArray()));

                    ObrefenV2CRMID tNew2CRMID = new ObrefenV2CRMID(CurrentHardwareID) {
                        TimeID = tEllapsedSeconds,
                        MachineHash1 = tMHash[0]
                    };
                    Log.CurrentLog.Output("tMHash[0] =" + tMHash[0]);
                    tNew2CRMID.MachineHash2 = tMHash[1];
                    Log.CurrentLog.Output("tMHash[1] =" + tMHash[1]);
                    tNew2CRMID.MachineHash3 = tMHash[2];
                    Log.CurrentLog.Output("tMHash[2] =" + tMHash[2]);
                    var cpFilesFolder = RegX.GetCommonProgramFilesFolder();
                    // This path matches CMRIDFilePath, so Bind writes the file into the same
                    // folder that the lookups above read.
                    tNew2CRMID.RegistryPath = $"{cpFilesFolder}{Path.DirectorySeparatorChar}Obrefen"; 
                    Log.CurrentLog.Output("ObrefenV2CrmID.RegistryPath=" + tNew2CRMID.RegistryPath);

                    RegBinder.Bind(tNew2CRMID, 5);

                    // The record is read back from storage rather than reused, so the caller gets
                    // exactly what was saved; a failure here propagates out of GetCRMID.
                    tObrefenCRMID = null;
                    //d. 'Read back the new CRMID
                    tObrefenCRMID = RegBinder.UnBind<ObrefenV2CRMID>(CMRIDFilePath, "421E6D0077774b20B396BF92688A38",
                                                                 CurrentHardwareID, 5);
                    tCMRIDAction = CMRIDAction.UseNew;
                    Log.CurrentLog.Output("tCMRIDAction = CMRIDAction.UseNew");
                }
            }
            crmObj = tObrefenCRMID;
            return tCMRIDAction;
        }

        /// <summary>
        /// Returns 10 bits holding the installed product's VersionMajor in bits 0 to 4 and
        /// VersionMinor in bits 5 to 9. The values are read from the Windows Installer data for the
        /// machine account, under the product found from UpgradeGUID. Any failure, such as an
        /// unknown upgrade code or a missing key, becomes an XLMException naming UpgradeGUID.
        /// </summary>
        public BitArray AppVersion()
        {
            var tBitArray = new BitArray(10);

            try {
                var cMachineHive = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Installer\UserData\S-1-5-18\Products";
                var appPath = $@"{cMachineHive}\{MachineInfo.GetProductRegPathByUpgradeCode(UpgradeGUID)}\InstallProperties";

                // Convert.ToByte turns a missing value into 0 and throws on values above 255; the
                // throw is caught below.
                Byte lMajor = Convert.ToByte(RegX.OpenSubKey64On32(appPath).GetValue("VersionMajor"));
                Byte lMinor = Convert.ToByte(RegX.OpenSubKey64On32(appPath).GetValue("VersionMinor"));

                tBitArray.SetByte(lMajor, 0, 5);
                tBitArray.SetByte(lMinor, 5, 5);
            }
            catch {
                throw new XLMException("IncorrectProductID - " + UpgradeGUID);
            }
            return tBitArray;
        }
    }
}
