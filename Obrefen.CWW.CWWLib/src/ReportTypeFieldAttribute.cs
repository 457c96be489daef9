using System;

namespace Obrefen.CWW.CWWLib
{
    /// <summary>
    /// Summary description for ReportTypeField.
    /// </summary>
    /// <do-not-obfuscate>type</do-not-obfuscate>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class ReportTypeFieldAttribute : Attribute
    {
        public string LocalizationEnum;
        /// <summary>
        /// Stays -1 unless it is set as a named argument on the attribute.
        /// </summary>
        public long LocalizationEnumId = -1;
        public bool CWWPro;
        public string Description;

        public ReportTypeFieldAttribute(string localizationEnum)
        {
            LocalizationEnum = localizationEnum;
        }

        /// <summary>
        /// A null enumValue throws NullReferenceException. A combined flags value that is not a
        /// single defined name fails IsDefined and throws ArgumentException.
        /// </summary>
        public static ReportTypeFieldAttribute GetReportTypeFieldAttribute(object enumValue)
        {
            if (!Enum.IsDefined(enumValue.GetType(), enumValue))
                throw new ArgumentException(String.Format("Error in CWWConstants.GetReportTypeFieldAttribute: '{0}' not a valid enum value.", enumValue), "enumValue");

            // GetName returns the first name for duplicate values, so aliased members share that
            // member's attribute.
            object[] attribArray = enumValue.GetType().GetField(Enum.GetName(enumValue.GetType(), enumValue)).GetCustomAttributes(typeof(ReportTypeFieldAttribute), false);

            // Returns null when the field has no attribute, as opposed to the invalid-value case,
            // which throws.
            if ((attribArray != null) && (attribArray.Length > 0))
                return (ReportTypeFieldAttribute)attribArray[0];
            else
                return null;
        }
    }
}
