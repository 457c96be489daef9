using System.Linq;
using System.Runtime.Serialization;
using System.Web.Mvc;
using Kendo.Mvc.UI;
using MimeZo.Controllers;
using MimeZo.Models;
using Xunit;

namespace MimeZo.Controllers.Tests
{
    public class GridTests
    {
        // A grid row edited in the password policy's printer grid comes back to the grid as the
        // data-source result: the posted row, one in total.
        [Fact]
        public void PrinterPasswordUpdateAnswersTheGridWithThePostedRow()
        {
            // The constructor opens the password policy repository, whose connection string comes
            // from the services API; the grid action itself needs neither, so the controller is
            // taken without running its constructor.
            var controller = (NewPasswordPolicyController)FormatterServices.GetUninitializedObject(typeof(NewPasswordPolicyController));
            var row = new PrinterGroup { PrinterGroupID = 7, Value = "10.0.0.5", Selected = true };

            var json = (JsonResult)controller.PrinterPassword_Update(new DataSourceRequest { Page = 1, PageSize = 10 }, row);

            var result = (DataSourceResult)json.Data;
            Assert.Equal(1, result.Total);
            Assert.Same(row, result.Data.Cast<object>().Single());
        }
    }
}
