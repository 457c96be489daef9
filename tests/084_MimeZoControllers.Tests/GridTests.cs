using System.Linq;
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
            var controller = new NewPasswordPolicyController();
            var row = new PrinterGroup { PrinterGroupID = 7, Value = "10.0.0.5", Selected = true };

            var json = (JsonResult)controller.PrinterPassword_Update(new DataSourceRequest { Page = 1, PageSize = 10 }, row);

            var result = (DataSourceResult)json.Data;
            Assert.Equal(1, result.Total);
            Assert.Same(row, result.Data.Cast<object>().Single());
        }
    }
}
