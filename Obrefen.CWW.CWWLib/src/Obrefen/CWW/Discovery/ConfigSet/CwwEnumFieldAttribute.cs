// Written from its callers (the enums of CWWLib, CwwEnumHelper, NotifyProfiles, errorCode): the
// attribute was not among the files.
using System;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    /// <summary>
    /// Names the localization string of an enum field, with the flags the alert and report code
    /// reads from it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class CwwEnumFieldAttribute : Attribute
    {
        /// <summary>
        /// Localization enum name of the field's text.
        /// </summary>
        public string LocalizationEnum;

        /// <summary>
        /// Localization enum name of a text appended to the field's text; null for none.
        /// </summary>
        public string AddText;

        /// <summary>
        /// The field is offered only when the Pro option is on.
        /// </summary>
        public bool CWWPro;

        /// <summary>
        /// The field is never offered as an alert choice.
        /// </summary>
        public bool NotAlertable;

        public CwwEnumFieldAttribute(string localizationEnum)
        {
            LocalizationEnum = localizationEnum;
        }
    }
}
