using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using Obrefen.CWW.CWWLib.Entities;
using System.Xml.Serialization;
using System.Xml.XPath;


namespace Obrefen.CWW.CWWLib.Logging
{
    /// <summary>
    /// This class represents objects that describe field value differences. This gets logged to the database
    /// along with all the other data that makes up a log entry.
    /// </summary>
    public class LogEntryDetailChange : Base
    {
        #region Member variables

        /// <summary>
        /// Cached result of NameLocalized, filled on first read; an empty string counts as not yet
        /// computed, so an empty result is recomputed on every read.
        /// </summary>
        private string mNameLocalized = "";
        /// <summary>
        /// Cache for NewValuesLocalized; an empty list means not yet built, so an entry with no new
        /// values rebuilds it on each read.
        /// </summary>
        private List<string> mNewValuesLocalized = new List<string>(); // do it this way so we also get faster lookups since the resource manager isn't called each time
        /// <summary>
        /// Cache for NewValuesLocalizedAsCommaSeparatedString, appended to in place; a zero length
        /// means not yet built.
        /// </summary>
        private StringBuilder mNewValuesLocalizedAsCommaSeparatedString = new StringBuilder();
        /// <summary>
        /// Cache for OldValuesLocalized; an empty list means not yet built, so an entry with no old
        /// values rebuilds it on each read.
        /// </summary>
        private List<string> mOldValuesLocalized = new List<string>(); // do it this way so we also get faster lookups since the resource manager isn't called each time
        /// <summary>
        /// Cache for OldValuesLocalizedAsCommaSeparatedString, appended to in place; a zero length
        /// means not yet built.
        /// </summary>
        private StringBuilder mOldValuesLocalizedAsCommaSeparatedString = new StringBuilder();

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor - Makes a blank one before populating it.
        /// No resource localization
        /// </summary>
        public LogEntryDetailChange()
        {
            // Need the culture information for later kills.
            LangID = Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName;

            // A blank change starts with empty child lists so the Create helpers can add names and
            // values straight away.
            Entity = new Entities.LogEntryDetailChange();

            Entity.LogEntryDetailChangeNames = new List<LogEntryDetailChangeName>();
            Entity.LogEntryDetailChangeOldValues = new List<LogEntryDetailChangeOldValue>();
            Entity.LogEntryDetailChangeNewValues = new List<LogEntryDetailChangeNewValue>();
        }

        /// <summary>
        /// Constructor - Makes a blank one before populating it.
        /// </summary>
        public LogEntryDetailChange(string nameFormatStringLocalizationEnum)
        {
            // Need the culture information for later kills.
            LangID = Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName;

            Entity = new Entities.LogEntryDetailChange();
            // Set after Entity is created, because the property setter writes through to Entity.
            NameFormatStringLocalizationEnum = nameFormatStringLocalizationEnum;

            Entity.LogEntryDetailChangeNames = new List<LogEntryDetailChangeName>();
            Entity.LogEntryDetailChangeOldValues = new List<LogEntryDetailChangeOldValue>();
            Entity.LogEntryDetailChangeNewValues = new List<LogEntryDetailChangeNewValue>();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public LogEntryDetailChange(Guid logEntryDetailChangeID)
        {
            // Need the culture information for later kills.
            LangID = Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName;

            // Dsn is read from the base class before Entity exists; whatever the lookup returns
            // becomes Entity, and the child lists are not created here.
            LogEntryDetailChangeDB logEntryDetailChangeDB = new LogEntryDetailChangeDB(Dsn);
            Entity = logEntryDetailChangeDB.GetByLogEntryDetailChangeID(logEntryDetailChangeID);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public LogEntryDetailChange(Entities.LogEntryDetailChange logEntryDetailChangeEntity)
        {
            // Need the culture information for later kills.
            LangID = Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName;

            // The entity is kept as given, not copied, so later edits through this object change
            // the caller's entity too.
            Entity = logEntryDetailChangeEntity;
        }

        #endregion

        #region Entity properties

        /// <summary>
        /// Every other property reads through this; it must be set before any of them is used.
        /// </summary>
        public Entities.LogEntryDetailChange Entity { get; set; }

        public Guid LogEntryDetailChangeID
        {
            get { return Entity.LogEntryDetailChangeID; }
        }

        public string NameFormatStringLocalizationEnum
        {
            get { return Entity.NameFormatStringLocalizationEnum; }
            set { Entity.NameFormatStringLocalizationEnum = value; }
        }

        public List<LogEntryDetailChangeName> Names
        {
            get { return Entity.LogEntryDetailChangeNames; }
            set { Entity.LogEntryDetailChangeNames = value; }
        }

        /// <summary>
        /// The name entries fill the format placeholders in order, so Names[0] goes to {0},
        /// Names[1] to {1}, and so on.
        /// </summary>
        public string NameLocalized
        {
            get
            {
                if (!string.IsNullOrEmpty(mNameLocalized))
                    // If we've already gotten it, return it quickly.
                    return mNameLocalized;

                // With no format key the name is empty, whatever Names holds.
                if (string.IsNullOrEmpty(Entity.NameFormatStringLocalizationEnum))
                    mNameLocalized = "";
                else
                {
                    // Build the bind parameters from the name parts.
                    object[] bindParameters = new object[Entity.LogEntryDetailChangeNames.Count];
                    for (int i = 0; i < Entity.LogEntryDetailChangeNames.Count; i++)
                        bindParameters[i] = GetValue(Entity.LogEntryDetailChangeNames[i].ValueType, Entity.LogEntryDetailChangeNames[i].Value);

                    // Format it and localize it.
                    mNameLocalized = string.Format(getString(Entity.NameFormatStringLocalizationEnum), bindParameters);
                }

                return mNameLocalized;
            }
        }

        public List<LogEntryDetailChangeNewValue> NewValues
        {
            get { return Entity.LogEntryDetailChangeNewValues; }
            set { Entity.LogEntryDetailChangeNewValues = value; }
        }

        public List<string> NewValuesLocalized
        {
            get
            {
                // Once built, the list is returned as is; later changes to NewValues are not
                // reflected until the object is recreated.
                if (mNewValuesLocalized != null &&
                    mNewValuesLocalized.Count > 0)
                    // If we've already gotten it, return it quickly.
                    return mNewValuesLocalized;

                mNewValuesLocalized = new List<string>();

                foreach (LogEntryDetailChangeNewValue newValue in Entity.LogEntryDetailChangeNewValues)
                {
                    // Each value has its own format and parts; parts fill its placeholders in
                    // order, just as the name parts do.
                    object[] bindParameters = new object[newValue.ValueParts.Count];
                    for (int i = 0; i < newValue.ValueParts.Count; i++)
                        bindParameters[i] = GetValue(newValue.ValueParts[i].ValueType, newValue.ValueParts[i].Value);

                    // A value whose format string is empty or of an unknown type renders as an
                    // empty string, but it still takes its place in the list.
                    mNewValuesLocalized.Add(string.Format(GetFormatString(newValue.FormatStringType, newValue.FormatString), bindParameters));
                }

                return mNewValuesLocalized;
            }
        }

        public string NewValuesLocalizedAsCommaSeparatedString
        {
            get
            {
                // Reuses the cached builder; later changes to NewValues are not reflected once it
                // holds text.
                if (mNewValuesLocalizedAsCommaSeparatedString != null &&
                    mNewValuesLocalizedAsCommaSeparatedString.Length > 0)
                    // If we've already gotten it, return it quickly.
                    return mNewValuesLocalizedAsCommaSeparatedString.ToString();

                // Each value is followed by ", " and the trailing two characters are cut
                // afterwards, so ["A", "B"] gives "A, B".
                foreach (string newValue in NewValuesLocalized)
                    mNewValuesLocalizedAsCommaSeparatedString.AppendFormat("{0}, ", newValue);

                // Guard so a list with no values yields "" rather than setting a negative length.
                if (mNewValuesLocalizedAsCommaSeparatedString.Length > 0)
                    mNewValuesLocalizedAsCommaSeparatedString.Length = mNewValuesLocalizedAsCommaSeparatedString.Length - 2;

                return mNewValuesLocalizedAsCommaSeparatedString.ToString();
            }
        }

        public List<LogEntryDetailChangeOldValue> OldValues
        {
            get { return Entity.LogEntryDetailChangeOldValues; }
            set { Entity.LogEntryDetailChangeOldValues = value; }
        }

        public List<string> OldValuesLocalized
        {
            get
            {
                // Once built, the list is returned as is; later changes to OldValues are not
                // reflected until the object is recreated.
                if (mOldValuesLocalized != null &&
                    mOldValuesLocalized.Count > 0)
                    // If we've already gotten it, return it quickly.
                    return mOldValuesLocalized;

                mOldValuesLocalized = new List<string>();
                foreach (LogEntryDetailChangeOldValue oldValue in Entity.LogEntryDetailChangeOldValues)
                {
                    object[] bindParameters = new object[oldValue.ValueParts.Count];
                    for (int i = 0; i < oldValue.ValueParts.Count; i++)
                        bindParameters[i] = GetValue(oldValue.ValueParts[i].ValueType, oldValue.ValueParts[i].Value);

                    // A value whose format string is empty or of an unknown type renders as an
                    // empty string, but it still takes its place in the list.
                    mOldValuesLocalized.Add(string.Format(GetFormatString(oldValue.FormatStringType, oldValue.FormatString), bindParameters));
                }

                return mOldValuesLocalized;
            }
        }

        public string OldValuesLocalizedAsCommaSeparatedString
        {
            get
            {
                if (mOldValuesLocalizedAsCommaSeparatedString != null &&
                    mOldValuesLocalizedAsCommaSeparatedString.Length > 0)
                    // If we've already gotten it, return it quickly.
                    return mOldValuesLocalizedAsCommaSeparatedString.ToString();

                // Same joining as the new values: ["A", "B"] gives "A, B".
                foreach (string oldValue in OldValuesLocalized)
                    mOldValuesLocalizedAsCommaSeparatedString.AppendFormat("{0}, ", oldValue);

                // Guard so a list with no values yields "" rather than setting a negative length.
                if (mOldValuesLocalizedAsCommaSeparatedString.Length > 0)
                    mOldValuesLocalizedAsCommaSeparatedString.Length = mOldValuesLocalizedAsCommaSeparatedString.Length - 2;

                return mOldValuesLocalizedAsCommaSeparatedString.ToString();
            }
        }

        /// <summary>
        /// Returns the format to use for one value: the text itself for a literal, the resource
        /// string for a localization key, and "" for an empty input or any other type.
        /// </summary>
        private string GetFormatString(LogEntryFormatStringTypes formatStringType,
                                       string formatString)
        {
            if (string.IsNullOrEmpty(formatString))
                return string.Empty;

            switch (formatStringType)
            {
                case LogEntryFormatStringTypes.StringLiteral:
                    return formatString;

                case LogEntryFormatStringTypes.LocalizationEnum:
                    return getString(formatString);
            }

            return string.Empty;
        }

        /// <summary>
        /// Turns one stored part into display text by its type; an empty value or an unhandled type
        /// gives "".
        /// </summary>
        private string GetValue(LogEntryValueTypes valueType,
                                string value)
        {
            if (string.IsNullOrEmpty(value))
                return string.Empty;

            switch (valueType)
            {
                case LogEntryValueTypes.IntegerStringLocalizationEnumCommaList:
                    // Each comma-separated key is looked up separately and rejoined with "," and
                    // no space, so "A,B" gives "<A text>,<B text>". Only the whole string is
                    // trimmed, not each key.
                    string[] allValues = value.Trim().Split(new char[] { ',' });
                    StringBuilder commaListString = new StringBuilder();
                    foreach (string singleValue in allValues)
                        commaListString.AppendFormat("{0},", getString(singleValue));

                    // Cuts the trailing comma left by the loop.
                    if (commaListString.Length > 0)
                        commaListString.Length = commaListString.Length - 1;
                    return commaListString.ToString();

                case LogEntryValueTypes.StringLiteral:
                    return value;

                case LogEntryValueTypes.StringLocalizationEnum:
                    return getString(value);
            }

            return string.Empty;
        }

        #endregion

        #region General methods

        /// <summary>
        /// Create one for a change in a field with the same format string for the old and new values and the values
        /// should all be string localization enums.
        /// </summary>
        public static LogEntryDetailChange CreateForStringFormattedValues(string nameLocalizationString,
                                                                          string oldValueFormatStringLocalizationEnum,
                                                                          string oldValue,
                                                                          string newValueFormatStringLocalizationEnum,
                                                                          string newValue)
        {
            List<string> oldValues = new List<string>();
            oldValues.Add(oldValue);
            List<string> newValues = new List<string>();
            newValues.Add(newValue);

            return CreateForStringFormattedValues(nameLocalizationString,
                                                  oldValueFormatStringLocalizationEnum,
                                                  oldValues,
                                                  newValueFormatStringLocalizationEnum,
                                                  newValues);
        }

        /// <summary>
        /// Create one for a change in a field with the same format string for the old and new values and the values
        /// should all be string localization enums.
        /// </summary>
        public static LogEntryDetailChange CreateForStringFormattedValues(string nameValue1,
                                                                          string nameValue2,
                                                                          string oldValueFormatStringLocalizationEnum,
                                                                          string oldValue,
                                                                          string newValueFormatStringLocalizationEnum,
                                                                          string newValue)
        {
            List<string> oldValues = new List<string>();
            oldValues.Add(oldValue);
            List<string> newValues = new List<string>();
            newValues.Add(newValue);

            return CreateForStringFormattedValues(nameValue1,
                                                  nameValue2,
                                                  oldValueFormatStringLocalizationEnum,
                                                  oldValues,
                                                  newValueFormatStringLocalizationEnum,
                                                  newValues);
        }

        /// <summary>
        /// Create one for a change in a field with the same format string for the old and new values and the values
        /// should all be string localization enums.
        /// </summary>
        public static LogEntryDetailChange CreateForStringFormattedValues(string nameLocalizationString,
                                                                          string oldValueFormatStringLocalizationEnum,
                                                                          List<string> oldValues,
                                                                          string newValueFormatStringLocalizationEnum,
                                                                          List<string> newValues)
        {
            // The name key is used directly as the format string with no name parts, so it should
            // have no placeholders.
            LogEntryDetailChange logEntryDetailChange = new LogEntryDetailChange(nameLocalizationString);

            foreach (string oldValue in oldValues)
            {
                // The caller's format key is localized, and the value is inserted literally as its
                // one part.
                LogEntryDetailChangeOldValue newOldValue = new LogEntryDetailChangeOldValue(oldValueFormatStringLocalizationEnum,
                                                                                            LogEntryFormatStringTypes.LocalizationEnum);
                newOldValue.ValueParts.Add(new LogEntryDetailChangeOldValuePart(oldValue,
                                                                                LogEntryValueTypes.StringLiteral));
                logEntryDetailChange.OldValues.Add(newOldValue);
            }

            foreach (string newValue in newValues)
            {
                LogEntryDetailChangeNewValue newNewValue = new LogEntryDetailChangeNewValue(newValueFormatStringLocalizationEnum,
                                                                                            LogEntryFormatStringTypes.LocalizationEnum);
                newNewValue.ValueParts.Add(new LogEntryDetailChangeNewValuePart(newValue,
                                                                                LogEntryValueTypes.StringLiteral));
                logEntryDetailChange.NewValues.Add(newNewValue);
            }

            return logEntryDetailChange;
        }

        /// <summary>
        /// Create one for a change in a field with the same format string for the old and new values and the values
        /// should all be string localization enums.
        /// </summary>
        public static LogEntryDetailChange CreateForStringFormattedValues(string nameValue1,
                                                                          string nameValue2,
                                                                          string oldValueFormatStringLocalizationEnum,
                                                                          List<string> oldValues,
                                                                          string newValueFormatStringLocalizationEnum,
                                                                          List<string> newValues)
        {
            // The name is built from two localized keys given as the two bind parameters of this
            // fixed format key.
            LogEntryDetailChange logEntryDetailChange = new LogEntryDetailChange("SDE_FMTSTR_FMTSTR3");
            logEntryDetailChange.Names.Add(new LogEntryDetailChangeName(nameValue1, LogEntryValueTypes.StringLocalizationEnum));
            logEntryDetailChange.Names.Add(new LogEntryDetailChangeName(nameValue2, LogEntryValueTypes.StringLocalizationEnum));

            foreach (string oldValue in oldValues)
            {
                LogEntryDetailChangeOldValue newOldValue = new LogEntryDetailChangeOldValue(oldValueFormatStringLocalizationEnum,
                                                                                            LogEntryFormatStringTypes.LocalizationEnum);
                newOldValue.ValueParts.Add(new LogEntryDetailChangeOldValuePart(oldValue,
                                                                                LogEntryValueTypes.StringLiteral));
                logEntryDetailChange.OldValues.Add(newOldValue);
            }

            foreach (string newValue in newValues)
            {
                LogEntryDetailChangeNewValue newNewValue = new LogEntryDetailChangeNewValue(newValueFormatStringLocalizationEnum,
                                                                                            LogEntryFormatStringTypes.LocalizationEnum);
                newNewValue.ValueParts.Add(new LogEntryDetailChangeNewValuePart(newValue,
                                                                                LogEntryValueTypes.StringLiteral));
                logEntryDetailChange.NewValues.Add(newNewValue);
            }

            return logEntryDetailChange;
        }

        /// <summary>
        /// Old and new values are stored as literal text inside the fixed single-value format key.
        /// </summary>
        public static LogEntryDetailChange CreateForStringLiteralValues(string nameLocalizationEnum,
                                                                        string oldValue,
                                                                        string newValue)
        {
            LogEntryDetailChange logEntryDetailChange = new LogEntryDetailChange(nameLocalizationEnum);

            LogEntryDetailChangeOldValue newOldValue = new LogEntryDetailChangeOldValue("SDE_FMTSTR",
                                                                                        LogEntryFormatStringTypes.LocalizationEnum);
            newOldValue.ValueParts.Add(new LogEntryDetailChangeOldValuePart(oldValue,
                                                                            LogEntryValueTypes.StringLiteral));

            LogEntryDetailChangeNewValue newNewValue = new LogEntryDetailChangeNewValue("SDE_FMTSTR",
                                                                                        LogEntryFormatStringTypes.LocalizationEnum);
            newNewValue.ValueParts.Add(new LogEntryDetailChangeNewValuePart(newValue,
                                                                            LogEntryValueTypes.StringLiteral));

            logEntryDetailChange.OldValues.Add(newOldValue);
            logEntryDetailChange.NewValues.Add(newNewValue);

            return logEntryDetailChange;
        }

        public static LogEntryDetailChange CreateForStringLiteralValues(string nameValue1,
                                                                        string nameValue2,
                                                                        string oldValue,
                                                                        string newValue)
        {
            // The two name keys fill this fixed two-part name format, as in the other two-name
            // helpers.
            LogEntryDetailChange logEntryDetailChange = new LogEntryDetailChange("SDE_FMTSTR_FMTSTR3");
            logEntryDetailChange.Names.Add(new LogEntryDetailChangeName(nameValue1, LogEntryValueTypes.StringLocalizationEnum));
            logEntryDetailChange.Names.Add(new LogEntryDetailChangeName(nameValue2, LogEntryValueTypes.StringLocalizationEnum));

            LogEntryDetailChangeOldValue newOldValue = new LogEntryDetailChangeOldValue("SDE_FMTSTR",
                                                                                        LogEntryFormatStringTypes.LocalizationEnum);
            newOldValue.ValueParts.Add(new LogEntryDetailChangeOldValuePart(oldValue,
                                                                            LogEntryValueTypes.StringLiteral));

            LogEntryDetailChangeNewValue newNewValue = new LogEntryDetailChangeNewValue("SDE_FMTSTR",
                                                                                        LogEntryFormatStringTypes.LocalizationEnum);
            newNewValue.ValueParts.Add(new LogEntryDetailChangeNewValuePart(newValue,
                                                                            LogEntryValueTypes.StringLiteral));

            logEntryDetailChange.OldValues.Add(newOldValue);
            logEntryDetailChange.NewValues.Add(newNewValue);

            return logEntryDetailChange;
        }

        /// <summary>
        /// Create one for a change in a field with the same format string for the old and new values and the values
        /// should all be string localization enums.
        /// </summary>
        public static LogEntryDetailChange CreateForStringLocalizationEnumValues(string nameLocalizationEnum,
                                                                                 string oldValueLocalizationEnum,
                                                                                 string newValueLocalizationEnum)
        {
            // Unlike the literal helpers, the values here are resource keys, localized when
            // displayed.
            LogEntryDetailChange logEntryDetailChange = new LogEntryDetailChange(nameLocalizationEnum);

            LogEntryDetailChangeOldValue newOldValue = new LogEntryDetailChangeOldValue("SDE_FMTSTR",
                                                                                        LogEntryFormatStringTypes.LocalizationEnum);
            newOldValue.ValueParts.Add(new LogEntryDetailChangeOldValuePart(oldValueLocalizationEnum,
                                                                            LogEntryValueTypes.StringLocalizationEnum));

            LogEntryDetailChangeNewValue newNewValue = new LogEntryDetailChangeNewValue("SDE_FMTSTR",
                                                                                        LogEntryFormatStringTypes.LocalizationEnum);
            newNewValue.ValueParts.Add(new LogEntryDetailChangeNewValuePart(newValueLocalizationEnum,
                                                                            LogEntryValueTypes.StringLocalizationEnum));

            logEntryDetailChange.OldValues.Add(newOldValue);
            logEntryDetailChange.NewValues.Add(newNewValue);

            return logEntryDetailChange;
        }

        /// <summary>
        /// Create one for a change in a field with the same format string for the old and new values and the values
        /// should all be string localization enums.
        /// </summary>
        public static LogEntryDetailChange CreateForStringLocalizationEnumValues(string nameLocalizationEnum1,
                                                                                 string nameLocalizationEnum2,
                                                                                 string oldValueLocalizationEnum,
                                                                                 string newValueLocalizationEnum)
        {
            LogEntryDetailChange logEntryDetailChange = new LogEntryDetailChange("SDE_FMTSTR_FMTSTR3");
            logEntryDetailChange.Names.Add(new LogEntryDetailChangeName(nameLocalizationEnum1, LogEntryValueTypes.StringLocalizationEnum));
            logEntryDetailChange.Names.Add(new LogEntryDetailChangeName(nameLocalizationEnum2, LogEntryValueTypes.StringLocalizationEnum));

            LogEntryDetailChangeOldValue newOldValue = new LogEntryDetailChangeOldValue("SDE_FMTSTR",
                                                                                        LogEntryFormatStringTypes.LocalizationEnum);
            newOldValue.ValueParts.Add(new LogEntryDetailChangeOldValuePart(oldValueLocalizationEnum,
                                                                            LogEntryValueTypes.StringLocalizationEnum));

            LogEntryDetailChangeNewValue newNewValue = new LogEntryDetailChangeNewValue("SDE_FMTSTR",
                                                                                        LogEntryFormatStringTypes.LocalizationEnum);
            newNewValue.ValueParts.Add(new LogEntryDetailChangeNewValuePart(newValueLocalizationEnum,
                                                                            LogEntryValueTypes.StringLocalizationEnum));

            logEntryDetailChange.OldValues.Add(newOldValue);
            logEntryDetailChange.NewValues.Add(newNewValue);

            return logEntryDetailChange;
        }

        /// <summary>
        /// Create one for a change in a field with the same format string for the old and new values and the values
        /// should all be string localization enums.
        /// </summary>
        public static LogEntryDetailChange CreateForStringLocalizationEnumValues(string nameLocalizationEnum,
                                                                                 List<string> oldValueLocalizationEnums,
                                                                                 List<string> newValueLocalizationEnums)
        {
            // One old or new value entry per key, each localized separately when read.
            LogEntryDetailChange logEntryDetailChange = new LogEntryDetailChange(nameLocalizationEnum);

            foreach (string oldValueLocalizationEnum in oldValueLocalizationEnums)
            {
                LogEntryDetailChangeOldValue newOldValue = new LogEntryDetailChangeOldValue("SDE_FMTSTR",
                                                                                            LogEntryFormatStringTypes.LocalizationEnum);
                newOldValue.ValueParts.Add(new LogEntryDetailChangeOldValuePart(oldValueLocalizationEnum,
                                                                                LogEntryValueTypes.StringLocalizationEnum));
                logEntryDetailChange.OldValues.Add(newOldValue);
            }

            foreach (string newValueLocalizationEnum in newValueLocalizationEnums)
            {
                LogEntryDetailChangeNewValue newNewValue = new LogEntryDetailChangeNewValue("SDE_FMTSTR",
                                                                                            LogEntryFormatStringTypes.LocalizationEnum);
                newNewValue.ValueParts.Add(new LogEntryDetailChangeNewValuePart(newValueLocalizationEnum,
                                                                                LogEntryValueTypes.StringLocalizationEnum));
                logEntryDetailChange.NewValues.Add(newNewValue);
            }

            return logEntryDetailChange;
        }

        /// <summary>
        /// Create one for a change in a field with the same format string for the old and new values and the values
        /// should all be string localization enums.
        /// </summary>
        public static LogEntryDetailChange CreateForStringLocalizationEnumValues(string nameLocalizationEnum1,
                                                                                 string nameLocalizationEnum2,
                                                                                 List<string> oldValueLocalizationEnums,
                                                                                 List<string> newValueLocalizationEnums)
        {
            LogEntryDetailChange logEntryDetailChange = new LogEntryDetailChange("SDE_FMTSTR_FMTSTR3");
            logEntryDetailChange.Names.Add(new LogEntryDetailChangeName(nameLocalizationEnum1, LogEntryValueTypes.StringLocalizationEnum));
            logEntryDetailChange.Names.Add(new LogEntryDetailChangeName(nameLocalizationEnum2, LogEntryValueTypes.StringLocalizationEnum));

            foreach (string oldValueLocalizationEnum in oldValueLocalizationEnums)
            {
                LogEntryDetailChangeOldValue newOldValue = new LogEntryDetailChangeOldValue("SDE_FMTSTR",
                                                                                            LogEntryFormatStringTypes.LocalizationEnum);
                newOldValue.ValueParts.Add(new LogEntryDetailChangeOldValuePart(oldValueLocalizationEnum,
                                                                                LogEntryValueTypes.StringLocalizationEnum));
                logEntryDetailChange.OldValues.Add(newOldValue);
            }

            foreach (string newValueLocalizationEnum in newValueLocalizationEnums)
            {
                LogEntryDetailChangeNewValue newNewValue = new LogEntryDetailChangeNewValue("SDE_FMTSTR",
                                                                                            LogEntryFormatStringTypes.LocalizationEnum);
                newNewValue.ValueParts.Add(new LogEntryDetailChangeNewValuePart(newValueLocalizationEnum,
                                                                                LogEntryValueTypes.StringLocalizationEnum));
                logEntryDetailChange.NewValues.Add(newNewValue);
            }

            return logEntryDetailChange;
        }

        #endregion

        #region Static methods

        /// <summary>
        /// Get log entry detail changes for the specified log entry.
        /// </summary>
        public static List<LogEntryDetailChange> GetByLogEntryID(Guid logEntryID,
                                                                 string connectionString)
        {
            LogEntryDetailChangeDB logEntryDetailChangeDB = new LogEntryDetailChangeDB(connectionString);

            // One business object per stored row, in the order the query returns them.
            return GetLogEntryDetailChanges(logEntryDetailChangeDB.GetByLogEntryID(logEntryID));
        }

        /// <summary>
        /// Convert the array of Entity objects into an array of our Business layer objects.
        /// </summary>
        private static List<LogEntryDetailChange> GetLogEntryDetailChanges(List<Entities.LogEntryDetailChange> entityLogEntryDetailChanges)
        {
            List<LogEntryDetailChange> logEntryDetailChanges = new List<LogEntryDetailChange>();

            foreach (Entities.LogEntryDetailChange entityLogEntryDetailChange in entityLogEntryDetailChanges)
                logEntryDetailChanges.Add(new LogEntryDetailChange(entityLogEntryDetailChange));

            return logEntryDetailChanges;
        }

        #endregion
    }
}
