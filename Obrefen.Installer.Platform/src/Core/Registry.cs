using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using Microsoft.Win32;
using System.Security.AccessControl;
using Obrefen.Installer.Platform.Core.Extensions;
using Obrefen.Installer.Platform.InfoLogging;

namespace Obrefen.Installer.Platform.Core {
    /// <summary>
    /// Static registry helpers. The x86 flag picks the 32-bit or 64-bit registry view, so the same
    /// path can point at two different keys on 64-bit Windows.
    /// </summary>
    public class Registry : LoggingClass {

        #region #region --fields, variables, and properties : base key paths and variables--

        public static readonly string ObrefenSoftwareKeyPath = "SOFTWARE\\Obrefen";
        /// <summary>
        /// Path.Combine is used here only to join with a backslash, giving
        /// "SOFTWARE\\Obrefen\\Installer".
        /// </summary>
        public static readonly string ObrefenInstallerKeyPath = Path.Combine(ObrefenSoftwareKeyPath, "Installer");

        #endregion --fields, variables, and properties : base key paths and variables--

        /// <summary>
        /// represents a managed auto-inflating/auto-writing/auto-reading registry variable
        /// </summary>
        /// <typeparam name="T"></typeparam>
        public class Variable<T> {
            #region constructors/destructor
            /// <summary>
            /// Ties one registry value to its hive, key path, name and view, so the same location
            /// is read or written each time Value is used.
            /// </summary>
            public Variable(RegistryHive hive, string keyPath, string valueName, bool x86) {
                this.Hive = hive;
                this.KeyPath = keyPath;
                this.ValueName = valueName;
                this.x86 = x86;
            }
            #endregion constructors/destructor

            #region locals/variables
            public RegistryHive Hive;
            public string KeyPath;
            public string ValueName;
            public bool x86;
            #endregion locals/variables

            #region properties
            public T Value {
                get {
                    // A missing key or value reads as the default of T. When the stored registry
                    // type is not T, for example a DWORD read as long, it is converted, and a
                    // value that cannot be converted also reads as the default.
                    object raw = Registry.ReadValue(this.Hive, this.KeyPath, this.ValueName, this.x86);
                    if (raw == null) return default(T);
                    if (raw is T) return (T)raw;
                    Type target = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
                    try {
                        return (T)Convert.ChangeType(raw, target);
                    } catch (Exception) {
                        return default(T);
                    }
                }
                set {
                    // Each set goes straight to the registry with nothing cached. Write failures
                    // are only logged, so a failed set passes silently.
                    Registry.WriteValue(this.Hive, this.KeyPath, this.ValueName, value, this.x86);
                }
            }
            #endregion properties
        }

        #region --public static methods--
        /// <summary>
        /// Write a class to a given key path in the registry from its fields and values
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="hive"></param>
        /// <param name="keyPath"></param>
        /// <param name="classObject"></param>
        /// <returns></returns>
        public static bool WriteClassToKey<T>(RegistryHive hive,string keyPath, bool x86, T classObject) {
            try {
                // Only public instance fields are written. Properties and consts are skipped.
                FieldInfo[] fi = classObject.GetType().GetFields();
                foreach (FieldInfo i in fi) {
                    if (!i.IsLiteral)
                    {
                        object value = i.GetValue(classObject);

                        if (value != null)
                        {
                            //--switch formatting if datetime
                            if (i.FieldType == typeof(DateTime) ||
                                i.FieldType == typeof(Nullable<DateTime>))
                            {
                                // Dates are stored as sortable text without a time zone, so 5 Mar
                                // 2021 14:07:09 becomes "2021-03-05T14:07:09". ReadClassFromKey
                                // parses the exact same pattern, so the two formats must change
                                // together.
                                value = ((DateTime)value).ToString("yyyy'-'MM'-'dd'T'HH':'mm':'ss");
                            }
                        }
                        //--write if exists else remove--
                        if (value != null)
                        {
                            WriteValue(hive, keyPath, i.Name, value, x86);
                        }
                        else
                        {
                            // A null field removes any value already stored, so a later read
                            // leaves that field at its default.
                            DeleteValue(hive, keyPath, i.Name, x86);
                        }
                    }
                }
                // True means no exception was thrown. WriteValue and DeleteValue report their own
                // failures only through their return values, which are not checked here.
                return true;
            }
            catch (Exception generrorException)
            {
                logger.OutputError("[WriteClassToKey]: " + generrorException.Message);
            }
            return false;
        }
        /// <summary>
        /// Generic function to read a class y inflating its fields with their correct values from the registry
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="hive"></param>
        /// <param name="keyPath"></param>
        /// <returns></returns>
        public static T ReadClassFromKey<T>(RegistryHive hive, string keyPath, bool x86) {
            logger.Output("[ReadClassFromKey]: Start", 5);
            logger.Output("[ReadClassFromKey]: Type: " + typeof(T).ToString(), 5);
            // T needs a public parameterless constructor. Fields with no stored value keep the
            // values that constructor gives them.
            T o = (T)Activator.CreateInstance(typeof(T));
            // A missing key gives null here. Each field's GetValue then throws and is logged, so
            // the method returns a default-built object instead of failing. The key is never
            // disposed.
            RegistryKey baseKey = GetKey(hive, keyPath, x86, false, false);
            {
                foreach (FieldInfo i in typeof(T).GetFields())
                {
                    logger.Output("[ReadClassFromKey]: field name: " + i.Name, 5);
                    if (!i.IsLiteral)
                    {
                        try
                        {
                            object val = baseKey.GetValue(i.Name);
                            if (val != null)
                            {
                                object convertedReadValue = null;

                                //--switch formatting if datetime--
                                if (i.FieldType == typeof(DateTime) ||
                                    i.FieldType == typeof(Nullable<DateTime>))
                                {
                                    // Must match the pattern WriteClassToKey uses. Any other text
                                    // fails to parse and only that field is skipped.
                                    convertedReadValue = DateTime.ParseExact(val.ToString(), "yyyy'-'MM'-'dd'T'HH':'mm':'ss", null);
                                }
                                else
                                {
                                    //--do the conversion here--
                                    TypeConverter static_TypeConverter = TypeDescriptor.GetConverter(i.FieldType);
                                    TypeConverter readtime_TypeConverter = TypeDescriptor.GetConverter(val);
                                    TypeConverter dyn_converter = TypeDescriptorExtensions.GetConverterOrCustomConverter(val.GetType(), i.FieldType);

                                    bool converterUsed = false;

                                    // Tries the converters in turn: the field type converting from
                                    // the stored type, then the stored value converting to the
                                    // field type, then the custom converter. The first that can
                                    // convert wins.
                                    if (static_TypeConverter != null)
                                    {
                                        if (static_TypeConverter.CanConvertFrom(val.GetType()))
                                        {
                                            convertedReadValue = static_TypeConverter.ConvertFrom(val);
                                            converterUsed = true;
                                        }
                                    }
                                    if (readtime_TypeConverter != null && !converterUsed)
                                    {
                                        if (readtime_TypeConverter.CanConvertTo(i.FieldType))
                                        {
                                            convertedReadValue = readtime_TypeConverter.ConvertTo(val, i.FieldType);
                                            converterUsed = true;
                                        }
                                    }
                                    if (dyn_converter != null && !converterUsed)
                                    {
                                        if (dyn_converter.CanConvertTo(i.FieldType))
                                        {
                                            convertedReadValue = dyn_converter.ConvertTo(val, i.FieldType);
                                            converterUsed = true;
                                        }

                                        // This runs even when the ConvertTo above worked, so
                                        // ConvertFrom takes priority whenever both are possible.
                                        if (dyn_converter.CanConvertFrom(val.GetType()))
                                        {
                                            convertedReadValue = dyn_converter.ConvertFrom(val);
                                            converterUsed = true;
                                        }
                                    }
                                }
                                logger.Output("[ReadClassFromKey]: converted value: " + (convertedReadValue != null ? convertedReadValue.ToString() : null), 5);
                                // If no converter applied, the field is set to null, which throws
                                // for value types and is caught below. The field then keeps its
                                // default.
                                i.SetValue(o, convertedReadValue);
                            }
                        }catch(Exception in_eex)
                        {
                            logger.OutputError("[ReadClassFromKey]: " + in_eex.Message);
                        }
                    }
                }
                logger.Output("[ReadClassFromKey]: Success!", 5);
                return o;
            }
        }
        /// <summary>
        /// Reads a value from the registry.
        /// </summary>
        /// <param name="hive"></param>
        /// <param name="keyPath"></param>
        /// <param name="valueName"></param>
        /// <param name="x86"></param>
        /// <returns></returns>
        public static object ReadValue(RegistryHive hive, string keyPath, string valueName, bool x86) {
            logger.Output("[ReadValue] hive: " + hive.ToString() + ", keyPath: " + keyPath + ", valueName: " + valueName + ", x86: " + x86.ToString(), 5);
            object retValue = null;
            try {
                // A missing key gives null here, which throws inside the try, so ReadValue returns
                // null both for a missing key and for a missing value.
                using (RegistryKey rk = GetKey(hive, keyPath, x86, false, false)) {
                    retValue = rk.GetValue(valueName);
                }
                logger.Output("[ReadValue] Success", 5);
            } catch (Exception ex) {
                logger.OutputError("[ReadValue] Exception: " + ex.Message);
            }
            return retValue;
        }
        /// <summary>
        /// Set the value of a key, creating the key if it does not exist.
        /// </summary>
        /// <param name="hive"></param>
        /// <param name="keyPath"></param>
        /// <param name="valueName"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool WriteValue(RegistryHive hive, string keyPath, string valueName, object value, bool x86) {
            logger.Output("[WriteValueKey] hive: " + hive.ToString() + ", keyPath: " + keyPath + ", valueName: " + valueName + " , x86 : " + x86.ToString(), 5);
            try {
                using (RegistryKey baseKey = RegistryKey.OpenBaseKey(hive, (x86 ? RegistryView.Registry32 : RegistryView.Registry64))) {
                    // CreateSubKey creates any missing keys along the path and opens the key
                    // writable. The subkey itself is never disposed.
                    RegistryKey subKey = baseKey.CreateSubKey(keyPath);
                    // The registry type comes from the runtime type: int becomes a DWORD, string
                    // becomes a string value, and others are stored as their string form.
                    subKey.SetValue(valueName, value);
                    // Flush asks for the write to reach disk now instead of waiting for the lazy
                    // write.
                    baseKey.Flush();
                }
                logger.Output("[WriteValue] Success", 5);
                return true;
            } catch (Exception ex) {
                logger.OutputError("[WriteValue] Exception: " + ex.Message);
            }
            return false;
        }
        /// <summary>
        /// Deletes a value from the registry.
        /// </summary>
        /// <param name="hive"></param>
        /// <param name="keyPath"></param>
        /// <param name="valueName"></param>
        /// <returns></returns>
        public static bool DeleteValue(RegistryHive hive, string keyPath, string valueName, bool x86) {
            logger.Output("[DeleteValue] hive: " + hive.ToString() + ", keyPath: " + keyPath + ", valueName: " + valueName + ", x86: " + x86.ToString(), 5);
            try {
                using (RegistryKey baseKey = RegistryKey.OpenBaseKey(hive, (x86 ? RegistryView.Registry32 : RegistryView.Registry64))) {
                    // A missing key gives null and the next line throws, so deleting under a
                    // missing key returns false instead of true.
                    RegistryKey subKey = baseKey.OpenSubKey(keyPath, true);
                    // false means a missing value is not treated as an error.
                    subKey.DeleteValue(valueName, false);
                    baseKey.Flush();
                }
                logger.Output("[DeleteValue] Success", 5);
                return true;
            } catch (Exception ex) {
                logger.OutputError("[DeleteValue] Exception: " + ex.Message);
            }
            return false;
        }
        /// <summary>
        /// Returns a RegistryKey object from a given key path, or NULL if the key path does not exist.
        /// </summary>
        /// <param name="hive"></param>
        /// <param name="keyPath"></param>
        /// <param name="writable"></param>
        /// <returns></returns>
        public static RegistryKey GetKey(RegistryHive hive, string keyPath, bool x86, bool writable = true, bool create = false) {
            RegistryKey retKey = null;
            logger.Output("[GetKey] hive: " + hive.ToString() + ", keyPath: " + keyPath + ", x86: " + x86.ToString() + ", create: " + create.ToString() + ", writeable: " + writable.ToString(), 5);
            try {
                using (RegistryKey baseKey = RegistryKey.OpenBaseKey(hive, (x86 ? RegistryView.Registry32 : RegistryView.Registry64))) {
                    if (create) {
                        // With create set, any missing keys along the path are made first so the
                        // OpenSubKey below finds them.
                        baseKey.CreateSubKey(keyPath);
                    }
                    // The returned key outlives the disposed base key. The caller owns it and must
                    // dispose it.
                    retKey = baseKey.OpenSubKey(keyPath, writable);
                }
                if (retKey != null) {
                    logger.Output("[GetKey] Success", 5);
                } else {
                    logger.Output("[GetKey] Returning null", 5);
                }
            } catch (Exception ex) {
                logger.OutputError("[GetKey] Exception: " + ex.Message);
            }
            return retKey;
        }
        /// <summary>
        /// Create a key in the registry.
        /// </summary>
        /// <param name="hive"></param>
        /// <param name="keyPath"></param>
        /// <param name="x86"></param>
        /// <returns></returns>
        public static bool CreateKey(RegistryHive hive, string keyPath, bool x86) {
            logger.Output("[CreateKey] hive: " + hive.ToString() + ", keyPath: " + keyPath + ", x86: " + x86.ToString(), 5);
            try {
                using (RegistryKey baseKey = RegistryKey.OpenBaseKey(hive, (x86 ? RegistryView.Registry32 : RegistryView.Registry64))) {
                    baseKey.CreateSubKey(keyPath);
                }
                logger.Output("[CreateKey] Success", 5);
                return true;
            } catch (Exception ex) {
                logger.OutputError("[CreateKey] Exception: " + ex.Message);
            }
            return false;
        }
        /// <summary>
        /// Set the access control on a given key.
        /// </summary>
        /// <param name="hive"></param>
        /// <param name="keyPath"></param>
        /// <param name="x86"></param>
        /// <param name="security"></param>
        /// <returns></returns>
        public static bool SetKeyAccessControl(RegistryHive hive, string keyPath, bool x86, RegistrySecurity security) {
            // A null security object throws here, outside the try, so that case reaches the caller
            // rather than returning false.
            logger.Output("[SetKeyAccessControl] hive: " + hive.ToString() + ", keyPath: " + keyPath + ", x86: " + x86.ToString() + ", security: " + security.ToString(), 5);
            try {
                using (RegistryKey baseKey = RegistryKey.OpenBaseKey(hive, (x86 ? RegistryView.Registry32 : RegistryView.Registry64))) {
                    RegistryKey subKey = baseKey.OpenSubKey(keyPath, true);
                    subKey.SetAccessControl(security);
                }
                logger.Output("[SetKeyAccessControl] Success", 5);
                return true;
            } catch (Exception ex) {
                logger.OutputError("[SetKeyAccessControl] Exception: " + ex.Message);
            }
            return false;
        }
        /// <summary>
        /// Delete a key.
        /// </summary>
        /// <param name="hive"></param>
        /// <param name="keyPath"></param>
        /// <returns></returns>
        public static bool DeleteKey(RegistryHive hive, string keyPath, bool x86) {
            logger.Output("[DeleteKey] hive: " + hive.ToString() + ", keyPath: " + keyPath + ", x86: " + x86.ToString(), 5);
            try {
                using (RegistryKey baseKey = RegistryKey.OpenBaseKey(hive, (x86 ? RegistryView.Registry32 : RegistryView.Registry64))) {
                    // Removes the key and all of its subkeys. A missing key throws, so the method
                    // returns false.
                    baseKey.DeleteSubKeyTree(keyPath);
                }
                logger.Output("[DeleteKey] Success", 5);
                return true;
            } catch (Exception ex) {
                logger.OutputError("[DeleteKey] Exception: " + ex.Message);
            }
            return false;
        }
        #endregion --public static methods--
    }
}
