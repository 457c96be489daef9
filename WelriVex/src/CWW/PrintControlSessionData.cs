/*
 * Typed per-user storage in ASP.NET session state for the keys of the print control rule, print
 * policy plan, document type and customer group currently being edited or copied. Each property
 * uses a session entry whose key equals the property name. Writes wrap the value with
 * SecurityCommon.SaveToSessionContainer and reads unwrap it with GetFromSessionContainer<string>,
 * so callers should go through these properties rather than the raw session entry. Edited and
 * copied values have separate keys, so both can be held at once without overwriting each other.
 */
using System.Web;
using Obrefen.CWW.CWWLib;

namespace Obrefen.CWW
{
    public static class PrintControlSessionData
    {
        public static string PrintControlRuleBeingEdited
        {
            // Needs HttpContext.Current and its Session, so it works only during a request that
            // has session state. The getter's key string must match the setter's, or reads come
            // back empty of what was written.
            get { return SecurityCommon.GetFromSessionContainer<string>(HttpContext.Current.Session["PrintControlRuleBeingEdited"]); }
            set { HttpContext.Current.Session["PrintControlRuleBeingEdited"] = SecurityCommon.SaveToSessionContainer(value); }
        }

        public static string PrintPolicyPlanBeingEdited
        {
            get { return SecurityCommon.GetFromSessionContainer<string>(HttpContext.Current.Session["PrintPolicyPlanBeingEdited"]); }
            set { HttpContext.Current.Session["PrintPolicyPlanBeingEdited"] = SecurityCommon.SaveToSessionContainer(value); }
        }

        public static string DocumentTypeBeingEdited
        {
            get { return SecurityCommon.GetFromSessionContainer<string>(HttpContext.Current.Session["DocumentTypeBeingEdited"]); }
            set { HttpContext.Current.Session["DocumentTypeBeingEdited"] = SecurityCommon.SaveToSessionContainer(value); }
        }

        public static string CustomerGroupBeingEdited
        {
            get { return SecurityCommon.GetFromSessionContainer<string>(HttpContext.Current.Session["CustomerGroupBeingEdited"]); }
            set { HttpContext.Current.Session["CustomerGroupBeingEdited"] = SecurityCommon.SaveToSessionContainer(value); }
        }
        /// <summary>
        /// The copy keys are separate from the edit keys above, so a copy in progress does not
        /// replace the item being edited.
        /// </summary>
        public static string PrintControlRuleBeingCopied
        {
            get { return SecurityCommon.GetFromSessionContainer<string>(HttpContext.Current.Session["PrintControlRuleBeingCopied"]); }
            set { HttpContext.Current.Session["PrintControlRuleBeingCopied"] = SecurityCommon.SaveToSessionContainer(value); }
        }

        public static string PrintPolicyPlanBeingCopied
        {
            get { return SecurityCommon.GetFromSessionContainer<string>(HttpContext.Current.Session["PrintPolicyPlanBeingCopied"]); }
            set { HttpContext.Current.Session["PrintPolicyPlanBeingCopied"] = SecurityCommon.SaveToSessionContainer(value); }
        }

        public static string DocumentTypeBeingCopied
        {
            get { return SecurityCommon.GetFromSessionContainer<string>(HttpContext.Current.Session["DocumentTypeBeingCopied"]); }
            set { HttpContext.Current.Session["DocumentTypeBeingCopied"] = SecurityCommon.SaveToSessionContainer(value); }
        }

        public static string CustomerGroupBeingCopied
        {
            get { return SecurityCommon.GetFromSessionContainer<string>(HttpContext.Current.Session["CustomerGroupBeingCopied"]); }
            set { HttpContext.Current.Session["CustomerGroupBeingCopied"] = SecurityCommon.SaveToSessionContainer(value); }
        }
    }
}
