namespace Obrefen.CWW
{
public partial class Devices_ConfigSets_Asset_EIPWebServicesCtrl
{
  public global::Obrefen.Gardetra.WidgetsServerControls.BoundBox EipWebServices;
  protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head1;
  protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body1;
  protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdExtServiceRegEnabled;
  protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdXSAEnabled;
  protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdSessionDataEnabled;
  protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdScanExtensionEnabled;
  protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdDeviceConfigEnabled;
  protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdEIPSNMPConfigEnabled;
  protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdAuthenConfigEnabled;
  protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdUserInterfaceConfigEnabled;
  protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdCardReaderAccessEnabled;
  protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdDCManagementEnabled;
  protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdCopyExtensionEnabled;
  protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdScanTemplateManagementEnabled;
  protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdWSDScanEnabled;
  protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdJobManagementExtensionEnabled;
  protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdMassStorageExtensionEnabled;
  public global::Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox1;
  protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head2;
  protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body2;
  protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdExportPassExtServiceEnabled;
  public global::Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox2;
  protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head3;
  protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body3;
  protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdExtServiceBrowserEnabled;
  protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdVerifyServerCertEnabled;
  protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdDisplayControlKeypad;
  public global::Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox3;
  protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head4;
  protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body4;
  protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdWebletInstallPolicyEnabled;
  protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdEncryptedEIPWebletInstallPolicy;
}
}
