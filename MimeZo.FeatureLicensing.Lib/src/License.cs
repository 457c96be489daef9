/*
 * Builds and checks feature license keys. GenerateKey packs the held LicenseInfo's apply time,
 * GUID, feature number and validity text into one byte array and Base64-encodes it.
 * ValidateLicenseKey reverses that layout, recomputes the expiry date and compares the key's GUID
 * and feature with the same LicenseInfo. So a key checks cleanly only against a License built from
 * matching information, and a malformed key is reported in a LicenseStatus instead of being
 * thrown.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml.Serialization;

namespace MimeZo.FeatureLicensing.Lib
{
    public class License
    {
        public License(LicenseInfo LicenseInformation)
        {
            _licenseInformation = LicenseInformation;
        }

        private LicenseInfo _licenseInformation { get; set; }	// informations about the license

        /// <summary>
        /// Copies the string's UTF-16 code units byte for byte, two bytes per char, so "30:0"
        /// becomes 8 bytes.
        /// </summary>
        private static byte[] GetBytes(string str)
        {
            var bytes = new byte[str.Length * sizeof(char)];
            System.Buffer.BlockCopy(str.ToCharArray(), 0, bytes, 0, bytes.Length);
            return bytes;
        }

        /// <summary>
        /// Reverses GetBytes; an odd byte count makes BlockCopy throw ArgumentException, which
        /// ValidateLicenseKey turns into WrongLicenseKey.
        /// </summary>
        private static string GetString(byte[] bytes)
        {
            char[] bytesAsChars = new char[bytes.Length / sizeof(char)];
            Buffer.BlockCopy(bytes, 0, bytesAsChars, 0, bytes.Length);
            return new string(bytesAsChars);
        }

        #region public methods
        /// <summary>
        /// generates license key by appending ApplyTime, LicenseID, feature and validity and converting it to base 64 string
        /// </summary>
        /// <returns>license key</returns>
        internal string GenerateKey()
        {
            // Key layout is bytes 0-7 for the DateTime binary form, 8-23 for the GUID, then the
            // feature number as text, then the validity text; the feature takes one 2-byte char
            // because every Feature value is a single digit.
            byte[] applyTicks = BitConverter.GetBytes(_licenseInformation.LicenseAppliedTime.ToBinary());      //apply time
            byte[] idbytes = _licenseInformation.LicenseIdentifier.ToByteArray();         //license ID
            byte[] feature = GetBytes(((int)_licenseInformation.FeatureName).ToString());                  //license feature
            byte[] validity = GetBytes(_licenseInformation.LicenseValidity.ToString());         //license validity

            byte[] licenseId = new byte[applyTicks.Length + idbytes.Length + validity.Length + feature.Length];
            Buffer.BlockCopy(applyTicks, 0, licenseId, 0, applyTicks.Length);
            Buffer.BlockCopy(idbytes, 0, licenseId, applyTicks.Length, idbytes.Length);
            Buffer.BlockCopy(feature, 0, licenseId, applyTicks.Length + idbytes.Length, feature.Length);
            Buffer.BlockCopy(validity, 0, licenseId, applyTicks.Length + idbytes.Length + feature.Length, validity.Length);

            return (Convert.ToBase64String(licenseId.ToArray()));
        }

        /// <summary>
        /// validates the license key and calculates expiration date from its apply time and validity
        /// </summary>
        /// <param name="Key">applytime+licenseID+feature+validity base 64 string</param>
        /// <returns>License status</returns>
        public LicenseStatus ValidateLicenseKey(String Key)
        {
            // Errors accumulate, so one key can report Expired, WrongLicenseKey and WrongFeature
            // together.
            LicenseStatus status = new LicenseStatus();
            try
            {
                // A null or empty key skips every check and returns a status with no errors.
                if (!String.IsNullOrEmpty(Key))
                {
                    Byte[] bytes = Convert.FromBase64String(Key);
                    // Slices follow GenerateKey's layout; a short key yields short arrays that the
                    // conversions below reject.
                    byte[] ticks = bytes.Take(8).ToArray();
                    byte[] licensekey = bytes.Take(24).Skip(8).Take(16).ToArray();
                    byte[] feature = bytes.Take(26).Skip(24).Take(2).ToArray();
                    byte[] validity = bytes.Skip(26).ToArray();

                    DateTime apptime = DateTime.FromBinary(BitConverter.ToInt64(ticks, 0));
                    // Validity is "Number:Type"; for "6:1" expiry is six months after the apply
                    // time, and a missing colon makes days[1] throw.
                    string[] days = GetString(validity).Split(':');
                    int Number = Convert.ToInt32(days[0]);
                    int Type = Convert.ToInt32(days[1]);
                    DateTime expiredTime;
                    // Type 0 adds days, 1 months, 2 years; any other type puts expiry one day
                    // before now.
                    if (Type == 0)
                        expiredTime = apptime.AddDays(Number);
                    else if (Type == 1)
                        expiredTime = apptime.AddMonths(Number);
                    else if (Type == 2)
                        expiredTime = apptime.AddYears(Number);
                    else
                        expiredTime = DateTime.UtcNow.AddDays(-1);
                    // A negative Number leaves ExpirationDate null and skips the expiry check, so
                    // "-1:0" never expires.
                    if (Number > -1)
                    {
                        status.ExpirationDate = expiredTime;
                        if (expiredTime < DateTime.UtcNow)
                            status.Errors.Add(LicenseFaultStatus.Expired);
                    }
                    //Check if the key belongs to this license.
                    if (new Guid(licensekey) != _licenseInformation.LicenseIdentifier)
                        status.Errors.Add(LicenseFaultStatus.WrongLicenseKey);

                    Feature featureEnum;
                    // Numeric text parses, so "3" gives MSADCSCertificateManagement; unparsable
                    // text leaves InvalidFeature.
                    Enum.TryParse(GetString(feature), out featureEnum);
                    // A CertificateManagement license accepts keys for any of the three
                    // certificate features, but not for CertificateManagement itself.
                    if (_licenseInformation.FeatureName == Feature.CertificateManagement)
                    {
                        if (featureEnum != Feature.VenafiCertificateManagement && featureEnum != Feature.SCEPCertificateManagement &&
                            featureEnum != Feature.MSADCSCertificateManagement)
                            status.Errors.Add(LicenseFaultStatus.WrongFeature);
                    }
                    else if (featureEnum != _licenseInformation.FeatureName || featureEnum == Feature.InvalidFeature)
                    {
                        status.Errors.Add(LicenseFaultStatus.WrongFeature);
                    }
                }
                return status;
            }
            catch (ArgumentNullException)
            {
                // Bad Base64 or numbers raise FormatException and wrong-length slices
                // ArgumentException; each adds WrongLicenseKey and keeps earlier errors.
                status.Errors.Add(LicenseFaultStatus.WrongLicenseKey);
                return status;
            }
            catch (ArgumentException)
            {
                status.Errors.Add(LicenseFaultStatus.WrongLicenseKey);
                return status;
            }
            catch (FormatException)
            {
                status.Errors.Add(LicenseFaultStatus.WrongLicenseKey);
                return status;
            }
            catch (IndexOutOfRangeException)
            {
                status.Errors.Add(LicenseFaultStatus.WrongLicenseKey);
                return status;
            }
        }
        #endregion
    }
}
