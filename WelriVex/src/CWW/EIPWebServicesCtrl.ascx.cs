using System.Configuration;
using System.Resources;
using System.Security.Principal;
using System.Security.AccessControl;

using Obrefen.CWW;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet;
using Obrefen.CWW.CWWLib.ConfigurationSet.Asset;
using Obrefen.CWW.Controls;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
/// <summary>
/// Controller for the Asset Configuration Set
/// </summary>
public partial class Devices_ConfigSets_Asset_EIPWebServicesCtrl : CWWConfigSetBaseCtrl
{
  #region Constructors/Destructors/Initializations

  /// <summary>
  /// Constructor
  /// </summary>
  public Devices_ConfigSets_Asset_EIPWebServicesCtrl() {}

  #endregion Constructors/Destructors/Initializations

  /// <summary>
  /// Populate the ConfigSet's DropDowns with
  /// data values of the ConfigSet.
  /// </summary>
  public override void SetValues()
  {
      //eip web services (parent)
      _DdExtServiceRegEnabled.IsEnabled = (SmartConfigSet.SmartAsset.EIP.EIPWebServices).ExtServiceRegEnabled;
      // Each service maps to two stored fields on one DropDown. IsEnabled is loaded from the
      // ...Enabled property and says whether the item takes part. BoolValue is loaded from the
      // ...Value property and is the on/off choice. GetValues writes both back in the same pairs,
      // so a new service needs a line here, a line there and a summary entry in both methods.
      _DdExtServiceRegEnabled.BoolValue = (SmartConfigSet.SmartAsset.EIP.EIPWebServices).ExtServiceRegValue;

      // XSA keeps the same two-field pattern: XSAEnabled drives IsEnabled and XSAValue drives
      // BoolValue.
      _DdXSAEnabled.IsEnabled = (SmartConfigSet.SmartAsset.EIP.EIPWebServices).XSAEnabled;
      _DdXSAEnabled.BoolValue = (SmartConfigSet.SmartAsset.EIP.EIPWebServices).XSAValue;

      _DdSessionDataEnabled.IsEnabled = (SmartConfigSet.SmartAsset.EIP.EIPWebServices).SessionDataEnabled;
      _DdSessionDataEnabled.BoolValue = (SmartConfigSet.SmartAsset.EIP.EIPWebServices).SessionDataValue;

      _DdScanExtensionEnabled.IsEnabled = (SmartConfigSet.SmartAsset.EIP.EIPWebServices).ScanExtensionEnabled;
      // ScanExtension loads its Enabled and Value pair like the others. There is no link here to
      // ScanTemplateManagement or WSDScan. Each item is read on its own.
      _DdScanExtensionEnabled.BoolValue = (SmartConfigSet.SmartAsset.EIP.EIPWebServices).ScanExtensionValue;

      _DdDeviceConfigEnabled.IsEnabled = (SmartConfigSet.SmartAsset.EIP.EIPWebServices).DeviceConfigEnabled;
      _DdDeviceConfigEnabled.BoolValue = (SmartConfigSet.SmartAsset.EIP.EIPWebServices).DeviceConfigValue;

      _DdAuthenConfigEnabled.IsEnabled = (SmartConfigSet.SmartAsset.EIP.EIPWebServices).AuthenConfigEnabled;
      // AuthenConfig is read independently of DeviceConfig. No item's value is derived from
      // another's in this method.
      _DdAuthenConfigEnabled.BoolValue = (SmartConfigSet.SmartAsset.EIP.EIPWebServices).AuthenConfigValue;

      _DdExportPassExtServiceEnabled.IsEnabled = (SmartConfigSet.SmartAsset.EIP.EIPWebServices).ExportPassExtServiceEnabled;
      _DdExportPassExtServiceEnabled.BoolValue = (SmartConfigSet.SmartAsset.EIP.EIPWebServices).ExportPassExtServiceValue;

      // ExtServiceBrowser and VerifyServerCert share a page group with DisplayControlKeypad. They
      // are still loaded one by one, in the same order as the summary calls below.
      _DdExtServiceBrowserEnabled.IsEnabled = (SmartConfigSet.SmartAsset.EIP.EIPWebServices).ExtServiceBrowserEnabled;
      _DdExtServiceBrowserEnabled.BoolValue = (SmartConfigSet.SmartAsset.EIP.EIPWebServices).ExtServiceBrowserValue;

      _DdVerifyServerCertEnabled.IsEnabled = (SmartConfigSet.SmartAsset.EIP.EIPWebServices).VerifyServerCertEnabled;
      _DdVerifyServerCertEnabled.BoolValue = (SmartConfigSet.SmartAsset.EIP.EIPWebServices).VerifyServerCertValue;

      _DdWebletInstallPolicyEnabled.IsEnabled = (SmartConfigSet.SmartAsset.EIP.EIPWebServices).WebletInstallPolicyEnabled;
      // The stored property here is WebletInstallPolicyEnabledValue, not WebletInstallPolicyValue
      // like the pattern of the other items. GetValues writes back to the same name.
      _DdWebletInstallPolicyEnabled.BoolValue = (SmartConfigSet.SmartAsset.EIP.EIPWebServices).WebletInstallPolicyEnabledValue;

      // The control _DdEncryptedEIPWebletInstallPolicy has no Enabled suffix, unlike most others,
      // but it is bound to EncryptedEIPWebletInstallPolicyEnabled and
      // EncryptedEIPWebletInstallPolicyValue.
      _DdEncryptedEIPWebletInstallPolicy.IsEnabled = (SmartConfigSet.SmartAsset.EIP.EIPWebServices).EncryptedEIPWebletInstallPolicyEnabled;
      _DdEncryptedEIPWebletInstallPolicy.BoolValue = (SmartConfigSet.SmartAsset.EIP.EIPWebServices).EncryptedEIPWebletInstallPolicyValue;

      _DdUserInterfaceConfigEnabled.IsEnabled = (SmartConfigSet.SmartAsset.EIP.EIPWebServices).UserInterfaceConfigEnabled;
      _DdUserInterfaceConfigEnabled.BoolValue = (SmartConfigSet.SmartAsset.EIP.EIPWebServices).UserInterfaceConfigValue;

      _DdCardReaderAccessEnabled.IsEnabled = (SmartConfigSet.SmartAsset.EIP.EIPWebServices).CardReaderAccessEnabled;
      _DdCardReaderAccessEnabled.BoolValue = (SmartConfigSet.SmartAsset.EIP.EIPWebServices).CardReaderAccessValue;
    
      // The short control name _DdDCManagementEnabled is bound to the
      // DigitalCertificateManagementEnabled and DigitalCertificateManagementValue properties.
      // Search by the property names when tracing this item.
      _DdDCManagementEnabled.IsEnabled = (SmartConfigSet.SmartAsset.EIP.EIPWebServices).DigitalCertificateManagementEnabled;
      _DdDCManagementEnabled.BoolValue = (SmartConfigSet.SmartAsset.EIP.EIPWebServices).DigitalCertificateManagementValue;

      _DdCopyExtensionEnabled.IsEnabled = (SmartConfigSet.SmartAsset.EIP.EIPWebServices).CopyExtensionEnabled;
      _DdCopyExtensionEnabled.BoolValue = (SmartConfigSet.SmartAsset.EIP.EIPWebServices).CopyExtensionValue;

      _DdScanTemplateManagementEnabled.IsEnabled = (SmartConfigSet.SmartAsset.EIP.EIPWebServices).ScanTemplateManagementEnabled;
      // ScanTemplateManagement is loaded from its own Enabled and Value fields, separate from
      // ScanExtension.
      _DdScanTemplateManagementEnabled.BoolValue = (SmartConfigSet.SmartAsset.EIP.EIPWebServices).ScanTemplateManagementValue;

      _DdWSDScanEnabled.IsEnabled = (SmartConfigSet.SmartAsset.EIP.EIPWebServices).WSDScanEnabled;
      _DdWSDScanEnabled.BoolValue = (SmartConfigSet.SmartAsset.EIP.EIPWebServices).WSDScanValue;

      _DdJobManagementExtensionEnabled.IsEnabled = (SmartConfigSet.SmartAsset.EIP.EIPWebServices).JobManagementExtensionEnabled;
      // JobManagementExtension keeps the standard pairing of IsEnabled with the ...Enabled field
      // and BoolValue with the ...Value field.
      _DdJobManagementExtensionEnabled.BoolValue = (SmartConfigSet.SmartAsset.EIP.EIPWebServices).JobManagementExtensionValue;
      
      // MassStorageExtension follows JobManagementExtension here, and the same order is kept in
      // the summary calls and in GetValues.
      _DdMassStorageExtensionEnabled.IsEnabled = (SmartConfigSet.SmartAsset.EIP.EIPWebServices).MassStorageExtensionEnabled;
      _DdMassStorageExtensionEnabled.BoolValue = (SmartConfigSet.SmartAsset.EIP.EIPWebServices).MassStorageExtensionValue;
      
      // The control _DdDisplayControlKeypad has no Enabled suffix, but it is bound to
      // DisplayControlKeypadEnabled and DisplayControlKeypadValue.
      _DdDisplayControlKeypad.IsEnabled = (SmartConfigSet.SmartAsset.EIP.EIPWebServices).DisplayControlKeypadEnabled;
      _DdDisplayControlKeypad.BoolValue = (SmartConfigSet.SmartAsset.EIP.EIPWebServices).DisplayControlKeypadValue;

      // EIPSNMPConfig is loaded last and added to the summary last, although its control is
      // declared among the first group of the page. The order of loading does not follow the order
      // of declaration.
      _DdEIPSNMPConfigEnabled.IsEnabled = (SmartConfigSet.SmartAsset.EIP.EIPWebServices).EIPSNMPConfigEnabled;
      _DdEIPSNMPConfigEnabled.BoolValue = (SmartConfigSet.SmartAsset.EIP.EIPWebServices).EIPSNMPConfigValue;

      // These calls come after every DropDown has been loaded, so each summary entry is registered
      // against a control that already holds the stored IsEnabled and BoolValue. The true flag is
      // the load-side counterpart of the false used in GetValues. The empty string is passed for
      // every item here.
      AddToSummaryCollection(_DdExtServiceRegEnabled, true, "");
      AddToSummaryCollection(_DdXSAEnabled, true, "");
      AddToSummaryCollection(_DdSessionDataEnabled, true, "");
      AddToSummaryCollection(_DdScanExtensionEnabled, true, "");
      AddToSummaryCollection(_DdDeviceConfigEnabled, true, "");
      AddToSummaryCollection(_DdAuthenConfigEnabled, true, "");
      AddToSummaryCollection(_DdExportPassExtServiceEnabled, true, "");
      AddToSummaryCollection(_DdExtServiceBrowserEnabled, true, "");
      AddToSummaryCollection(_DdVerifyServerCertEnabled, true, "");
      AddToSummaryCollection(_DdWebletInstallPolicyEnabled, true, "");
      AddToSummaryCollection(_DdEncryptedEIPWebletInstallPolicy, true, "");
      AddToSummaryCollection(_DdUserInterfaceConfigEnabled, true, "");
      AddToSummaryCollection(_DdCardReaderAccessEnabled, true, "");
      AddToSummaryCollection(_DdDCManagementEnabled, true, "");
      AddToSummaryCollection(_DdCopyExtensionEnabled, true, "");
      AddToSummaryCollection(_DdScanTemplateManagementEnabled, true, "");
      AddToSummaryCollection(_DdWSDScanEnabled, true, "");
      AddToSummaryCollection(_DdJobManagementExtensionEnabled, true, "");
      AddToSummaryCollection(_DdMassStorageExtensionEnabled, true, "");
      AddToSummaryCollection(_DdDisplayControlKeypad, true, "");
      AddToSummaryCollection(_DdEIPSNMPConfigEnabled, true, "");
    
      // The base class runs last, after all items are loaded and added to the summary collection,
      // so anything it does sees the complete set of 21 controls.
      base.SetValues();
  }

  /// <summary>
  /// Save values from the ConfigSet's DropDowns.
  /// </summary>
  public override void GetValues()
  {

    // The summary entries are added here with false, before the DropDowns are written back to the
    // config set. SetValues uses true and adds them only after loading. Keep the same set of 21
    // controls in both methods: a control added in only one of them would be tracked on load but
    // not on save, or the other way round.
    AddToSummaryCollection(_DdExtServiceRegEnabled, false, "");
    // Every entry passes false and an empty string in the same way as the first. Only the control
    // changes from line to line.
    AddToSummaryCollection(_DdXSAEnabled, false, "");
    AddToSummaryCollection(_DdSessionDataEnabled, false, "");
    AddToSummaryCollection(_DdScanExtensionEnabled, false, "");
    AddToSummaryCollection(_DdDeviceConfigEnabled, false, "");
    AddToSummaryCollection(_DdAuthenConfigEnabled, false, "");
    AddToSummaryCollection(_DdExportPassExtServiceEnabled, false, "");
    AddToSummaryCollection(_DdExtServiceBrowserEnabled, false, "");
    AddToSummaryCollection(_DdVerifyServerCertEnabled, false, "");
    AddToSummaryCollection(_DdWebletInstallPolicyEnabled, false, "");
    AddToSummaryCollection(_DdEncryptedEIPWebletInstallPolicy, false, "");
    AddToSummaryCollection(_DdUserInterfaceConfigEnabled, false, "");
    AddToSummaryCollection(_DdCardReaderAccessEnabled, false, "");
    AddToSummaryCollection(_DdDCManagementEnabled, false, "");
    AddToSummaryCollection(_DdCopyExtensionEnabled, false, "");
    AddToSummaryCollection(_DdScanTemplateManagementEnabled, false, "");
    AddToSummaryCollection(_DdWSDScanEnabled, false, "");
    AddToSummaryCollection(_DdJobManagementExtensionEnabled, false, "");
    AddToSummaryCollection(_DdMassStorageExtensionEnabled, false, "");
    AddToSummaryCollection(_DdDisplayControlKeypad, false, "");
    AddToSummaryCollection(_DdEIPSNMPConfigEnabled, false, "");

    //eip web services (parent)
    (SmartConfigSet.SmartAsset.EIP.EIPWebServices).ExtServiceRegEnabled = _DdExtServiceRegEnabled.IsEnabled;
    (SmartConfigSet.SmartAsset.EIP.EIPWebServices).ExtServiceRegValue = _DdExtServiceRegEnabled.BoolValue;

    (SmartConfigSet.SmartAsset.EIP.EIPWebServices).XSAEnabled = _DdXSAEnabled.IsEnabled;
    (SmartConfigSet.SmartAsset.EIP.EIPWebServices).XSAValue = _DdXSAEnabled.BoolValue;

    (SmartConfigSet.SmartAsset.EIP.EIPWebServices).SessionDataEnabled = _DdSessionDataEnabled.IsEnabled;
    (SmartConfigSet.SmartAsset.EIP.EIPWebServices).SessionDataValue = _DdSessionDataEnabled.BoolValue;

    (SmartConfigSet.SmartAsset.EIP.EIPWebServices).ScanExtensionEnabled = _DdScanExtensionEnabled.IsEnabled;
    (SmartConfigSet.SmartAsset.EIP.EIPWebServices).ScanExtensionValue = _DdScanExtensionEnabled.BoolValue;

    (SmartConfigSet.SmartAsset.EIP.EIPWebServices).DeviceConfigEnabled = _DdDeviceConfigEnabled.IsEnabled;
    (SmartConfigSet.SmartAsset.EIP.EIPWebServices).DeviceConfigValue = _DdDeviceConfigEnabled.BoolValue; 

    (SmartConfigSet.SmartAsset.EIP.EIPWebServices).AuthenConfigEnabled = _DdAuthenConfigEnabled.IsEnabled;
    (SmartConfigSet.SmartAsset.EIP.EIPWebServices).AuthenConfigValue = _DdAuthenConfigEnabled.BoolValue;

    (SmartConfigSet.SmartAsset.EIP.EIPWebServices).ExportPassExtServiceEnabled = _DdExportPassExtServiceEnabled.IsEnabled;
    (SmartConfigSet.SmartAsset.EIP.EIPWebServices).ExportPassExtServiceValue = _DdExportPassExtServiceEnabled.BoolValue;

    (SmartConfigSet.SmartAsset.EIP.EIPWebServices).ExtServiceBrowserEnabled = _DdExtServiceBrowserEnabled.IsEnabled;
    (SmartConfigSet.SmartAsset.EIP.EIPWebServices).ExtServiceBrowserValue = _DdExtServiceBrowserEnabled.BoolValue;

    (SmartConfigSet.SmartAsset.EIP.EIPWebServices).VerifyServerCertEnabled = _DdVerifyServerCertEnabled.IsEnabled;
    (SmartConfigSet.SmartAsset.EIP.EIPWebServices).VerifyServerCertValue = _DdVerifyServerCertEnabled.BoolValue;

    (SmartConfigSet.SmartAsset.EIP.EIPWebServices).WebletInstallPolicyEnabled = _DdWebletInstallPolicyEnabled.IsEnabled;
    (SmartConfigSet.SmartAsset.EIP.EIPWebServices).WebletInstallPolicyEnabledValue = _DdWebletInstallPolicyEnabled.BoolValue;

    (SmartConfigSet.SmartAsset.EIP.EIPWebServices).EncryptedEIPWebletInstallPolicyEnabled = _DdEncryptedEIPWebletInstallPolicy.IsEnabled;
    (SmartConfigSet.SmartAsset.EIP.EIPWebServices).EncryptedEIPWebletInstallPolicyValue = _DdEncryptedEIPWebletInstallPolicy.BoolValue;

    (SmartConfigSet.SmartAsset.EIP.EIPWebServices).UserInterfaceConfigEnabled = _DdUserInterfaceConfigEnabled.IsEnabled;
    (SmartConfigSet.SmartAsset.EIP.EIPWebServices).UserInterfaceConfigValue = _DdUserInterfaceConfigEnabled.BoolValue;

    (SmartConfigSet.SmartAsset.EIP.EIPWebServices).CardReaderAccessEnabled = _DdCardReaderAccessEnabled.IsEnabled;
    (SmartConfigSet.SmartAsset.EIP.EIPWebServices).CardReaderAccessValue = _DdCardReaderAccessEnabled.BoolValue;
    
    (SmartConfigSet.SmartAsset.EIP.EIPWebServices).DigitalCertificateManagementEnabled = _DdDCManagementEnabled.IsEnabled;
    (SmartConfigSet.SmartAsset.EIP.EIPWebServices).DigitalCertificateManagementValue = _DdDCManagementEnabled.BoolValue;

    (SmartConfigSet.SmartAsset.EIP.EIPWebServices).CopyExtensionEnabled = _DdCopyExtensionEnabled.IsEnabled;
    (SmartConfigSet.SmartAsset.EIP.EIPWebServices).CopyExtensionValue = _DdCopyExtensionEnabled.BoolValue;

    (SmartConfigSet.SmartAsset.EIP.EIPWebServices).ScanTemplateManagementEnabled = _DdScanTemplateManagementEnabled.IsEnabled;
    (SmartConfigSet.SmartAsset.EIP.EIPWebServices).ScanTemplateManagementValue = _DdScanTemplateManagementEnabled.BoolValue;

    (SmartConfigSet.SmartAsset.EIP.EIPWebServices).WSDScanEnabled = _DdWSDScanEnabled.IsEnabled;
    (SmartConfigSet.SmartAsset.EIP.EIPWebServices).WSDScanValue = _DdWSDScanEnabled.BoolValue;

    (SmartConfigSet.SmartAsset.EIP.EIPWebServices).JobManagementExtensionEnabled = _DdJobManagementExtensionEnabled.IsEnabled;
    (SmartConfigSet.SmartAsset.EIP.EIPWebServices).JobManagementExtensionValue = _DdJobManagementExtensionEnabled.BoolValue;

    (SmartConfigSet.SmartAsset.EIP.EIPWebServices).MassStorageExtensionEnabled = _DdMassStorageExtensionEnabled.IsEnabled;
    (SmartConfigSet.SmartAsset.EIP.EIPWebServices).MassStorageExtensionValue = _DdMassStorageExtensionEnabled.BoolValue;
    
    (SmartConfigSet.SmartAsset.EIP.EIPWebServices).DisplayControlKeypadEnabled = _DdDisplayControlKeypad.IsEnabled;
    (SmartConfigSet.SmartAsset.EIP.EIPWebServices).DisplayControlKeypadValue = _DdDisplayControlKeypad.BoolValue;

    (SmartConfigSet.SmartAsset.EIP.EIPWebServices).EIPSNMPConfigEnabled = _DdEIPSNMPConfigEnabled.IsEnabled;
    (SmartConfigSet.SmartAsset.EIP.EIPWebServices).EIPSNMPConfigValue = _DdEIPSNMPConfigEnabled.BoolValue;

    // The base class runs only after all 21 pairs are copied into SmartConfigSet, so it works with
    // the admin's choices rather than the previously stored values.
    base.GetValues();
  }

  /// <summary>
  /// Check for errors in the SmartConfigSet and assign
  /// the errors to the appropriate DropDowns.
  /// </summary>
  /// <returns>true if errors are present</returns>
  /// <returns>false if no errors are present</returns>
  public override bool HasErrors()
  {
    // SetResults must run before base.HasErrors so that the apply results of the EIPWebServices
    // group are assigned to the DropDowns before the base class decides whether any errors exist.
    // Swapping the two lines would make the answer come from results that have not been assigned
    // yet.
    SetResults((SmartConfigSet.SmartAsset.EIP.EIPWebServices).ConfigSetApplyResult);
    return base.HasErrors();
  }
}
}
