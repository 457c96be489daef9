namespace Obrefen.CWW
{

	public partial class Devices_ConfigSets_ScanService_ScanToEmail_SecurityDistributionCtrl
	{
		public global::Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox1;
		protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head1;
		protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body1;
		protected global::System.Web.UI.WebControls.Table Table1;
		protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox2;
		protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head2;
		protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body2;
		protected global::System.Web.UI.WebControls.Table SecurityDistributionTable;
		protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DomainFilter;
		protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DomainListGroup;
		protected global::System.Web.UI.WebControls.Table DomainListTable4;
		protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel newDomainLabel;
		protected global::Obrefen.Gardetra.WidgetsServerControls.StyledLabel domainListLabel;
		protected global::Obrefen.CWW.Controls.CWWTextBox _NewDomain;
		protected global::System.Web.UI.WebControls.Table Table5;
		protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton imageButtonAvailableAdd;
		protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton imageButtonAvailableDelete;
		protected global::Obrefen.Gardetra.WidgetsServerControls.StyledButton imageButtonAvailableDeleteAll;
		protected global::System.Web.UI.WebControls.ListBox _DomainList;
		protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox3;
		protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head3;
		protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body3;
		protected global::System.Web.UI.WebControls.Table Table2;
		protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _PreventManualEntry;
		protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox4;
		protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head4;
		protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body4;
		protected global::System.Web.UI.WebControls.Table Table3;
		protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _EmailFiltering;
	}
}
