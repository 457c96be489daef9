using Obrefen.Security.Cryptography;
using Unity;
using System;
using System.Linq;
using System.Configuration;
using System.ComponentModel;
using System.Globalization;

namespace Obrefen.Net.Mdt.MdtClient
{
    /// <summary>
    /// Each value is read once and kept for the life of the process, so changes to the config file
    /// after the first read are not seen.
    /// </summary>
    static class AppSettings
    {      
        private static ICrypt _cipher;
        private static ICrypt Cipher
        {
            get
            {
                if (_cipher == null)
                {
                    // The cipher is resolved from the container on first use, which only happens
                    // when an encrypted password is read.
                    _cipher = IocContainer.DefaultContainer.Resolve<ICrypt>();
                }
                return _cipher;
            }
        }
        private static string _mdtDefaultEndPoint;

        /// <summary>
        /// Gets the value of the "MdtDefaultEndPoint" configuration
        /// element in the "appSettings" section of the client's application's
        /// config file. The "MdtDefaultEndPoint" configuration element
        /// is the end point name to use when connecting to the MDT service.
        /// </summary>
        /// <value>
        /// The value of the "MdtDefaultEndPoint" configuration
        /// element in the "appSettings" section of the client's application's
        /// config file. The "MdtDefaultEndPoint" configuration element
        /// is the end point name to use when connecting to the MDT service.
        /// </value>
        public static string MdtDefaultEndPoint
        {
            get
            {
                // A missing key leaves this null, so the configuration is read again on each
                // access until a value exists.
                if (_mdtDefaultEndPoint == null)
                {
                    _mdtDefaultEndPoint = GetSetting<string>("MdtDefaultEndPoint");
                }
                return _mdtDefaultEndPoint;
            }
        }

        private static string _mdtCertificateFileName;

        /// <summary>
        /// Gets the value of the "MdtCertificateFileName" configuration 
        /// element in the "appSettings" section of the client's application's
        /// config file. The "MdtCertificateFileName" configuration
        /// element is the name of the MDT client certificate file.
        /// </summary>
        /// <value>
        /// The value of the "MdtCertificateFileName" configuration 
        /// element in the "appSettings" section of the client's application's
        /// config file. The "MdtCertificateFileName" configuration
        /// element is the name of the MDT client certificate file.
        /// </value>
        public static string MdtCertificateFileName
        {
            get
            {
                if (_mdtCertificateFileName == null)
                {
                    _mdtCertificateFileName = GetSetting<string>("MdtCertificateFileName");
                }
                return _mdtCertificateFileName;
            }
        }

        private static string _mdtCertificatePassword;
        /// <summary>
        /// Nullable so that "not read yet" is told apart from a cached false.
        /// </summary>
        private static bool? _mdtCertificatePasswordIsEncrypted;

        /// <summary>
        /// Gets the value of the "MdtCertificatePassword" configuration 
        /// element in the "appSettings" section of the client's application's
        /// config file. The "MdtCertificatePassword" configuration
        /// element is the password to use for the MDC client certificate.
        /// Note that if this value is encrypted, it is decrypted before 
        /// being returned here.
        /// </summary>
        /// <value>
        /// The value of the "MdtCertificatePassword" configuration 
        /// element in the "appSettings" section of the client's application's
        /// config file. The "MdtCertificatePassword" configuration
        /// element is the password to use for the MDC client certificate.
        /// Note that if this value is encrypted, it is decrypted before 
        /// being returned here.
        /// </value>
        public static string MdtCertificatePassword
        {
            get
            {
                // A null result is never cached, so while the key is absent every read goes back
                // to the configuration.
                if (_mdtCertificatePassword == null)
                {
                    var rawMdtCertificatePassword = GetSetting<string>("MdtCertificatePassword");
                    // The raw value is null when the password key is absent, and it is still
                    // passed to the decryptor when the flag is on.
                    if (MdtCertificatePasswordIsEncrypted)
                    {
                        _mdtCertificatePassword = Cipher.DecryptString(rawMdtCertificatePassword);
                    }
                    else
                    {
                        _mdtCertificatePassword = rawMdtCertificatePassword;
                    }
                }

                return _mdtCertificatePassword;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the value of the 
        /// "MdtCertificatePassword" configuration element in the "appSettings" 
        /// section of the client's application's
        /// config file is encrypted. The "MdtCertificatePasswordIsEncrypted" 
        /// configuration element,
        /// if specified, indicates whether or not the "MdtCertificatePassword" 
        /// element is encrypted. If not specified, this property
        /// defaults to "true".
        /// </summary>
        /// <value>
        /// True if the value of the "MdtCertificatePassword" configuration 
        /// element in the "appSettings" section of the client's application's
        /// config file is encrypted; otherwise, false. The "MdtCertificatePasswordIsEncrypted" 
        /// configuration element,
        /// if specified, indicates whether or not the "MdtCertificatePassword" 
        /// element is encrypted. If not specified, this property
        /// defaults to "true".
        /// </value>
        public static bool MdtCertificatePasswordIsEncrypted
        {
            get
            {
                if (!_mdtCertificatePasswordIsEncrypted.HasValue)
                {
                    var mdtCertificatePasswordIsEncryptedString = GetSetting<string>("MdtCertificatePasswordIsEncrypted");
                    // A missing key gives null from GetSetting, so an absent setting means the
                    // password is treated as encrypted.
                    if (mdtCertificatePasswordIsEncryptedString == null)
                    {
                        _mdtCertificatePasswordIsEncrypted = true;
                    }
                    else
                    {

                        // Only the text "false", ignoring case and surrounding spaces, turns this
                        // off; any other value, such as "no", "0" or an empty string, leaves it
                        // encrypted.
                        _mdtCertificatePasswordIsEncrypted =
                            mdtCertificatePasswordIsEncryptedString.Trim().ToLower(CultureInfo.CurrentCulture) !=
                            "false";
                    }
                }
                return _mdtCertificatePasswordIsEncrypted.Value;
            }

        }

        /// <summary>
        /// Nullable so that "not read yet" is told apart from a cached false.
        /// </summary>
        private static bool? _mdtMtomContainerPaddingEnabled;

        /// <summary>
        /// Gets a value indicating whether MTOM container padding is to
        /// be used when sending messages.
        /// </summary>
        /// <value>
        /// True if MTOM container padding is to
        /// be used when sending messages; otherwise, false.
        /// </value>
        public static bool MdtMtomContainerPaddingEnabled
        {
            get
            {
                if (!_mdtMtomContainerPaddingEnabled.HasValue)
                {
                    var mdtMtomContainerPaddingEnabledString = GetSetting<string>("MdtMtomContainerPaddingEnabled");
                    // An absent key enables padding by default.
                    if (mdtMtomContainerPaddingEnabledString == null)
                    {
                        _mdtMtomContainerPaddingEnabled = true;
                    }
                    else
                    {

                        // Only "false", ignoring case and surrounding spaces, disables padding;
                        // "0", "off" or an empty value all count as enabled.
                        _mdtMtomContainerPaddingEnabled =
                            mdtMtomContainerPaddingEnabledString.Trim().ToLower(CultureInfo.CurrentCulture) !=
                            "false";
                    }
                }
                return _mdtMtomContainerPaddingEnabled.Value;
            }
        }

        /// <summary>
        /// Gets the parameter value from application configuration.
        /// if not exists, returns default(T), else will using TypeConvert convert value
        /// </summary>
        /// <typeparam name="T">setting value type</typeparam>
        /// <param name="key">setting key</param>
        /// <returns>setting value</returns>
        public static T GetSetting<T>(string key)
        {
            var valueStr = ConfigurationManager.AppSettings[key];
            if (valueStr != null)
            {
                // For string the setting comes back as written; for other types text that can't be
                // converted, such as "abc" for int, throws instead of falling back to the default.
                return (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFrom(valueStr);
            }
            else
            {
                // An absent key gives null for string, 0 for int and false for bool; callers that
                // need "true when absent" ask for string and test for null.
                return default(T);
            }
        }


        /// <summary>
        /// Get location of the application
        /// </summary>
        /// <returns>path of the file</returns>
        public static string FilePath()
        {
            // This is the application domain's base folder, not the current working directory.
            return AppDomain.CurrentDomain.BaseDirectory;
        }
    }
}
