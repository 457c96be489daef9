namespace Obrefen.CWW
{
    public partial class Devices_ConfigSets_Task_SelectedGroupsCtrl
    {
        protected global::System.Web.UI.WebControls.Table tableTwoListBoxJS;

        protected global::Obrefen.CWW.twoListBoxJS dataFieldsControl;

        protected global::System.Web.UI.WebControls.CustomValidator validSelectedGroups;
    }
}
