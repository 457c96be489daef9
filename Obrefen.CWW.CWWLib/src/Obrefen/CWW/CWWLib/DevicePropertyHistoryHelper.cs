using System;
using System.Data;
using System.Linq;
using Obrefen.CWW.Discovery.ConfigSet;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Utility methods used during change history processing.
    /// </summary>
    public class DevicePropertyHistoryHelper
    {
        #region Configuration Change Results 

        /// <summary>
        /// Create a default success result.
        /// </summary>
        /// <param name="prop"></param>
        /// <returns></returns>
        public static ConfigSetResult CreateSuccessResult(DeviceProperty prop, object oldValue, object newValue)
        {
            // Timestamps use local time at the moment the result is built.
            return new ConfigSetResult(prop, ConfigurationResult.Success
                , oldValue, newValue, DateTime.Now, CommunicationResponse.Success, SnmpResponse.None);
        }

        /// <summary>
        /// Create a default failed result.
        /// </summary>
        /// <param name="prop"></param>
        /// <returns></returns>
        public static ConfigSetResult CreateFailedResult(DeviceProperty prop, object oldValue, object newValue)
        {
            // Every failure is reported as an SNMP set failure, whatever the cause.
            return new ConfigSetResult(prop, ConfigurationResult.Failure
                , oldValue, newValue, DateTime.Now, CommunicationResponse.SnmpSetFailure, SnmpResponse.None);
        }

        public static ConfigSetResult CreateSuccessOrFailedResult(DeviceProperty prop, bool isSuccess, object oldValue, object newValue)
        {
            if (isSuccess)
                return CreateSuccessResult(prop, oldValue, newValue);
            else
                return CreateFailedResult(prop, oldValue, newValue);
        }

        /// <summary>
        /// Create a default not supported result.
        /// </summary>
        /// <param name="prop"></param>
        /// <returns></returns>
        public static ConfigSetResult CreateNotSupportedResult(DeviceProperty prop, object oldValue, object newValue)
        {
            return new ConfigSetResult(prop, ConfigurationResult.NotSupported, CommunicationResponse.TargetNotSupported, SnmpResponse.None);
        }

        /// <summary>
        /// Create a default not compliant result.
        /// </summary>
        /// <param name="prop"></param>
        /// <returns></returns>
        public static ConfigSetResult CreateNotCompliantResult(DeviceProperty prop, object oldValue, object newValue)
        {
            // A non-compliant result is always paired with a password policy failure.
            return new ConfigSetResult(prop, ConfigurationResult.NotCompliant
                , oldValue, newValue, DateTime.Now, CommunicationResponse.SnmpPasswordPolicyFailure, SnmpResponse.None);
        }

        #endregion
        #region History Logging

        /// <summary>
        /// Compare the new and old values.
        /// </summary>
        public static bool TestForChange(object valueOld, object valueNew)
        {
            // no change only if both null
            if (valueOld == null && valueNew == null)
                return false;

            // empty string == null
            if (valueOld == null && String.Empty.Equals(valueNew) || (valueNew == null && String.Empty.Equals(valueOld)))
                return false;

            // 0.0.0.0 == 0.0.0.0
            if (valueOld is string && valueNew is string
                && ((string)valueOld).StartsWith("0.0.0.0") && ((string)valueNew).StartsWith("0.0.0.0"))
                return false;

            // A null new value never counts as a change, even when the old value was set.
            return (valueNew != null) && !valueNew.Equals(valueOld);
        }


        public static object GetPropertyLogValue(object sourceObject, System.Reflection.PropertyInfo propInfo)
        {
            // Null index arguments mean only non-indexed properties can be read.
            object value = propInfo.GetValue(sourceObject, null);

            // handle change log for enum types
            if (propInfo.PropertyType.IsEnum) {
                value = Convert.ChangeType(value, propInfo.PropertyType.UnderlyingSystemType);
            }

            return value;
        }
        
        // do not disclose the password values.
        const string PasswordDisplayString = "*******";

        #endregion

        #region Change History UI Formatting
        /// <summary>
        /// Rewrites every row in place and always returns true. Required columns: ChangeDateTime,
        /// FeatureEnum, SubFeatureEnum, SubFeatureGroupEnum, PropertyName, ChangeSource,
        /// ChangeSourceData, UserName, PropertyValueEnumType, ValueOld, ValueNew and
        /// DevicePropertyID. The Property column is optional.
        /// </summary>
        public static bool TransformChangeHistoryDataTable(System.Data.DataTable dataTable, IGlobalSettings gs, string langId)
        {
            bool hasPropertyColumn = dataTable.Columns.Contains("Property");

            // iterate over the data rows
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                DataRow row = dataTable.Rows[i];

                // change date - format as string
                row["ChangeDateTime"] = String.Format("{0:G}", row["ChangeDateTime"]);

                string featureName = "";
                // Missing cells read as DBNull and become empty text after ToString().
                string mainFeatureName = gs.LangObject.getAllStringsByEnumName(langId, row["FeatureEnum"].ToString().Trim());
                string subFeatureName = gs.LangObject.getAllStringsByEnumName(langId, row["SubFeatureEnum"].ToString().Trim());
                string subFeatureGroupName = gs.LangObject.getAllStringsByEnumName(langId, row["SubFeatureGroupEnum"].ToString().Trim());

                // Parts are joined with " / " in main, sub, group order. Empty lookups are
                // skipped, e.g. "Main / Sub / Name".
                if (!string.IsNullOrEmpty(mainFeatureName))
                    featureName += mainFeatureName;

                if (!string.IsNullOrEmpty(subFeatureName))
                    featureName = featureName + " / " + subFeatureName;

                if (!string.IsNullOrEmpty(subFeatureGroupName))
                    featureName = featureName + " / " + subFeatureGroupName;

                String propertyName = gs.LangObject.getAllStringsByEnumName(langId, row["PropertyName"].ToString());
                if (String.IsNullOrEmpty(featureName))
                    row["PropertyName"] = propertyName;
                else
                    row["PropertyName"] = String.Format("{0} / {1}", featureName, propertyName);
                
                // for use in report generation
                if(hasPropertyColumn)
                    row["Property"] = row["PropertyName"];

                // change source - look up the source and append the data.
                String source = gs.LangObject.getAllStringsByEnumName(langId, row["ChangeSource"].ToString());
                String sourceData = row["ChangeSourceData"].ToString();
                String userName = row["UserName"].ToString();
                // The combined text is "source : data", or just whichever part is non-empty. A
                // user name is then appended in parentheses, e.g. "source : data (user)".
                if(String.IsNullOrEmpty(source) && String.IsNullOrEmpty(sourceData))
                    row["ChangeSource"] = "";
                else if(String.IsNullOrEmpty(source))
                    row["ChangeSource"] = String.Format("{0}", sourceData);
                else if(String.IsNullOrEmpty(sourceData))
                    row["ChangeSource"] = String.Format("{0}", source);
                else
                    row["ChangeSource"] = String.Format("{0} : {1}", source, sourceData);

                if (!String.IsNullOrEmpty(userName))
                    row["ChangeSource"] = String.Format("{0} ({1})", row["ChangeSource"], userName);

                // property value - look up the property value
                String PropertyValueEnumType = row["PropertyValueEnumType"].ToString();
                if (!String.IsNullOrEmpty(PropertyValueEnumType))
                {
                    // PropertyName already holds the localized display path at this point, so that
                    // text is passed here, not the raw name.
                    row["ValueOld"] = GetTranslatedEnumValue(row["PropertyName"].ToString(), PropertyValueEnumType, row["ValueOld"].ToString(), gs, langId);    
                    row["ValueNew"] = GetTranslatedEnumValue(row["PropertyName"].ToString(), PropertyValueEnumType, row["ValueNew"].ToString(), gs, langId);
                    
                }
                else
                {
                    // old value - look up text in resource strings
                    row["ValueOld"] = gs.LangObject.getAllStringsByEnumName(langId, row["ValueOld"].ToString());

                    // new value - look up text in resource strings
                    row["ValueNew"] = gs.LangObject.getAllStringsByEnumName(langId, row["ValueNew"].ToString());
                }

                // more value formatting
                FormatPropertyValuesForDisplay(row, gs, langId);
                // This runs last, so it sees translated and formatted values. It casts them to
                // string, so by now both value cells must hold strings.
                FormatUnknownValues(row, gs, langId);
            }

            return true;
        }

        /// <summary>
        /// Find the translated enum value for this DevicePropertyID.
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="enumName"></param>
        /// <param name="enumValue"></param>
        /// <param name="gs"></param>
        /// <param name="langId"></param>
        /// <returns></returns>
        static private string GetTranslatedEnumValue(string propertyName, string enumName, string enumValue, IGlobalSettings gs, string langId)
        {
            string translatedValue;
            try
            {
                // ArgumentException means the value is not a member of the named enum. The value
                // then falls back to a plain resource lookup.
                translatedValue = CwwEnumHelper.GetCwwEnumFieldAttributeString(enumName, enumValue, langId, gs);
            }
            catch (System.ArgumentException) // this exception is thrown if the enumValue is not found.
            {
                // return the looked-up value if the enum value is not found, as the value might not be an enum.
                translatedValue = gs.LangObject.getAllStringsByEnumName(langId, enumValue);
            }
            return translatedValue;
        }

        /// <summary>
        /// Shorten the unknown int values.
        /// </summary>
        /// <param name="dataRow"></param>
        /// <param name="gs"></param>
        /// <param name="langId"></param>
        static private void FormatUnknownValues(DataRow dataRow, IGlobalSettings gs, string langId)
        {
            // The DataRow indexer returns DBNull, not null, and DBNull's ToString() is empty, so
            // such a cell counts as having no enum type.
            if (dataRow["PropertyValueEnumType"] == null || dataRow["PropertyValueEnumType"].ToString() == "")
            {
                // get the int property values
                int vInt;

                // old value
                if (int.TryParse((string)dataRow["ValueOld"], out vInt)
                    && vInt == -1)
                {
                    // -1 is the stored marker for an unknown value.
                    dataRow["ValueOld"] = gs.LangObject.getString(langId, Unknown);
                }

                // new value
                if (int.TryParse((string)dataRow["ValueNew"], out vInt)
                    && vInt == -1)
                {
                    dataRow["ValueNew"] = gs.LangObject.getString(langId, Unknown);
                }
            }
        }

        /// <summary>
        /// Resource key for the localized "unknown" text.
        /// </summary>
        const string Unknown = "SDE_UNKNOWN";
        
        /// <summary>
        /// Perform some additional value formatting.
        /// </summary>
        /// <param name="row"></param>
        static private void FormatPropertyValuesForDisplay(DataRow row, IGlobalSettings gs, string langId)
        {
            // The cell must hold a boxed DeviceProperty or its underlying integer, or the unboxing
            // cast throws.
            switch((DeviceProperty)row["DevicePropertyID" ])
            {
                case DeviceProperty.WebEnabled:
                row["ValueOld"] = Formatter_WebEnabled(row["ValueOld"], gs, langId);
                row["ValueNew"] = Formatter_WebEnabled(row["ValueNew"], gs, langId);
                break;

                case DeviceProperty.Manufacturer_ManufacturerName:
                ManufacturerDB dbMfg = new ManufacturerDB(gs.Dsn);
                // The stored values are read as manufacturer IDs and replaced by manufacturer
                // names. Convert.ToInt32 throws on text that is not a number.
                if (!String.IsNullOrEmpty(row["ValueOld"].ToString()))
                    row["ValueOld"] = dbMfg.getManufacturerName(Convert.ToInt32(row["ValueOld"]));
                row["ValueNew"] = dbMfg.getManufacturerName(Convert.ToInt32(row["ValueNew"]));
                break;

                // Protocol and community string passwords mask both values.
                case DeviceProperty.SnmpV3ProtocolPassword:
                case DeviceProperty.SnmpV3GetCommunityStringPassword:
                case DeviceProperty.SnmpV3SetCommunityStringPassword:
                case DeviceProperty.SnmpV3TrapCommunityStringPassword:
                row["ValueOld"] = PasswordDisplayString;
                row["ValueNew"] = PasswordDisplayString;
                break;
            }

        }

        /// <summary>
        /// Formatter
        /// </summary>
        /// <param name="theValue"></param>
        /// <param name="gs"></param>
        /// <param name="langId"></param>
        /// <returns></returns>
        static private object Formatter_WebEnabled(object theValue, IGlobalSettings gs, string langId)
        {
            // parse the web enabled value
            String tmp_enUs = (String)theValue;
            int printerLanguage = -1;
            // Non-numeric text is returned unchanged. Otherwise 0 and anything at or below -2 map
            // to SDE_NO, -1 maps to unknown, and a positive n builds the key "SDE_YES (n)", e.g. 3
            // gives "SDE_YES (3)".
            if (!int.TryParse(tmp_enUs, out printerLanguage))
                return theValue;

            // lookup the display string.
            if (printerLanguage == 0 || printerLanguage <= -2)
                tmp_enUs = "SDE_NO";
            else if (printerLanguage == -1)
                tmp_enUs = Unknown;
            else
                tmp_enUs = string.Format("SDE_YES ({0})", printerLanguage);

            return gs.LangObject.getAllStringsByEnumName(langId, tmp_enUs);
        }
        #endregion
    }



}
