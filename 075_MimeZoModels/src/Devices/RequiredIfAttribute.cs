using Obrefen.CWW.CWWLib;
using MimeZo.Internationalization;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.UI;

namespace MimeZo.Models.Devices
{
    /// <summary>
    /// Extends RequiredAttribute with only a new message. The required check itself is inherited
    /// unchanged, so the value is still required whatever DesiredValue holds.
    /// </summary>
    public class RequiredIfAttribute : RequiredAttribute
	{
      
         private string PropertyName {get; set;}
         private string ErrorMessage {get; set;}
         private object DesiredValue {get; set;}
        
        
       
		 public RequiredIfAttribute(string propertyName, object desiredvalue, string errormessage)
		 {
			 PropertyName = propertyName;  
			 DesiredValue = desiredvalue;
			 ErrorMessage = errormessage;  
         }
		 		
		 /// <summary>
		 /// The localized message is returned only when PropertyName equals the text of the
		 /// licensed certificate provider. Any other name gives an empty message, so validation can
		 /// fail with no visible text.
		 /// </summary>
		 public override string FormatErrorMessage(string name)
         {
			 if (PropertyName == AppFeatureBasedLicensing.GetLicensedCertProvider().ToString())
			 {
				 return StringLocalizer.getString(ErrorMessage);
			 }
			 return string.Empty;
         }
		 
    }
}
