namespace BRITERIO
{
    using System;
    using System.Linq;
    using BRITERIO.SecurityProviders;
    using Support;

    public class KeyDecryptor : IKey
    {
        public string RegistryPath;
        private Key AppKey;
        private HardwareID CurrentHardwareID;
        private readonly Byte _keyVersion;

        public KeyDecryptor()
        {
            CurrentHardwareID = new HardwareID();
            _keyVersion = 2;
        }

        public KeyDecryptor(HardwareID currentHardwareId, Byte keyVersion = 2)
        {
            CurrentHardwareID = currentHardwareId;
            _keyVersion = keyVersion;
        }

        public void RetreiveKey()
        {
            // Loads the stored key with the current hardware ID and key version, then decodes it
            // again so that the parsed fields are filled in.
            AppKey = RegBinder.UnBind<Key>(RegistryPath, "F152EF288C12028E88CC9726FC4EC", CurrentHardwareID, _keyVersion);
            DecryptKey(AppKey.KeyString);
            Log.CurrentLog.Output("AppKey.KeyString length=" + (AppKey.KeyString == null ? 0 : AppKey.KeyString.Length));
            KeyString = AppKey.KeyString;
        }

        internal void StoreKey()
        {
            // Persists the decoded bit buffer under the fixed registry name that RetreiveKey reads
            // from.
            AppKey.RegistryPath = RegistryPath;
            AppKey.DateCreated = DateTime.Now;

            AppKey.RegName = "F152EF288C12028E88CC9726FC4EC";
            AppKey.KeyBits.Bytes = Value.Bytes;

            Log.CurrentLog.Output("XLM.RegBinder.Bind(AppKey)");
            RegBinder.Bind(AppKey, _keyVersion);
        }

        public void DecryptKey(string keyString)
        {
            Log.CurrentLog.Output("keyString length=" + (keyString == null ? 0 : keyString.Length));

            if (AppKey == null)
            {
                AppKey = new Key(CurrentHardwareID);
            }

            try
            {
                // Every dash-separated group must be exactly five characters after trimming; a
                // null key string throws here and is logged and rethrown below.
                if (keyString.Split('-').Any(x => x.Trim().Length != 5))
                {
                    Log.CurrentLog.Output("XLMException: LicenseSchemeInValid Invalid Format");
                    throw new XLMException(XLMException.XLMErrorType.LicenseSchemeInValid);
                }

                // Counts every non-dash character, so "ABCDE-FGHIJ" gives 10 characters and a
                // buffer of 50 bits.
                int countDash = keyString.Count(x => x != '-');
                int newLength = countDash * 5;
                // Value is grown by the difference, so it is assumed to start shorter than the
                // decoded key; it must be sized before AlphaToByte fills it.
                Value.Expand(newLength - Value.Length);
                AlphaBits.AlphaToByte(keyString, ref Value);
                
                // Unscrambling must happen before any field is read, since every offset below
                // refers to the unscrambled bit order.
                Value.Unscramble();
                int size = 8;
                int index = 0;

                KeyVersion = Value.GetByte(index, size);
                Log.CurrentLog.Output("KeyVersion=" + KeyVersion);
                index += size;

                // Bits 8 to 20 hold the check value: 8 bits compared with hash byte 0 and 5 bits
                // compared with hash byte 1.
                Byte byte1 = Value.GetByte(8, 8);
                Byte byte2 = Value.GetByte(16, 5);

                Log.CurrentLog.Output("Byte1=" + byte1);
                Log.CurrentLog.Output("Byte2=" + byte2);

                // The check bits are zeroed before hashing so that the hash covers the key without
                // its own check value; reading them after this line would give zero.
                Value.SetByte(0, 8, 8);
                Value.SetByte(0, 16, 5);

                // The hash provider is chosen by the version read from the first 8 bits, so that
                // field is taken before the check.
                ISecurityProvider securityProvider = SecurityFactory.GetProviderByKeyVersion(KeyVersion);
                byte[] compHash = securityProvider.GetHash(Value.Bytes);
                Log.CurrentLog.Output("CompHash[0]=" + compHash[0]);
                Log.CurrentLog.Output("CompHash[1]=" + compHash[1]);

                if (byte1 != compHash[0])
                {
                    Log.CurrentLog.Output("XLMException: KeyCodeHashMismatch on byte1");
                    throw new XLMException(XLMException.XLMErrorType.KeyCodeHashMismatch);
                }

                // Only 5 bits are stored, so the hash byte is reduced modulo 32, for example 200 %
                // 32 = 8.
                if (byte2 != compHash[1] % 32)
                {
                    Log.CurrentLog.Output("XLMException: KeyCodeHashMismatch on byte2");
                    throw new XLMException(XLMException.XLMErrorType.KeyCodeHashMismatch);
                }

                // Moves the index past the 13 check bits to bit 21.
                size = 13;
                index += size;

                size = 16;
                // The two lock bytes sit side by side in one 16-bit field starting at bit 21.
                LockHash0 = Value.GetByte(index, 8);
                LockHash1 = Value.GetByte(index + 8, 8);
                index += size;

                Log.CurrentLog.Output("LockHash0=" + LockHash0);
                Log.CurrentLog.Output("LockHash1=" + LockHash1);
                Log.CurrentLog.Output("index=" + index);

                size = 32;
                CRMID = Value.GetInt32(index);
                index += size;

                Log.CurrentLog.Output("CRMID=" + CRMID);
                Log.CurrentLog.Output("index=" + index);

                size = 3;
                // A 3-bit limit type allows values 0 to 7; any value outside the known cases hits
                // the default branch and rejects the key.
                LimitType1 = (LimitType)Value.GetByte(index, size);
                index += size;

                Log.CurrentLog.Output("LimitType1=" + LimitType1);
                Log.CurrentLog.Output("index=" + index);

                size = 1;
                // A single bit stored just after the limit type.
                Conditional1 = Value[index];
                index += size;
                Log.CurrentLog.Output("Conditional1=" + Conditional1);

                Log.CurrentLog.Output("index=" + index);

                // Every limit occupies a 24-bit slot whatever its kind: a count uses all 24, a
                // date difference uses 16, and a version uses 4+10+10.
                size = 24;
                switch (LimitType1)
                {
                    case LimitType.Count:
                        {
                            Log.CurrentLog.Output("LimitType.Count");
                            Count1 = Value.GetInt32(index, 24);
                            Log.CurrentLog.Output("Count1=" + Count1);
                        }
                        break;
                    case LimitType.DateDiff:
                        {
                            Log.CurrentLog.Output("LimitType.DateDiff");
                            DateDiff1 = Value.GetInt16(index, 16);
                            Log.CurrentLog.Output("DateDiff1=" + DateDiff1);
                        }
                        break;
                    case LimitType.Version:
                        {
                            Log.CurrentLog.Output("LimitType.Version");
                            Major1 = Value.GetByte(index, 4);
                            Log.CurrentLog.Output("Major1=" + Major1);
                            Minor1 = Value.GetInt16(index + 4, 10);
                            Log.CurrentLog.Output("Minor1=" + Minor1);
                            Build1 = Value.GetInt16(index + 14, 10);
                            Log.CurrentLog.Output("Build1=" + Build1);
                        }
                        break;
                    case LimitType.NA:
                        {
                            Log.CurrentLog.Output("LimitType.NA");
                        }
                        break;
                    default:
                        {
                            Log.CurrentLog.Output("default");
                            throw new XLMException(XLMException.XLMErrorType.LicenseSchemeInValid);
                        }
                }

                // Advances by the full 24-bit slot even for NA or DateDiff, so the second limit
                // always starts at a fixed offset.
                index += size;
                Log.CurrentLog.Output("index=" + index);

                size = 3;
                LimitType2 = (LimitType)Value.GetByte(index, size);
                index += size;
                
                Log.CurrentLog.Output("LimitType2=" + LimitType2);
                Log.CurrentLog.Output("index=" + index);

                size = 1;
                Conditional2 = Value[index];
                index += size;

                Log.CurrentLog.Output("index=" + index);
                Log.CurrentLog.Output("Conditional2=" + Conditional2);

                size = 24;
                // Same layout as the first limit, read from the next slot.
                switch (LimitType2)
                {
                    case LimitType.Count:
                        {
                            Log.CurrentLog.Output("LimitType.Count");
                            Count2 = Value.GetInt32(index, 24);
                            Log.CurrentLog.Output("Count2=" + Count2);
                        }
                        break;
                    case LimitType.DateDiff:
                        {
                            Log.CurrentLog.Output("LimitType.DateDiff");
                            DateDiff2 = Value.GetInt16(index, 16);
                            Log.CurrentLog.Output("DateDiff2=" + DateDiff2);
                        }
                        break;
                    case LimitType.Version:
                        {
                            Log.CurrentLog.Output("LimitType.Version");
                            Major2 = Value.GetByte(index, 4);
                            Log.CurrentLog.Output("Major2=" + Major2);
                            Minor2 = Value.GetInt16(index + 4, 10);
                            Log.CurrentLog.Output("Minor2=" + Minor2);
                            Build2 = Value.GetInt16(index + 14, 10);
                            Log.CurrentLog.Output("Build2=" + Build2);
                        }
                        break;

                    case LimitType.NA:
                        {
                            Log.CurrentLog.Output("LimitType.NA");
                        }
                        break;

                    default:
                        {
                            Log.CurrentLog.Output("default");
                            throw new XLMException(XLMException.XLMErrorType.LicenseSchemeInValid);
                        }
                }

                index += size;

                Log.CurrentLog.Output("index=" + index);

                Log.CurrentLog.Output("Read Addons");
                DateTime? licenseEnd = null;
                // When both limits are date differences, only the first one sets the end date
                // given to the add-ons.
                if (LimitType1 == LimitType.DateDiff || LimitType2 == LimitType.DateDiff)
                {
                    licenseEnd = CovertDiffToDate(LimitType1 == LimitType.DateDiff ? DateDiff1 : DateDiff2);
                }
                // Add-ons fill the bits that follow the second limit slot.
                Addons = Value.GetAddons(licenseEnd, index);
                foreach (var addon in Addons)
                {
                    Log.CurrentLog.Output("Addon: " + addon.ID + "; ExpirationDate: " + addon.ExpirationDate);
                }
            }
            catch (Exception ex)
            {
                Log.CurrentLog.Output("err=" + ex.Message);
                throw;
            }

            Log.CurrentLog.Output("pvKeyString length=" + (keyString == null ? 0 : keyString.Length));
            // The key string is stored only after every check has passed, so a rejected key leaves
            // the previous value in place.
            AppKey.KeyString = keyString;
        }
    }
}
