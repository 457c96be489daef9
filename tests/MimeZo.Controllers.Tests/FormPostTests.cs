using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Web.Mvc;
using Newtonsoft.Json.Linq;
using Xunit;

namespace MimeZo.Controllers.Tests
{
    public class FormPostTests
    {
        /// <summary>Binds an action's parameters from the posted values as the MVC pipeline does.</summary>
        private sealed class FormBinder : ControllerActionInvoker
        {
            public IDictionary<string, object> Bind(ControllerContext context, ActionDescriptor action)
            {
                return GetParameterValues(context, action);
            }
        }

        // The password policy form posted with a harmless slip (letters in the password length):
        // the model binder's error goes into ModelState and Save answers the form with that
        // field's message instead of saving. Over HTTP the action needs a signed-in member of the
        // CWW groups, so the binding and the action run here as the pipeline calls them; the
        // controller is taken without its constructor (it opens the repository).
        [Fact]
        public void PasswordPolicyFormWithALetterInANumberIsAnsweredWithTheFieldsError()
        {
            var controller = (NewPasswordPolicyController)FormatterServices.GetUninitializedObject(typeof(NewPasswordPolicyController));
            controller.ValueProvider = new FormCollection
            {
                { "PolicyName", "Lobby printers" }, { "DefaultPolicyType", "PWAUDIT" },
                { "DateTimePickerFormat", "MM/dd/yyyy HH:mm" }, { "NextUpdateSchedule", "12/01/2030 10:00" },
                { "NextAuditSchedule", "10:00" }, { "CustomSubject", "-" }, { "CustomBodyText", "-" },
                { "PasswordLength", "eight" },
            };
            controller.ControllerContext = new ControllerContext { Controller = controller };
            var save = new ReflectedActionDescriptor(typeof(NewPasswordPolicyController).GetMethod("Save"), "Save",
                new ReflectedControllerDescriptor(typeof(NewPasswordPolicyController)));

            var json = (JsonResult)save.Execute(controller.ControllerContext, new FormBinder().Bind(controller.ControllerContext, save));

            var error = (JObject)((JArray)JObject.FromObject(json.Data)["errors"]).Single();
            Assert.Equal("PasswordLength", (string)error["key"]);
            Assert.Equal("The value 'eight' is not valid for PasswordLength.", (string)error["message"]);
        }
    }
}
