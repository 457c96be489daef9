namespace Obrefen.CWW
{
    public partial class Devices_ConfigSets_Protocol_IPNetwork_DNSCtrl
    {
        public global::Obrefen.Gardetra.WidgetsServerControls.BoundBox boxDNS;

        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head11;

        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body11;

        protected global::System.Web.UI.WebControls.Table DNSTable;

        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdDynamicRegistration;

        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtHostName;

        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdHostName;

        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtModifier;

        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtDomainName;

        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtPreferredDNSServer;

        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtAlternateDNSServer1;

        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtAlternateDNSServer2;

        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtDNSConnectionTimeout;

        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot BoundBox_Foot1;

        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note BoundBox_Foot_Note1;

        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note BoundBox_Foot_Note2;

        public global::Obrefen.Gardetra.WidgetsServerControls.BoundBox boxDHCPDDNS;

        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head1;

        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body1;

        protected global::System.Web.UI.WebControls.Table DHCPDDNSTable;

        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdReleaseRegistration;
    }
}
