using Obrefen.CWW.CWWLib;
using MimeZo.Internationalization;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.Mvc;

namespace MimeZo.Models.Devices
{
    /// <summary>
    /// Required check whose message always comes from the localizer by key. The property name
    /// passed in is ignored.
    /// </summary>
    public class XDMRequiredValidationAttribute : RequiredAttribute
    {
        private readonly string localizationKey;
        public XDMRequiredValidationAttribute(string key)
        {
            localizationKey = key;
        }
        /// <summary>
        /// Returns the same localized text for every property that carries this attribute.
        /// </summary>
        public override string FormatErrorMessage(string name)
        {
            return StringLocalizer.getString(localizationKey);
        }
    }
}
