/*
 * Saves and loads records derived from RegBinder, either as a file named XLM plus RegName plus
 * .bin in a rooted folder, or as a binary value under HKEY_LOCAL_MACHINE. Bind serializes the
 * object, encrypts it and puts a hash of the ciphertext in front. GetRegBinder reverses this and
 * refuses any data whose hash does not match before it decrypts. The serializer and security
 * provider are chosen by version, from the key tables when the type is Key and from the lock
 * tables otherwise, so Bind and UnBind must be given the same version for a record to load.
 */
using Microsoft.Win32;
using Support;
using System;
using System.IO;
using System.Runtime.Serialization;
using BRITERIO.SecurityProviders;
using BRITERIO.Serializers;

namespace BRITERIO
{
    [Serializable]
    [DataContract]
    public abstract class RegBinder
    {
        /// <summary>
        /// Serialized with the record, and together with RegName decides where Bind writes it.
        /// </summary>
        [DataMember]
        public string RegistryPath;
        [DataMember]
        public string RegName;
        [DataMember]
        public DateTime DateModified;
        [DataMember]
        public DateTime DateCreated;
        [DataMember]
        public HardwareID CurrentMachineID;
        private byte[] Hash = new byte[8];  //'8-byte array 

        /// <summary>
        /// Writes the record to file or registry, replacing any earlier copy.
        /// </summary>
        internal static void Bind<T>(T regBinder, int version = 5) where T : RegBinder
        {
            bool isKey = typeof(T) == typeof(Key);

            var serializer = isKey
                ? RegBinderSerializerFactory.GetSerializerByKeyVersion(version)
                : RegBinderSerializerFactory.GetSerializerByLockVersion(version);
            var tSecurityProvider = isKey
                ? SecurityFactory.GetProviderByKeyVersion(version)
                : SecurityFactory.GetProviderByLockVersion(version);

            // A non-empty rooted path means file storage; an empty or relative one means a
            // registry subkey of that name.
            if (!string.IsNullOrWhiteSpace(regBinder.RegistryPath) && Path.IsPathRooted(regBinder.RegistryPath))
            {
                // The stored DateModified and DateCreated are set to five and ten minutes before
                // now. After writing, the same values are applied to the file's own times, so the
                // serialized values and the file times agree.
                DateTime tDate1 = DateTime.Now.AddMinutes(-5);
                DateTime tDate2 = DateTime.Now.AddMinutes(-10);
                Log.CurrentLog.Output("DateModified=" + tDate1.ToLongDateString() + " " + tDate1.ToLongTimeString());
                Log.CurrentLog.Output("DateCreated=" + tDate2.ToLongDateString() + " " + tDate2.ToLongTimeString());

                regBinder.DateModified = tDate1;
                regBinder.DateCreated = tDate2;

                byte[] tFileBytes = GenerateFileBytes(regBinder, tSecurityProvider, serializer);

                string tFileName = regBinder.RegistryPath + Path.DirectorySeparatorChar + "XLM" + regBinder.RegName + ".bin";
                Log.CurrentLog.Output("FileName=" + tFileName);

                try
                {
                    // This file cannot be deleted without being first restored to a Normal FileAttributes
                    File.SetAttributes(tFileName, FileAttributes.Normal);
                    File.Delete(tFileName);
                }
                catch // To avoid failing, in case the file cannot be deleted
                {
                }

                // FileMode.CreateNew throws if the earlier copy could not be deleted, so a file
                // that will not go away makes Bind fail rather than overwrite it.
                using (var fs = new FileStream(tFileName, FileMode.CreateNew, FileAccess.ReadWrite))
                {
                    fs.Write(tFileBytes, 0, tFileBytes.Length);
                }

                // The times are set while the file is still writable, and ReadOnly is added only
                // afterwards.
                File.SetCreationTime(tFileName, tDate2);
                File.SetLastWriteTime(tFileName, tDate1);

                File.SetAttributes(tFileName, (FileAttributes.ReadOnly | FileAttributes.Hidden | FileAttributes.System));
            }
            else
            {
                Log.CurrentLog.Output("Bind in the registry!!");
                byte[] tFileBytes = GenerateFileBytes(regBinder, tSecurityProvider, serializer);

                // In the registry branch the record's dates are not restamped, and the bytes go
                // into a value named RegName.
                RegistryKey objKey = Registry.LocalMachine.CreateSubKey(regBinder.RegistryPath);
                objKey.SetValue(regBinder.RegName, tFileBytes);
            }
        }

        /// <summary>
        /// Loads the record from the same place Bind would use for registryPath and keyName,
        /// verifying and decrypting it with the provider for version. Any error is logged and
        /// rethrown to the caller.
        /// </summary>
        internal static T UnBind<T>(string registryPath, string keyName, HardwareID hardwareId, int version = 5) where T : RegBinder
        {
            T returnObject;
            try
            {
                T storedRegBinder;
                if (Path.IsPathRooted(registryPath))
                {
                    string tFileName = registryPath + Path.DirectorySeparatorChar + "XLM" + keyName + ".bin";
                    Log.CurrentLog.Output("FileName=" + tFileName);
                    FileStream fs;
                    try
                    {
                        fs = new FileStream(tFileName, FileMode.Open, FileAccess.Read);
                    }
                    catch (Exception e)
                    {
                        Log.CurrentLog.Output("err=" + e.Message);
                        // A file that cannot be opened is reported as missing storage rather than
                        // with the underlying IO error.
                        throw new XLMException(XLMException.XLMErrorType.CRMIDKeyLicenseCodeStorageMissing);
                    }

                    byte[] tFileByte = new byte[fs.Length];
                    fs.Read(tFileByte, 0, (int) (fs.Length));
                    fs.Close();

                    // The hash check and decryption happen in GetRegBinder, before the attribute
                    // check below.
                    storedRegBinder = GetRegBinder<T>(tFileByte, version);
                    FileAttributes tFileAttributes = File.GetAttributes(tFileName);
                    // Throws only when Archive is the file's sole attribute; a file written by
                    // Bind carries ReadOnly, Hidden and System instead.
                    if (tFileAttributes == FileAttributes.Archive)
                    {
                        Log.CurrentLog.Output("XLMException.XLMErrorType.OperationUnsupported");
                        throw new XLMException(XLMException.XLMErrorType.OperationUnsupported);
                    }

                    DateTime tDate1 = storedRegBinder.DateCreated;
                    DateTime tDate2 = File.GetCreationTime(tFileName);
                    var tsd1 = tDate1.ToLongTimeString();
                    var tsd2 = tDate2.ToLongTimeString();
                    Log.CurrentLog.Output("tsd1=" + tsd1);
                    Log.CurrentLog.Output("tsd2=" + tsd2);
                    var tSecDif = Math.Abs((tDate1 - tDate2).TotalSeconds);
                    Log.CurrentLog.Output("tSecDif=" + tSecDif);

                    tDate1 = storedRegBinder.DateModified;
                    tDate2 = File.GetLastWriteTime(tFileName);
                    tsd1 = tDate1.ToLongTimeString();
                    tsd2 = tDate2.ToLongTimeString();
                    Log.CurrentLog.Output("tsd1=" + tsd1);
                    Log.CurrentLog.Output("tsd2=" + tsd2);
                    tSecDif = Math.Abs((tDate1 - tDate2).TotalSeconds);
                    Log.CurrentLog.Output("tSecDif=" + tSecDif);

                }
                else
                {
                    // If the value is absent, this throws RegBinderyMismatch.
                    object returnedObject = Registry.LocalMachine.OpenSubKey(registryPath).GetValue(keyName);
                    if (returnedObject == null)
                    {
                        Log.CurrentLog.Output("XLMException.XLMErrorType.RegBinderyMismatch");
                        throw new XLMException(XLMException.XLMErrorType.RegBinderyMismatch);
                    }
                    storedRegBinder = GetRegBinder<T>((byte[]) returnedObject, version);
                }

                if (!HardwareID.SameHardwareID(hardwareId, storedRegBinder.CurrentMachineID))
                {
                    Log.CurrentLog.Output("XLMException.XLMErrorType.HardwareBinderyMismatch");
                }

                if (registryPath.ToLower() != storedRegBinder.RegistryPath.ToLower())
                {
                    Log.CurrentLog.Output(
                        $"XLMException.XLMErrorType.RegBinderyMismatch [RegistryPath: registryPath = '{registryPath}'; storedRegBinder.RegistryPath = '{storedRegBinder.RegistryPath}']");
                }
                if (keyName.ToLower() != storedRegBinder.RegName.ToLower())
                {
                    Log.CurrentLog.Output(
                        $"XLMException.XLMErrorType.RegBinderyMismatch [RegName: keyName = '{keyName}'; storedRegBinder.RegName = '{storedRegBinder.RegName}']");
                }
                returnObject = storedRegBinder;
            }
            catch (Exception e)
            {
                Log.CurrentLog.Output("err=" + e.Message);
                throw e;

            }

            return returnObject;
        }

        /// <summary>
        /// The result's length is the provider's hash length plus the ciphertext length, and
        /// GetRegBinder relies on this to split it.
        /// </summary>
        private static byte[] GenerateFileBytes<T>(T regBinder, ISecurityProvider securityProvider,
                                                   IRegBinderSerializer serializer) where T : RegBinder
        {
            byte[] tSerializedObjectBytes = serializer.Serialize(regBinder);
            byte[] tEncryptedSerializedObjectBytes = securityProvider.Encrypt(tSerializedObjectBytes);

            //Generate Hash from Encrypted Serialized Object
            byte[] hashBytes = securityProvider.GetHash(tEncryptedSerializedObjectBytes);

            //append both first hash bytes then encrypted serialized object bytes
            byte[] returnVal = new byte[hashBytes.Length + tEncryptedSerializedObjectBytes.Length];

            Buffer.BlockCopy(hashBytes, 0, returnVal, 0, hashBytes.Length);
            Buffer.BlockCopy(tEncryptedSerializedObjectBytes, 0, returnVal, hashBytes.Length, tEncryptedSerializedObjectBytes.Length);
            return returnVal;
        }

        /// <summary>
        /// Splits the raw bytes at the provider's hash length and recomputes the hash over the
        /// remainder. It then compares only the first 16 bytes, as two 64-bit values at offsets 0
        /// and 8, so the provider's hash must be at least 16 bytes long.
        /// </summary>
        private static T GetRegBinder<T>(byte[] rawFileBytes, int version) where T : RegBinder
        {
            bool isKey = typeof(T) == typeof(Key);
            ISecurityProvider securityProvider = isKey
                ? SecurityFactory.GetProviderByKeyVersion(version)
                : SecurityFactory.GetProviderByLockVersion(version);
            var serializer = isKey
                ? RegBinderSerializerFactory.GetSerializerByKeyVersion(version)
                : RegBinderSerializerFactory.GetSerializerByLockVersion(version);

            int hashLength = securityProvider.GetHashLength();

            // Input shorter than hashLength gives a negative array size here and throws before any
            // check runs.
            var encryptedObjectBytes = new byte[rawFileBytes.Length - hashLength];
            var hashBytes = new byte[hashLength];

            Buffer.BlockCopy(rawFileBytes, 0, hashBytes, 0, hashLength);
            Buffer.BlockCopy(rawFileBytes, hashLength, encryptedObjectBytes, 0, rawFileBytes.Length - hashLength);

            // Decrypt layer began
            Log.CurrentLog.Output("Decrypt Class");

            byte[] tHash = securityProvider.GetHash(encryptedObjectBytes);

            if (!(BitConverter.ToUInt64(tHash, 0) == BitConverter.ToUInt64(hashBytes, 0)))
            {
                Log.CurrentLog.Output("XLM.Core.XLMException.XLMErrorType.GeneralHashMisMatch");
                throw new XLMException(XLMException.XLMErrorType.GeneralHashMisMatch);
            }

            if (!(BitConverter.ToUInt64(tHash, 8) == BitConverter.ToUInt64(hashBytes, 8)))
            {
                Log.CurrentLog.Output("XLM.Core.XLMException.XLMErrorType.GeneralHashMisMatch");
                throw new XLMException(XLMException.XLMErrorType.GeneralHashMisMatch);
            }

            Log.CurrentLog.Output("Unscramble");
            // Decryption and deserialization run only after both halves of the hash match.
            byte[] serializedObject = securityProvider.Decrypt(encryptedObjectBytes);
            T returnObject;
            returnObject = serializer.Deserialize<T>(serializedObject);
            Log.CurrentLog.Output("returnObj=" + returnObject.GetType().Name);
            return returnObject;
        }

        public RegBinder(HardwareID currentMachineID)
        {
            CurrentMachineID = currentMachineID;
        }

        public RegBinder()
        {
        }
    }
}
