namespace Obrefen.CWW
{
    public partial class Devices_ConfigSets_Protocol_ExternalServer_AddressBookCtrl
    {
        public global::Obrefen.Gardetra.WidgetsServerControls.BoundBox boxAddressbookPolicy;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head11;
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body11;
        protected global::System.Web.UI.WebControls.Table AddressBookPolicyTable;
        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdUseDeviceAddressBook;
        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdUseNetworkAddressBook;
        protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel lblNote;
    }
}
