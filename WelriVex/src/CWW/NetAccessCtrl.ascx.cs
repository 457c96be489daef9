using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Obrefen.CWW.Controls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.CWWLib.ConfigurationSet;
using Obrefen.CWW.CWWLib.ConfigurationSet.Security;
using Obrefen.Gardetra.WidgetsServerControls;
namespace Obrefen.CWW;

public class Devices_ConfigSets_Security_AccessControl_NetAccessCtrl : CWWConfigSetBaseCtrl
{
	private CustomValidator _CustomValidator = new CustomValidator();

	public BoundBox boxAuthReq;

	protected BoundBox_Head BoundBox_Head11;

	protected BoundBox_Body BoundBox_Body11;

	protected Table NetAccessTable;

	protected ConfigSetItemCtrl _Dd8021x;

	protected ConfigSetItemCtrl _DdAuthMethod;

	protected ConfigSetItemCtrl _TxtUserName;

	protected ConfigSetItemCtrl _TxtCodeword;

	protected BoundBox_Foot netctrl_Foot1;

	protected BoundBox_Foot_Note CACert_Foot_Note;

	protected BoundBox_Foot_Note netctrl_Foot_Note;

	protected override void OnInit(EventArgs e)
	{
		// The page-level validator is hooked up and added before base initialisation so that it
		// takes part in validation on every request.
		_CustomValidator.ServerValidate += _CustomValidator_ServerValidate;
		Controls.Add(_CustomValidator);
		base.OnInit(e);
		// The auth method, user name and password controls are registered as children of the
		// 802.1X switch, with "0" as its test value.
		_Dd8021x.ControlTestValue = "0";
		_Dd8021x.DependChildCtrls.Add(_DdAuthMethod);
		_Dd8021x.DependChildCtrls.Add(_TxtUserName);
		_Dd8021x.DependChildCtrls.Add(_TxtCodeword);
		Device device = new Device(GS);
		// PrinterID 0 means no single device, so all three method branches below run and the list
		// carries every method. This branch is for makers other than ObrefenBrand and 297. In
		// ConfigSetEdit mode, None, Unknown and EAP-TLS are left out.
		if (PrinterID == 0 || (device.getManufactureType(PrinterID) != ManfType.ObrefenBrand && (int)device.getManufactureType(PrinterID) != 297))
		{
			if (ModeType != ModeType.ConfigSetEdit)
			{
				_DdAuthMethod.AddItem(new ListItem(getStringUncoded("SDE_NONE"), (-2).ToString()), isSelected: false);
				_DdAuthMethod.AddItem(new ListItem(getStringUncoded("SDE_UNKNOWN_VALUE"), 0.ToString()), isSelected: false);
			}
			_DdAuthMethod.AddItem(new ListItem(getStringUncoded("SDE_EAPMD5"), 1.ToString()), isSelected: false);
			_DdAuthMethod.AddItem(new ListItem(getStringUncoded("SDE_PEAPV0EAPMSCHAPV2"), 2.ToString()), isSelected: false);
			_DdAuthMethod.AddItem(new ListItem(getStringUncoded("SDE_EAPMSCHAPV2"), 3.ToString()), isSelected: false);
			if (ModeType != ModeType.ConfigSetEdit)
			{
				_DdAuthMethod.AddItem(new ListItem(getStringUncoded("SDE_EAPTLS"), 6.ToString()), isSelected: false);
			}
		}
		// Only ObrefenBrand devices, or every device when PrinterID is 0, get the open-system and
		// combined EAP-TLS/PEAP methods.
		if (PrinterID == 0 || (device.getManufactureType(PrinterID) == ManfType.ObrefenBrand && (int)device.getManufactureType(PrinterID) != 297))
		{
			_DdAuthMethod.AddItem(new ListItem(getStringUncoded("SDE_OPEN_SYSTEM_DISABLED"), 5.ToString()), isSelected: false);
			_DdAuthMethod.AddItem(new ListItem(getStringUncoded("SDE_EAPTLS"), 6.ToString()), isSelected: false);
			_DdAuthMethod.AddItem(new ListItem(getStringUncoded("SDE_EAPPEAP"), 7.ToString()), isSelected: false);
			_DdAuthMethod.AddItem(new ListItem(getStringUncoded("SDE_BOTH_EAPTLS_EAPPEAP"), 8.ToString()), isSelected: false);
		}
		if (PrinterID == 0 || ((int)device.getManufactureType(PrinterID) == 297 && device.getManufactureType(PrinterID) != ManfType.ObrefenBrand))
		{
			if (ModeType != ModeType.ConfigSetEdit)
			{
				_DdAuthMethod.AddItem(new ListItem(getStringUncoded("SDE_NONE"), (-2).ToString()), isSelected: false);
				_DdAuthMethod.AddItem(new ListItem(getStringUncoded("SDE_UNKNOWN_VALUE"), 0.ToString()), isSelected: false);
			}
			// With PrinterID 0, the first branch has already added MD5 and the two MSCHAPv2
			// methods, so each is added again only if its text is not yet in the list.
			if (_DdAuthMethod.CWWDropDownList.Items.FindByText(LangObject.getString(LangID, "SDE_EAPMD5")) == null)
			{
				_DdAuthMethod.AddItem(new ListItem(getStringUncoded("SDE_EAPMD5"), 1.ToString()), isSelected: false);
			}
			if (_DdAuthMethod.CWWDropDownList.Items.FindByText(LangObject.getString(LangID, "SDE_PEAPV0EAPMSCHAPV2")) == null)
			{
				_DdAuthMethod.AddItem(new ListItem(getStringUncoded("SDE_PEAPV0EAPMSCHAPV2"), 2.ToString()), isSelected: false);
			}
			if (_DdAuthMethod.CWWDropDownList.Items.FindByText(LangObject.getString(LangID, "SDE_EAPMSCHAPV2")) == null)
			{
				_DdAuthMethod.AddItem(new ListItem(getStringUncoded("SDE_EAPMSCHAPV2"), 3.ToString()), isSelected: false);
			}
			if (ModeType != ModeType.ConfigSetEdit)
			{
				_DdAuthMethod.AddItem(new ListItem(getStringUncoded("SDE_EAPTLS"), 6.ToString()), isSelected: false);
			}
			_DdAuthMethod.AddItem(new ListItem(getStringUncoded("SDE_EAPTTLS_PAP"), 9.ToString()), isSelected: false);
			_DdAuthMethod.AddItem(new ListItem(getStringUncoded("SDE_EAPTTLS_CHAP"), 10.ToString()), isSelected: false);
			_DdAuthMethod.AddItem(new ListItem(getStringUncoded("SDE_EAPTTLS_MSCHAPV2"), 11.ToString()), isSelected: false);
			_DdAuthMethod.AddItem(new ListItem(getStringUncoded("SDE_PEAP_MSCHAPV2"), 12.ToString()), isSelected: false);
		}
		// The device properties view is read-only. It shows only the view note, and the CA
		// certificate note stays as the markup sets it.
		if (ModeType == ModeType.DeviceProperties)
		{
			netctrl_Foot_Note.Text = getString("SDE_NOTE_VIEW_DEVICE").Replace("%s", getString("SDE_DIGITAL_CERTIFICATE"));
			return;
		}
		CACert_Foot_Note.Visible = true;
		CACert_Foot_Note.Text = getString("SDE_CA_CERTIFICATE_MUST");
		netctrl_Foot_Note.Text = getString("SDE_NOTE_CREATE_NEW").Replace("%s", getString("SDE_DIGITAL_CERTIFICATE"));
	}

	private void _CustomValidator_ServerValidate(object source, ServerValidateEventArgs args)
	{
		// The password length rule applies only to Sedona devices. An empty password passes;
		// otherwise the length must be 8 to 128 characters, so 7 fails and 8 passes.
		if (IsSedonaDevice() && ((!string.IsNullOrEmpty(_TxtCodeword.Value) && _TxtCodeword.Value.Length < 8) || _TxtCodeword.Value.Length > 128))
		{
			_TxtCodeword.ShowError = true;
			_TxtCodeword._CustomValidator.Text = getString("SDE_PASSWORD_LENGTH_MUST4");
			_TxtCodeword._CustomValidator.IsValid = false;
		}
	}

	public override void SetValues()
	{
		_Dd8021x.IsEnabled = SmartConfigSet.SmartSecurity.AccessControl.NetAccessEnabled;
		_Dd8021x.BoolValue = SmartConfigSet.SmartSecurity.AccessControl.NetAccessValue;
		_DdAuthMethod.IsEnabled = SmartConfigSet.SmartSecurity.AccessControl.AuthMethodEnabled;
		// In ConfigSetEdit mode the Unknown item (0) is never offered. An enabled method whose
		// stored value is 0 therefore keeps the dropdown's default selection instead of being
		// given a value the list lacks.
		if (!_DdAuthMethod.IsEnabled || ModeType != ModeType.ConfigSetEdit || SmartConfigSet.SmartSecurity.AccessControl.AuthMethodValue != 0)
		{
			_DdAuthMethod.Value = SmartConfigSet.SmartSecurity.AccessControl.AuthMethodValue.ToString();
		}
		_TxtUserName.IsEnabled = SmartConfigSet.SmartSecurity.AccessControl.UserNameEnabled;
		_TxtUserName.Value = SmartConfigSet.SmartSecurity.AccessControl.UserNameValue;
		// The password is enabled from different sources in each mode: the stored flag when
		// editing a config set, and device support when editing a device. In other modes it keeps
		// the state the control already has.
		if (ModeType == ModeType.ConfigSetEdit)
		{
			_TxtCodeword.IsEnabled = SmartConfigSet.SmartSecurity.AccessControl.CodewordEnabled;
		}
		else if (ModeType == ModeType.DeviceEdit)
		{
			_TxtCodeword.IsEnabled = SmartConfigSet.SmartSecurity.AccessControl.CodewordSupported;
		}
		_TxtCodeword.Value = SmartConfigSet.SmartSecurity.AccessControl.CodewordValue;
		// Loaded values are added to the summary marked red; GetValues adds the same controls
		// unmarked.
		AddToSummaryCollection(_Dd8021x, edit: true, "");
		AddToSummaryCollection(_DdAuthMethod, edit: true, "");
		AddToSummaryCollection(_TxtUserName, edit: true, "");
		AddToSummaryCollection(_TxtCodeword, edit: true, "");
		base.SetValues();
	}

	public override void GetValues()
	{
		// The summary entries are added before the values are copied back to the config set.
		AddToSummaryCollection(_Dd8021x, edit: false, "");
		AddToSummaryCollection(_DdAuthMethod, edit: false, "");
		AddToSummaryCollection(_TxtUserName, edit: false, "");
		AddToSummaryCollection(_TxtCodeword, edit: false, "");
		SmartConfigSet.SmartSecurity.AccessControl.NetAccessEnabled = _Dd8021x.IsEnabled;
		SmartConfigSet.SmartSecurity.AccessControl.NetAccessValue = _Dd8021x.BoolValue;
		SmartConfigSet.SmartSecurity.AccessControl.AuthMethodEnabled = _DdAuthMethod.IsEnabled;
		// Every item in the list has an integer value, from -2 to 12, which is what this parse
		// relies on.
		SmartConfigSet.SmartSecurity.AccessControl.AuthMethodValue = int.Parse(_DdAuthMethod.Value);
		SmartConfigSet.SmartSecurity.AccessControl.UserNameEnabled = _TxtUserName.IsEnabled;
		SmartConfigSet.SmartSecurity.AccessControl.UserNameValue = _TxtUserName.Value;
		SmartConfigSet.SmartSecurity.AccessControl.CodewordEnabled = _TxtCodeword.IsEnabled;
		SmartConfigSet.SmartSecurity.AccessControl.CodewordValue = _TxtCodeword.Value;
		base.GetValues();
	}

	public override bool HasErrors()
	{
		// Apply results are pushed onto the controls first, so base.HasErrors can see them.
		SetResults(SmartConfigSet.SmartSecurity.AccessControl.ConfigSetApplyResult);
		return base.HasErrors();
	}

	public bool IsSedonaDevice()
	{
		bool result = false;
		// A config set being edited is not tied to one device, so the model check is made only in
		// the other modes.
		if (ModeType != ModeType.ConfigSetEdit && !string.IsNullOrWhiteSpace(SmartConfigSet.Device.p_sysObjectID) && (SmartConfigSet.Device.p_sysObjectID.StartsWith("1.3.6.1.4.1.253.8.62.1.37") || SmartConfigSet.Device.p_sysObjectID.StartsWith("1.3.6.1.4.1.253.8.62.1.38")))
		{
			result = true;
		}
		return result;
	}

	protected override void OnPreRender(EventArgs e)
	{
		base.OnPreRender(e);
	}
}
