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

        // A group or a filter row deleted in the policy's device grid comes back to the grid as
        // the data-source result, as the other grid actions answer.
        [Fact]
        public void PolicyGroupAndFilterDeletesAnswerTheGridWithThePostedRows()
        {
            var controller = (NewPolicyController)FormatterServices.GetUninitializedObject(typeof(NewPolicyController));
            var group = new MimeZo.Models.Devices.PolicyDeviceGroup { PolicyDeviceGroupID = 3 };
            var filter = new MimeZo.Models.Devices.GroupFilter { PrimID = 4 };

            var groups = (DataSourceResult)((JsonResult)controller.Group_Delete(new DataSourceRequest(), new[] { group })).Data;
            var filters = (DataSourceResult)((JsonResult)controller.Filter_Delete(new DataSourceRequest(), new[] { filter })).Data;

            Assert.Same(group, groups.Data.Cast<object>().Single());
            Assert.Same(filter, filters.Data.Cast<object>().Single());
        }
    }
}
