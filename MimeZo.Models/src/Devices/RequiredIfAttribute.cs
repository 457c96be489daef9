using Obrefen.CWW.CWWLib;
using MimeZo.Internationalization;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.UI;

namespace MimeZo.Models.Devices
{
    /// <summary>
    /// Extends RequiredAttribute with a new message. The inherited required check applies only
    /// when the property named PropertyName holds DesiredValue.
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
		 		
		 protected override ValidationResult IsValid(object value, ValidationContext validationContext)
		 {
			 var property = validationContext.ObjectType.GetProperty(PropertyName);
			 if (property != null)
			 {
				 var otherValue = property.GetValue(validationContext.ObjectInstance, null);
				 if (!object.Equals(otherValue, DesiredValue))
				 {
					 return ValidationResult.Success;
				 }
			 }
			 return base.IsValid(value, validationContext);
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
