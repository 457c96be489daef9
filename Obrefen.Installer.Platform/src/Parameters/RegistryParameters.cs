using System;
using Microsoft.Win32;
using System.Xml.Serialization;
using System.IO;

namespace Obrefen.Installer.Platform.Parameters
{
    public static class RegistryParameters
    {
        /// <summary>
        /// x86 set picks the 32-bit view. A missing value or bad XML gives default(T).
        /// </summary>
        public static T GetParameter<T>(RegistryHive hive, string keyPath, string valueName, bool x86)
        {
            T returnval;
            returnval = default(T);
            try
            {
                RegistryView view;
                if (x86) view = RegistryView.Registry32;
                else view = RegistryView.Registry64;
                using (RegistryKey hklm = RegistryKey.OpenBaseKey(hive, view))
                {
                    // CreateSubKey means even a read creates the key if it is absent, which needs
                    // write access. A missing value gives a null string, which throws and so gives
                    // default(T).
                    RegistryKey subKey = hklm.CreateSubKey(keyPath);
                    string XmlString = (string)subKey.GetValue(valueName);
                    XmlSerializer ser = new XmlSerializer(typeof(T));
                    StringReader sr = new StringReader(XmlString);
                    returnval = (T)ser.Deserialize(sr);
                }
            }
            catch (Exception)
            {
                return default(T);
            }
            return returnval;
        }

        public static bool SetParameter(RegistryHive hive, string keyPath, string valueName, bool x86, IXmlSerializable parameter)
        {
            try
            {
                // Serialized using the runtime type of parameter. Empty or whitespace-only XML is
                // refused before the registry is touched.
                XmlSerializer ser = new XmlSerializer(parameter.GetType());

                StringWriter sw = new StringWriter();
                ser.Serialize(sw, parameter);
                string XmlString = sw.ToString();

                if (string.IsNullOrWhiteSpace(XmlString) == true) { return false; }
                RegistryView view;
                if (x86) view = RegistryView.Registry32;
                else view = RegistryView.Registry64;
                using (RegistryKey hklm = RegistryKey.OpenBaseKey(hive, view))
                {
                    RegistryKey subKey = hklm.CreateSubKey(keyPath);
                    subKey.SetValue(valueName, XmlString);
                    // Forces the write to disk before returning.
                    hklm.Flush();
                }
                return true;
            }
            catch (Exception)
            { }
            return false;
        }

        public static bool RemoveParameter(RegistryHive hive, string keyPath, string valueName, bool x86)
        {
            try
            {
                RegistryView view;
                if (x86) view = RegistryView.Registry32;
                else view = RegistryView.Registry64;
                using (RegistryKey hklm = RegistryKey.OpenBaseKey(hive, view))
                {
                    // A missing key gives null here, and the exception that follows turns into
                    // false. DeleteValue with false does not throw when the value is already gone.
                    RegistryKey subkey = hklm.OpenSubKey(keyPath, true);
                    subkey.DeleteValue(valueName, false);

                    //If this is the only value and there are no subkeys, then delete this key
                    int values = subkey.GetValueNames().Length;
                    int subkeys = subkey.GetSubKeyNames().Length;
                    // The key is removed only when it is empty, so other dictionaries under the
                    // same upgrade code survive. DeleteSubKey would fail on a key with children.
                    if (values == 0 && subkeys == 0)
                    {
                        hklm.DeleteSubKey(keyPath);
                    }
                    hklm.Flush();
                }
                return true;
            }
            catch (Exception)
            { }
            return false;
        }
    }
}
