/*
 * Runs a web form section for choosing how a printer is reached over SNMP: either version 1/2
 * community names, or a version 3 user with hash, privacy, and key or password values. The hidden
 * hidDataSource value ("Device", "ConfigSet" or "NewPrinter") sets the mode, which decides what
 * Setup_Page shows on first load and what Validate and Save do. The hosting page calls Validate,
 * which checks the fields and may probe the device through Common, and then Save, which writes the
 * settings through SecurityConfigSet, SecurityConfigSetDB and Device. Between postbacks, ViewState
 * keeps password values and flags that tell Page_Load which fields to restore.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Obrefen.CWW.CWWLib;
using Obrefen.CWW.Discovery;
using Obrefen.Gardetra.WidgetsServerControls;
using System.Text.RegularExpressions;
using Obrefen.CWW.Discovery.ConfigSet;
using Obrefen.CWW.Discovery.ConfigSet.Security;

namespace Obrefen.CWW
{
	public class uc_SNMPAccess : CWWBaseControl
	{
		#region Member Variables

		/// <summary>
		/// Holds the mode string read by IsDeviceMode, IsConfigSetMode and IsNewPrinterMode;
		/// because it is a hidden input, the mode survives postbacks.
		/// </summary>
		protected HtmlInputHidden hidDataSource;
		protected BoundBox boxMain;
		protected BoundBox_Head BoundBox_Head1;
		protected BoundBox_Body BoundBox_Body1;
		protected System.Web.UI.WebControls.Table tblActionRadios;
		protected RadioButton radNoChange;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel Styledlabel6;
		protected RadioButton radChangeDatabaseOnly;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel Styledlabel7;
		protected StyledLabel slDatabaseOnlyNote;
		protected TableRow trchangeDBandDevice;
		protected RadioButton radChangeDatabaseAndDevice;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel Styledlabel9;
		protected CustomValidator cvChangeDatabaseAndDeviceRadio;
		protected TableRow trNewSetttings;
		protected StyledLabel Styledlabel10;
		protected System.Web.UI.WebControls.Table tblAdminUserAndPassword;
		protected TableRow trAdmin;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel Styledlabel1;
		protected TextBox txtAdminUserName;
		protected CustomValidator cvAdminUserName;
		protected TableRow trCurrentPwd;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel Styledlabel11;
		protected TextBox txtCurPassword;
		protected CustomValidator validatorAdminPassword;
		protected TableRow trVerifyPwd;
		protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel Styledlabel12;
		protected TextBox txtVerifyCurPassword;
		protected Image Image1;
		protected System.Web.UI.WebControls.Table tableEditProtocolVersion;
		protected RadioButton radioSNMPv1v2;
		protected CustomValidator validatorSNMPv1Radio;
		protected System.Web.UI.WebControls.Table tableEditProtocolVersion2;
		protected StyledLabel lblGET;
		protected TextBox txtGET;
		protected CustomValidator validatorGET;
		protected StyledLabel lblSET;
		protected TextBox txtSET;
		protected CustomValidator validatorSET;
		protected TableRow trTRAP;
		protected StyledLabel lblTRAP;
		protected TextBox txtTRAP;
		protected CustomValidator validatorTRAP;
		protected System.Web.UI.WebControls.Table tableEditProtocolVersion3;
		protected RadioButton radioSNMPv3;
		protected CustomValidator validatorSNMPv3Radio;
		protected System.Web.UI.WebControls.Table tableEditProtocolInfo;
		protected TextBox txtUserName;
		protected CustomValidator validatorUserName;
		protected TextBox txtContextName;
		protected CustomValidator validatorContextName;
		protected StyledLabel StyledLabel4;
		protected DropDownList drp_MD5SHA1SHA256;
		protected StyledLabel StyledLabel2;
		protected DropDownList drp_DESAES128AES256;
		protected RadioButton radioSNMPKeys;
		protected TextBox txtAuthenticationKey;
		protected CustomValidator validatorAuthenticationKey;
		protected TextBox txtEncryptionKey;
		protected CustomValidator validatorEncryptionKey;
		protected RadioButton radioSNMPPasswords;
		protected TextBox txtAuthenticationPassword;
		protected CustomValidator validatorAuthPassword;
		protected TextBox txtVerifyAuthenticationPassword;
		protected CustomValidator validatorVerifyAuthPassword;
		protected TextBox txtEncryptionPassword;
		protected CustomValidator validatorEncryptPassword;
		protected TextBox txtVerifyEncryptionPassword;
		protected CustomValidator validatorVerifyEncryptPassword;
		protected BoundBox_Foot footMain;
		protected BoundBox_Foot_Note BoundBox_Foot_Note1;
		protected BoundBox_Foot_Note noteOne;
		protected BoundBox_Foot_Note noteTwo;
		protected BoundBox_Foot_Note noteThree;
		protected BoundBox_Foot_Note noteFour;

		#endregion

		#region Public Members
		/// <summary>
		/// Key lengths are counted in hex characters, two per byte: 32 matches the 16-byte MD5
		/// digest, 40 the 20-byte SHA1 digest and 64 the 32-byte SHA256 digest. The MD5 value is
		/// also reused as the longest allowed community name.
		/// </summary>
		private const int md5EncryptionKeyLength = 32;
		private const int sha1EncryptionKeyLength = 40;
		private const int sha256EncryptionKeyLength = 64;
		/// <summary>
		/// This pair is written into the password fields and ViewState by SetupPageInConfigSetMode
		/// and InitSNMPV3PasswordsViewState. ValidatePassword and ValidateAdminPassword accept
		/// exactly this pair as matching, even though the two strings differ.
		/// </summary>
		private const string cstrDummyPassword1 = "AAAAAAAA";
		private const string cstrDummyPassword2 = "BBBBBBBB";
		/// <summary>
		/// ViewState keys for flags saying whether the admin password fields, or the SNMPv3
		/// password fields, were active when the page was last rendered; Page_Load reads and
		/// rewrites both on each postback.
		/// </summary>
		private const string cstrViewStateDeviceAdminPassword = "ViewStateDeviceAdminPassword";
		private const string cstrViewStateSNMPV3Passwords = "ViewStateSNMPV3Passwords";

		public uc_SNMPAccess()
		{
			// Page_Init is wired here rather than by attribute, so InitializeComponent and the
			// view-state encryption request run during the control's Init event.
			this.Init += new System.EventHandler(this.Page_Init);
		}

		#endregion

		#region Properties

		public string DataSource
		{
			get
			{
				return this.hidDataSource.Value;
			}

			set
			{
				this.hidDataSource.Value = value;
			}
		}

		/// <summary>
		/// The three mode properties compare hidDataSource exactly and case-sensitively; any other
		/// value, including empty, makes all three false, so Validate returns false and Save
		/// returns true without writing.
		/// </summary>
		public bool IsDeviceMode
		{
			get
			{
				return hidDataSource.Value.Equals("Device");
			}
		}

		public bool IsConfigSetMode
		{
			get
			{
				return hidDataSource.Value.Equals("ConfigSet");
			}
		}

		public bool IsNewPrinterMode
		{
			get
			{
				return hidDataSource.Value.Equals("NewPrinter");
			}
		}
		
		/// <summary>
		/// Returns 1 for the version 1/2 radio and 3 for anything else, so 3 is returned even when
		/// neither radio is checked.
		/// </summary>
		public int DiscoveryProtocol
		{
			get
			{
				if (this.radioSNMPv1v2.Checked)
				{
					return 1;
				}
				else
				{
					return 3;
				}
			}
		}
		
		public string UserName
		{
			get
			{
				return txtUserName.Text;
			}
		}
		
		public string ContextName
		{
			get
			{
				return txtContextName.Text;
			}
		}
		
		public bool IsPasswordBasedAccess
		{
			get
			{
				return radioSNMPPasswords.Checked;
			}
		}
		
		/// <summary>
		/// Maps by SelectedIndex, not by item value, so it relies on Page_Load adding MD5, SHA1 and
		/// SHA256 in that order. Index 0 gives "MD5", 1 gives "SHA1", and any other index,
		/// including -1, gives "SHA256".
		/// </summary>
		public string Snmpv3EncryptionProtocol
		{
			get
			{
				if (this.drp_MD5SHA1SHA256.SelectedIndex == 0)
				{
					return "MD5";
				}
				else if (this.drp_MD5SHA1SHA256.SelectedIndex == 1)
				{
					return "SHA1";
				}
				else
				{
					return "SHA256";
				}
				
			}
		}
		
		/// <summary>
		/// Like Snmpv3EncryptionProtocol, it maps by position in the order Page_Load adds the
		/// items; any index other than 0 or 1 gives "AES256".
		/// </summary>
		public string Snmpv3EncryptionPrivacyProtocol
		{
			get
			{
				if (this.drp_DESAES128AES256.SelectedIndex == 0)
				{
					return "DES";
				}
					// This is for AES128
				else if (this.drp_DESAES128AES256.SelectedIndex == 1)
				{
					return "AES128";
				}
					// This is for AES256
				else
				{
					return "AES256";
				}
			}
		}

		/// <summary>
		/// Picks the password box or the key box by the passwords radio. The value is returned
		/// untrimmed, unlike GETCommunityName and SETCommunityName.
		/// </summary>
		public string AuthenticationValue
		{
			get
			{
				if (IsPasswordBasedAccess)
				{
					return txtAuthenticationPassword.Text;
				}
				else
				{	
					return txtAuthenticationKey.Text;
				}
			}
		}

		public string EncryptionValue
		{
			get
			{
				if (IsPasswordBasedAccess)
				{
					return txtEncryptionPassword.Text;
				}
				else
				{
					return txtEncryptionKey.Text;
				}
			}
		}
		
		public string GETCommunityName
		{
			get
			{
				return this.txtGET.Text.Trim();
			}
		}
		
		public string SETCommunityName
		{
			get
			{
				return this.txtSET.Text.Trim();
			}
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Sets which controls are enabled, and how long key boxes may be, from the radios and the
		/// hash drop-down. Page_Load calls it on every postback and Setup_Page calls it on first
		/// load, so it must run after the radios hold their posted or initial state.
		/// </summary>
		private void EnableDlgCtrls()
		{
			if (tblActionRadios.Visible)
			{
				bool blEnable;

				// For devices whose manufacture type is not MANF_XMPFV2, the admin name and
				// password boxes are enabled only while "change database and device" is checked.
				// For MANF_XMPFV2 their rows are hidden instead.
				if (new CWWLib.Device((IGlobalSettings)GS).getManufactureType(PrinterID) != ManfType.MANF_XMPFV2)
				{
					this.txtAdminUserName.Enabled = this.txtCurPassword.Enabled = this.txtVerifyCurPassword.Enabled = blEnable = radChangeDatabaseAndDevice.Checked;
				}
				else
				{					
					trAdmin.Visible = trCurrentPwd.Visible = trVerifyPwd.Visible = blEnable = false;
				}
			}

			if (tblActionRadios.Visible)
			{
				// With the action radios shown, version 1/2 needs one of the two change options,
				// and version 3 is allowed only with "database only". Choosing "database and
				// device" forces version 1/2, so a version 3 choice is cleared.
				radioSNMPv1v2.Enabled = radChangeDatabaseOnly.Checked || radChangeDatabaseAndDevice.Checked;
				radioSNMPv3.Enabled = radChangeDatabaseOnly.Checked;
				if (this.radChangeDatabaseAndDevice.Checked)
				{
					radioSNMPv3.Checked = false;
					radioSNMPv1v2.Checked = true;
				}
			}
			else
			{
				radioSNMPv1v2.Enabled = true;				
				radioSNMPv3.Enabled = true;
			}
			// Each field group follows its radio: disabling a radio also disables its fields, even
			// if the radio is still checked. The key and password boxes are further gated by their
			// own access-type radio.
			txtGET.Enabled = radioSNMPv1v2.Enabled && radioSNMPv1v2.Checked;
			txtSET.Enabled = txtGET.Enabled;
			txtTRAP.Enabled = txtGET.Enabled;

			txtUserName.Enabled = radioSNMPv3.Enabled && radioSNMPv3.Checked;
			this.drp_MD5SHA1SHA256.Enabled = radioSNMPv3.Enabled && radioSNMPv3.Checked;
			this.drp_DESAES128AES256.Enabled = radioSNMPv3.Enabled && radioSNMPv3.Checked;
			this.txtContextName.Enabled = txtUserName.Enabled;
			radioSNMPKeys.Enabled = txtUserName.Enabled;
			radioSNMPPasswords.Enabled = txtUserName.Enabled;
			txtAuthenticationKey.Enabled = radioSNMPKeys.Enabled && radioSNMPKeys.Checked;
			txtEncryptionKey.Enabled = txtAuthenticationKey.Enabled;
			txtAuthenticationPassword.Enabled = radioSNMPPasswords.Enabled && radioSNMPPasswords.Checked;
			txtVerifyAuthenticationPassword.Enabled = txtAuthenticationPassword.Enabled;
			txtEncryptionPassword.Enabled = radioSNMPPasswords.Enabled && radioSNMPPasswords.Checked;
			txtVerifyEncryptionPassword.Enabled = txtEncryptionPassword.Enabled;

			// Matches the key boxes' MaxLength to the selected hash: index 1 (SHA1) allows 40,
			// index 2 (SHA256) allows 64, and anything else, including MD5 at index 0, allows 32.
			// These are the same lengths ValidateKey requires.
			if(this.drp_MD5SHA1SHA256.SelectedIndex == 1)
			{
				txtAuthenticationKey.MaxLength = sha1EncryptionKeyLength;
				txtEncryptionKey.MaxLength = sha1EncryptionKeyLength;
			}
			else if (this.drp_MD5SHA1SHA256.SelectedIndex == 2)
			{
				txtAuthenticationKey.MaxLength = sha256EncryptionKeyLength;
				txtEncryptionKey.MaxLength = sha256EncryptionKeyLength;
			}
			else
			{
				txtAuthenticationKey.MaxLength = md5EncryptionKeyLength;
				txtEncryptionKey.MaxLength = md5EncryptionKeyLength;
			}
			
		}
		
		/// <summary>
		/// Pass -1 to save to the device's own settings; any other ID is treated as a config set
		/// template to write into. ConfigSet mode goes to SaveConfigSetMode, and NewPrinter or
		/// unknown modes return true without saving.
		/// </summary>
		public bool Save(int iNewConfigSetID)
		{
			bool blReturn = true;

			if (IsDeviceMode)
			{
				blReturn = SaveDeviceMode(iNewConfigSetID, mCommunicationSystem);
			}
			else if (IsConfigSetMode)
			{
				blReturn = SaveConfigSetMode();
			}

			return blReturn;
		}

		private bool SaveConfigSetMode()
		{
			return true;
		}
		
		/// <summary>
		/// Overwrites only the group for the checked protocol. The other object keeps the values
		/// read from the device, except isPasswordBasedAccess, which is always set (1 or 0) from
		/// the passwords radio.
		/// </summary>
		private void LoadObjectsFromUI(ref CommunityStringsEntity objCommunityStrings, ref SnmpV3Configuration objSNMPV3Config)
		{
			if (this.radioSNMPv1v2.Checked == true)
			{
				objCommunityStrings.GetCommunityName = this.txtGET.Text.Trim();
				objCommunityStrings.SetCommunityName = this.txtSET.Text.Trim();
				objCommunityStrings.TrapCommunityName = this.txtTRAP.Text.Trim();
			}
			else if (this.radioSNMPv3.Checked == true)
			{
				objSNMPV3Config.userName = txtUserName.Text;
				objSNMPV3Config.contextName = txtContextName.Text;
				// EncryptionProtocol and EncryptionMethod take the drop-down item text ("MD5",
				// "AES128" and so on), which matches what the Snmpv3 properties return for the
				// same index.
				objSNMPV3Config.EncryptionProtocol = drp_MD5SHA1SHA256.SelectedItem.Text;
				objSNMPV3Config.EncryptionMethod = drp_DESAES128AES256.SelectedItem.Text;
				objSNMPV3Config.authenticationValue = this.AuthenticationValue;
				objSNMPV3Config.encryptionValue = this.EncryptionValue;
			}
			objSNMPV3Config.isPasswordBasedAccess = (this.IsPasswordBasedAccess) ? 1 : 0;

		}

		private bool SaveDeviceMode(int iNewConfigSetID, CommunicationSystem comm)
		{
			bool blReturn = true;
			// Reads the current community strings and version 3 configuration through comm first,
			// so LoadObjectsFromUI can change only the fields the chosen protocol covers.
			SecurityConfigSet objSecurityConfigSet = new SecurityConfigSet(comm);
			CommunityStringsEntity objCommunityStrings = objSecurityConfigSet.GetPrinterCommuntiyStrings();;
			SnmpV3Configuration objSNMPV3Config = objSecurityConfigSet.GetPrinterSnmpV3Configurations();

			this.LoadObjectsFromUI(ref objCommunityStrings, ref objSNMPV3Config);


			// Now, lets start saving:
			if (-1 == iNewConfigSetID) // DO NOT save to a config set ID
			{
				// "No change" returns before any write, although the objects were already read and
				// filled from the form.
				if (this.radNoChange.Checked)
				{				
					return true;
				}
				else if (this.radioSNMPv1v2.Checked == true)
				{
					CWWLib.Device objDevice = new CWWLib.Device((IGlobalSettings)GS);
					// "Database only" sends the strings through objSecurityConfigSet and then
					// records them for PrinterID through Device.updateCommunityStrings.
					if (this.radChangeDatabaseOnly.Checked)
					{
						objSecurityConfigSet.setConfiguration(objCommunityStrings);
						objDevice.updateCommunityStrings(PrinterID, objCommunityStrings.GetCommunityName, objCommunityStrings.SetCommunityName, objCommunityStrings.TrapCommunityName);
					}
					else if (this.radChangeDatabaseAndDevice.Checked)
					{
						// For MANF_XMPFV2 devices, setConfiguration is skipped and only the Device
						// record is updated; EnableDlgCtrls also hides the admin rows for that
						// type.
						if (objDevice.getManufactureType(PrinterID) != ManfType.MANF_XMPFV2)
						{
							objSecurityConfigSet.setConfiguration(objCommunityStrings);
						}

						objDevice.updateCommunityStrings(PrinterID, objCommunityStrings.GetCommunityName, objCommunityStrings.SetCommunityName, objCommunityStrings.TrapCommunityName);
					}
				}
				else if (this.radioSNMPv3.Checked == true)
				{
					objSecurityConfigSet.setConfiguration(objSNMPV3Config);
				}
			} 
			else 
			{  // save to config set ID
				// When saving into a config set, only the community strings are written, under the
				// given template ID, whatever protocol is selected.
				SecurityConfigSetDB objSecurityConfigSetDB = new SecurityConfigSetDB(this.Dsn);
				objSecurityConfigSetDB.TemplateID = iNewConfigSetID;
				objSecurityConfigSetDB.setConfiguration(objCommunityStrings);
			}
			return blReturn;
		}
		
		/// <summary>
		/// Returns true when the form may be saved. strErrorMsg carries the last localized message,
		/// and the matching validator is marked invalid. blDeviceModeSaveAsConfigSet stops the live
		/// device probe when a Device-mode page is saving into a config set.
		/// </summary>
		public bool Validate(string strDeviceAddress, out string strErrorMsg, bool blDeviceModeSaveAsConfigSet)
		{
			bool blReturn = false;

			strErrorMsg = "";

			if (IsDeviceMode || IsConfigSetMode)
			{
				if (radNoChange.Checked)
				{
					blReturn = true;
				}
				else if (radChangeDatabaseOnly.Checked)
				{
					// Only "database only" in Device mode, and not saving as a config set, probes
					// the device. ConfigSet mode and the other choices check the fields only.
					blReturn = ValidateSNMPSettings(strDeviceAddress, !blDeviceModeSaveAsConfigSet && IsDeviceMode, out strErrorMsg);
				}
				else if (radChangeDatabaseAndDevice.Checked)
				{
					// The admin password pair is checked only when at least one of the two boxes
					// has text; two empty boxes pass straight to the SNMP checks.
					if ((txtCurPassword.Text != null && txtCurPassword.Text.Length != 0)
						|| (txtVerifyCurPassword.Text != null && txtVerifyCurPassword.Text.Length != 0))
					{
						string strErr = ValidateAdminPassword(txtCurPassword.Text, txtVerifyCurPassword.Text);

						if (strErr != null)
						{
							validatorAdminPassword.IsValid = false;
							validatorAdminPassword.ErrorMessage = genErrorText(LangObject.getString(LangID, strErr), IconType.Error);

							return false;
						}
					}
					blReturn = ValidateSNMPSettings(strDeviceAddress, false, out strErrorMsg);
				}
			}
			else if (IsNewPrinterMode)
			{
				blReturn = ValidateSNMPSettings(strDeviceAddress, false, out strErrorMsg);
			}

			return blReturn;
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Empty or null counts as valid, so a community name may be left blank. Otherwise the name
		/// must be 1 to 32 characters long and match the pattern, which is anchored only at the
		/// start. For example, "public" passes and a 33-character name fails on length.
		/// </summary>
		private bool ValidateSNMPv1v2CommunityName(string strName)
		{
			if (strName == null || strName.Length == 0)
			{
				return true;
			}
			else if (1 <= strName.Length && strName.Length <= md5EncryptionKeyLength)
			{
				Regex reCommunityNames = new Regex("^[0-9A-Za-z]");
				if (reCommunityNames.IsMatch(strName))
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			else
			{
				return false;
			}
		}
		
		/// <summary>
		/// Checks the form for the selected protocol and stops at the first failure. It marks one
		/// validator invalid and puts the localized message in errorMesg and on that validator. A
		/// live device probe runs only when blValidateAgainstDevice is true and every field check
		/// has passed.
		/// </summary>
		private bool ValidateSNMPSettings(string deviceAddress, bool blValidateAgainstDevice, out string errorMesg)
		{
			errorMesg = "";

			if (radioSNMPv1v2.Checked)
			{
				string communityNameGet = this.txtGET.Text.Trim();
				if (!ValidateSNMPv1v2CommunityName(communityNameGet))
				{
					validatorGET.IsValid = false;
					string strMessage = LangObject.getString(LangID, "SDE_COMMUNITY_NAME_MUST");
					errorMesg = validatorGET.ErrorMessage = genErrorText(strMessage, IconType.Error);
					return false;
				}

				string communityNameSet = this.txtSET.Text.Trim();
				if (!ValidateSNMPv1v2CommunityName(communityNameSet))
				{
					validatorSET.IsValid = false;
					string strMessage = LangObject.getString(LangID, "SDE_COMMUNITY_NAME_MUST");
					errorMesg = validatorSET.ErrorMessage = genErrorText(strMessage, IconType.Error);
					return false;
				}
                
				string communityNameTrap = null;
				// The trap name is checked only when its box is visible. In NewPrinter mode
				// Setup_Page hides trTRAP, and a control inside a hidden row reports Visible as
				// false.
				if (txtTRAP.Visible)
				{
					communityNameTrap = this.txtTRAP.Text.Trim();
					if (!ValidateSNMPv1v2CommunityName(communityNameTrap))
					{
						validatorTRAP.IsValid = false;
						string strMessage = LangObject.getString(LangID, "SDE_COMMUNITY_NAME_MUST");
						errorMesg = validatorTRAP.ErrorMessage = genErrorText(strMessage, IconType.Error);
						return false;
					}
				}

				if (blValidateAgainstDevice == false)
				{
					return true;
				}

				string strLangID = "";

				// Only the GET and SET names are sent to the device. strLangID comes back as a
				// resource key, which is localized for whichever validator the result code
				// selects.
				Obrefen.CWW.Discovery.enumSNMPv1v2ValidationReturnCode res = Common.SNMPv1v2Validation(deviceAddress, communityNameGet, communityNameSet, ref strLangID);

				if (Obrefen.CWW.Discovery.enumSNMPv1v2ValidationReturnCode.write_failed == res)
				{
					validatorGET.IsValid = false;
					string strMessage = LangObject.getString(LangID, strLangID);
					errorMesg = validatorGET.ErrorMessage = genErrorText(strMessage, IconType.Error);
					return false;
				}
				else if (Obrefen.CWW.Discovery.enumSNMPv1v2ValidationReturnCode.read_failed == res)
				{
					validatorSET.IsValid = false;
					string strMessage = LangObject.getString(LangID, strLangID);
					errorMesg = validatorSET.ErrorMessage = genErrorText(strMessage, IconType.Error);
					return false;
				}
				else if (Obrefen.CWW.Discovery.enumSNMPv1v2ValidationReturnCode.unknown_read_failed == res)
				{
					validatorSNMPv1Radio.IsValid = false;
					string strMessage = LangObject.getString(LangID, strLangID);
					errorMesg = validatorSNMPv1Radio.ErrorMessage = genErrorText(strMessage, IconType.Error);
					return false;
				}
				else if (Obrefen.CWW.Discovery.enumSNMPv1v2ValidationReturnCode.unknown_write_failed == res)
				{
					validatorSNMPv1Radio.IsValid = false;
					string strMessage = LangObject.getString(LangID, strLangID);
					errorMesg = validatorSNMPv1Radio.ErrorMessage = genErrorText(strMessage, IconType.Error);
					return false;
				}

				return true;
			}//-- SNMP V1/V2 Validation
			else
			{
				// SNMP V3 Validation
				//
				// Step 1: Validate user name
				//
				if (txtUserName.Text.Trim() == "")
				{
					string strMessage = LangObject.getString(LangID, "SDE_ENTER_USER_NAME3");
					errorMesg = validatorUserName.ErrorMessage = genErrorText(strMessage, IconType.Error);
					validatorUserName.IsValid = false;
					return false;
				}

				//
				// Step 2: Validate the configurations
				//
				string authenticationValue;
				string encryptionValue;
				// In password mode each password must be non-empty and must equal its confirmation
				// box. The exception is the cstrDummyPassword1/cstrDummyPassword2 pair, which
				// ValidatePassword accepts.
				if(radioSNMPPasswords.Checked)
				{
					// Step 2.1: Password based access
					if(string.IsNullOrEmpty(txtAuthenticationPassword.Text))
					{
						validatorAuthPassword.IsValid = false;
						string strMessage = LangObject.getString(LangID, "SDE_AUTHENTICATION_PASSWORD_REQUIRED");
						errorMesg = validatorAuthPassword.ErrorMessage = genErrorText(strMessage, IconType.Error);
						return false;
					}
					else if (!ValidatePassword(
						txtAuthenticationPassword.Text,
						txtVerifyAuthenticationPassword.Text))
					{
						validatorAuthPassword.IsValid = false;
						string strMessage = LangObject.getString(LangID, "SDE_AUTHENTICATION_PASSWORDS_DO");
						errorMesg = validatorAuthPassword.ErrorMessage = genErrorText(strMessage, IconType.Error);
						return false;
					}

					if(string.IsNullOrEmpty(txtEncryptionPassword.Text))
					{
						validatorEncryptPassword.IsValid = false;
						string strMessage = LangObject.getString(LangID, "SDE_PRIVACY_PASSWORD_REQUIRED");
						errorMesg = validatorEncryptPassword.ErrorMessage = genErrorText(strMessage, IconType.Error);
						return false;
					}
					else if (!ValidatePassword(
						txtEncryptionPassword.Text,
						txtVerifyEncryptionPassword.Text))
					{
						validatorEncryptPassword.IsValid = false;
						string strMessage = LangObject.getString(LangID, "SDE_ENCRYPTION_PASSWORDS_DO");
						errorMesg = validatorEncryptPassword.ErrorMessage = genErrorText(strMessage, IconType.Error);
						return false;
					}

					// Password values are passed on untrimmed. Key values below are trimmed,
					// matching the trim that ValidateKey applies before checking them.
					authenticationValue = txtAuthenticationPassword.Text;
					encryptionValue = txtEncryptionPassword.Text;
				}
				else
				{
					// Step 2.2: Key based access
					if( drp_MD5SHA1SHA256.SelectedIndex == 1)
					{
						if(!ValidateKey(txtAuthenticationKey.Text))
						{
							validatorAuthenticationKey.IsValid = false;
							string strMessage = LangObject.getString(LangID, "SDE_AUTHENTICATION_KEY_MUST1");
							errorMesg = validatorAuthenticationKey.ErrorMessage = genErrorText(strMessage, IconType.Error);
							return false;
						}
						if(!ValidateKey(txtEncryptionKey.Text))
						{
							validatorEncryptionKey.IsValid = false;
							string strMessage = LangObject.getString(LangID, "SDE_PRIVACY_KEY_MUST");
							errorMesg = validatorEncryptionKey.ErrorMessage = genErrorText(strMessage, IconType.Error);
							return false;
						}
					}
					else if (drp_MD5SHA1SHA256.SelectedIndex == 2)
					{
						if(!ValidateKey(txtAuthenticationKey.Text))
						{
							validatorAuthenticationKey.IsValid = false;
							string strMessage = LangObject.getString(LangID, "SDE_AUTHENTICATION_KEY_MUST");
							errorMesg = validatorAuthenticationKey.ErrorMessage = genErrorText(strMessage, IconType.Error);
							return false;
						}
						if(!ValidateKey(txtEncryptionKey.Text))
						{
							validatorEncryptionKey.IsValid = false;
							string strMessage = LangObject.getString(LangID, "SDE_ENCRYPTION_KEY_MUST");
							errorMesg = validatorEncryptionKey.ErrorMessage = genErrorText(strMessage, IconType.Error);
							return false;
						}
					}
					else
					{
						if(!ValidateKey(txtAuthenticationKey.Text))
						{
							validatorAuthenticationKey.IsValid = false;
							string strMessage = LangObject.getString(LangID, "SDE_AUTHENTICATION_KEY_MUST");
							errorMesg = validatorAuthenticationKey.ErrorMessage = genErrorText(strMessage, IconType.Error);
							return false;
						}
						if(!ValidateKey(txtEncryptionKey.Text))
						{
							validatorEncryptionKey.IsValid = false;
							string strMessage = LangObject.getString(LangID, "SDE_ENCRYPTION_KEY_MUST");
							errorMesg = validatorEncryptionKey.ErrorMessage = genErrorText(strMessage, IconType.Error);
							return false;
						}
					}

					authenticationValue = txtAuthenticationKey.Text.Trim();
					encryptionValue = txtEncryptionKey.Text.Trim();
				}
				
				// Skipping the probe returns true here, so the device is not contacted when only
				// the field checks were requested.
				if(!blValidateAgainstDevice)
				{
					return true;
				}

				string strErrDetails = "";
				Obrefen.CWW.Discovery.enumSNMPv3ValidationReturnCode res = Common.SNMPv3Validation (
					deviceAddress,
					txtUserName.Text.Trim(),
					txtContextName.Text.Trim(),
					radioSNMPPasswords.Checked,
					this.Snmpv3EncryptionProtocol,
					this.Snmpv3EncryptionPrivacyProtocol,
					authenticationValue,
					encryptionValue,
					ref strErrDetails);

				// Each failure code marks the validator for the field it concerns. For
				// authentication and encryption failures, the passwords radio decides whether the
				// password or the key validator is marked. The message text comes from the
				// resource key returned in strErrDetails.
				switch (res)
				{
					case Obrefen.CWW.Discovery.enumSNMPv3ValidationReturnCode.no_response :
					{
						this.validatorSNMPv3Radio.IsValid = false;
						string strMessage = LangObject.getString(LangID, strErrDetails);
						errorMesg = validatorSNMPv3Radio.ErrorMessage = genErrorText(strMessage, IconType.Error);
					}
						break;
					case Obrefen.CWW.Discovery.enumSNMPv3ValidationReturnCode.no_SNMP :
					{
						this.validatorSNMPv3Radio.IsValid = false;
						string strMessage = LangObject.getString(LangID, strErrDetails);
						errorMesg = validatorSNMPv3Radio.ErrorMessage = genErrorText(strMessage, IconType.Error);
					}
						break;
					case Obrefen.CWW.Discovery.enumSNMPv3ValidationReturnCode.no_read_SNMP :
					{
						this.validatorSNMPv3Radio.IsValid = false;
						string strMessage = LangObject.getString(LangID, strErrDetails);
						errorMesg = validatorSNMPv3Radio.ErrorMessage = genErrorText(strMessage, IconType.Error);
					}
						break;
					case Obrefen.CWW.Discovery.enumSNMPv3ValidationReturnCode.no_access :
					{
						this.validatorUserName.IsValid = false;
						string strMessage = LangObject.getString(LangID, strErrDetails);
						errorMesg = validatorUserName.ErrorMessage = genErrorText(strMessage, IconType.Error);
					}
						break;
					case Obrefen.CWW.Discovery.enumSNMPv3ValidationReturnCode.auth_failure :
					{
						if(radioSNMPPasswords.Checked)
						{
							this.validatorAuthPassword.IsValid = false;
							string strMessage = LangObject.getString(LangID, strErrDetails);
							errorMesg = validatorAuthPassword.ErrorMessage = genErrorText(strMessage, IconType.Error);
						}
						else
						{
							this.validatorAuthenticationKey.IsValid = false;
							string strMessage = LangObject.getString(LangID, strErrDetails);
							errorMesg = validatorAuthenticationKey.ErrorMessage = genErrorText(strMessage, IconType.Error);
						}
					}
						break;
					case Obrefen.CWW.Discovery.enumSNMPv3ValidationReturnCode.encrypt_failure :
					{
						if(radioSNMPPasswords.Checked)
						{
							this.validatorEncryptPassword.IsValid = false;
							string strMessage = LangObject.getString(LangID, strErrDetails);
							errorMesg = validatorEncryptPassword.ErrorMessage = genErrorText(strMessage, IconType.Error);
						}
						else
						{
							this.validatorEncryptionKey.IsValid = false;
							string strMessage = LangObject.getString(LangID, strErrDetails);
							errorMesg = validatorEncryptionKey.ErrorMessage = genErrorText(strMessage, IconType.Error);
						}
					}
						break;
					case Obrefen.CWW.Discovery.enumSNMPv3ValidationReturnCode.context_failure :
					{
						this.validatorContextName.IsValid = false;
						string strMessage = LangObject.getString(LangID, strErrDetails);
						errorMesg = validatorContextName.ErrorMessage = genErrorText(strMessage, IconType.Error);
					}
						break;
				}

				// Any code other than no_error returns false, including codes not handled in the
				// switch; for those, errorMesg stays empty and no validator is marked.
				return res == Obrefen.CWW.Discovery.enumSNMPv3ValidationReturnCode.no_error;

			}//-- SNMP V3 Validation
		}
		
		/// <summary>
		/// Shows an add-device status returned by the caller on the field it relates to. errMessage
		/// is used as given, not looked up as a resource key. Statuses not listed leave every
		/// validator unchanged.
		/// </summary>
		public void ValidateOnAddDeviceStatus ( Obrefen.CWW.Discovery.E_AddDeviceStatus status, string errMessage,
												ref CustomValidator baseValidator, string alternateAddress)
		{
			switch (status)
			{
				case E_AddDeviceStatus.Unknow_READ_Authentication:
					validatorGET.ErrorMessage = genErrorText(errMessage, IconType.Error);
					validatorGET.IsValid = false;
					break;
				case E_AddDeviceStatus.Unknow_WRITE_Authentication:
					validatorSET.ErrorMessage = genErrorText(errMessage, IconType.Error);
					validatorSET.IsValid = false;
					break;
				case E_AddDeviceStatus.Unknow_USER_NotExist:
					validatorUserName.ErrorMessage = genErrorText(errMessage, IconType.Error);
					validatorUserName.IsValid = false;
					break;

				case E_AddDeviceStatus.Unknow_User_AUTH_KEY_Authentication:
					validatorAuthenticationKey.ErrorMessage = genErrorText(errMessage, IconType.Error);
					validatorAuthenticationKey.IsValid = false;
					break;
					
				case E_AddDeviceStatus.Unknow_User_AUTH_PWD_Authentication:
					validatorAuthPassword.ErrorMessage = genErrorText(errMessage, IconType.Error);
					validatorAuthPassword.IsValid = false;
					break;
					
				case E_AddDeviceStatus.Unknow_User_PRIV_KEY_Authentication:
					validatorEncryptionKey.ErrorMessage = genErrorText(errMessage, IconType.Error);
					validatorEncryptionKey.IsValid = false;
					break;
					
				case E_AddDeviceStatus.Unknow_User_PRIV_PWD_Authentication:
					validatorEncryptPassword.ErrorMessage = genErrorText(errMessage, IconType.Error);
					validatorEncryptPassword.IsValid = false;
					break;

				case E_AddDeviceStatus.Unknow_CONTEXT_Not_Match:
					validatorContextName.ErrorMessage = genErrorText(errMessage, IconType.Error);
					validatorContextName.IsValid = false;
					break;

				case E_AddDeviceStatus.Unknow_READ_Failed_But_V3_Chosen:
				case E_AddDeviceStatus.Unknow_WRITE_Failed_But_V3_Chosen:
				case E_AddDeviceStatus.Lost_comm:
				case E_AddDeviceStatus.Timeout:

					validatorSNMPv3Radio.ErrorMessage = genErrorText(errMessage, IconType.Error);
					validatorSNMPv3Radio.IsValid = false;
					break;

				// For CommTimeout, alternateAddress is appended after the formatted message on the
				// caller's validator.
				case E_AddDeviceStatus.CommTimeout:
					baseValidator.ErrorMessage = genErrorText(errMessage, IconType.Error);
					baseValidator.ErrorMessage += alternateAddress;
					baseValidator.IsValid = false;
					break;

				// Every status in this group, Normal included, puts errMessage on baseValidator
				// and marks it invalid.
				case E_AddDeviceStatus.Normal:
				case E_AddDeviceStatus.INFO_SETTING_EXCLUDE:
				case E_AddDeviceStatus.WARN_EXCLUDE_FACTORING:
				case E_AddDeviceStatus.WARN_EXCLUDE_MFD:
				case E_AddDeviceStatus.WARN_EXCLUDE_NETWORK_SETTINGS:
				case E_AddDeviceStatus.WARN_EXCLUDE_NON_SCANNING_ADV_IMAGING:
				case E_AddDeviceStatus.WARN_EXCLUDE_ADVANCED_IMAGING: //if the device is in the list of the excluded models
				case E_AddDeviceStatus.SYSTEM_ERROR:
				{
					baseValidator.ErrorMessage = genErrorText(errMessage, IconType.Error);
					baseValidator.IsValid = false;
				}
					break;
			}
		}
		
		/// <summary>
		/// The key is trimmed, must be exactly the hex length for the selected hash, and must
		/// contain that many hex digits. Because the length already equals the count, the
		/// unanchored pattern must cover the whole key. For SHA1 (index 1), forty hex digits pass,
		/// 39 fail the length test, and 40 characters containing "g" fail the pattern.
		/// </summary>
		private bool ValidateKey(string strKey)
		{
			if( drp_MD5SHA1SHA256.SelectedIndex == 0)
			{
				Regex strKey_Regex = new Regex("[0-9A-Fa-f]{"+md5EncryptionKeyLength+"}");  
				string strTrimKey = strKey.Trim();

				//-- Key should be 32 characters length and conditioned by Regular Expression.
				if (strTrimKey.Length != md5EncryptionKeyLength)
				{
					return false;
				}

				if(!strKey_Regex.IsMatch(strTrimKey))
				{
					return false;
				}
			}
			else if(drp_MD5SHA1SHA256.SelectedIndex == 1)
			{
				Regex strKey_Regex = new Regex("[0-9A-Fa-f]{"+sha1EncryptionKeyLength+"}");  
				string strTrimKey = strKey.Trim();
				
				//-- Key should be 40 characters length and conditioned by Regular Expression.
				if (strTrimKey.Length != sha1EncryptionKeyLength)
				{
					return false;
				}
				
				if(!strKey_Regex.IsMatch(strTrimKey))
				{
					return false;
				}
			}
			else
			{
				Regex strKey_Regex = new Regex("[0-9A-Fa-f]{"+sha256EncryptionKeyLength+"}");  
				string strTrimKey = strKey.Trim();

				//-- Key should be 64 characters length and conditioned by Regular Expression.
				if (strTrimKey.Length != sha256EncryptionKeyLength)
				{
					return false;
				}
				
				if(!strKey_Regex.IsMatch(strTrimKey))
				{
					return false;
				}
			}
			return true;
		}
		
		/// <summary>
		/// Returns true for equal strings, compared exactly and case-sensitively, or for the pair
		/// written by SetupPageInConfigSetMode. Two empty strings count as equal, so callers check
		/// for empty first.
		/// </summary>
		private bool ValidatePassword(string strPassword, string strVerifyPassword)
		{
			if (strPassword == cstrDummyPassword1 && strVerifyPassword == cstrDummyPassword2)
			{
				return true;
			}

			if (strPassword != strVerifyPassword)
			{
				return false;
			}
		
			return true;
		}

		/// <summary>
		/// Same rule as ValidatePassword, but returns null on success or the resource key
		/// "SDE_PASSWORDS_ENTERED_DO" on mismatch, which Validate localizes.
		/// </summary>
		private string ValidateAdminPassword(string strPassword, string strVerifyPassword)
		{
			if (strPassword == cstrDummyPassword1 && strVerifyPassword == cstrDummyPassword2)
			{
				return null;
			}

			if (strPassword != strVerifyPassword)
			{
				return "SDE_PASSWORDS_ENTERED_DO";
			}
 
			return null;
		}
		
		private void SetupPageInDeviceMode()
		{
			this.radNoChange.Checked = true;
		}		

		/// <summary>
		/// Sets the ViewState copies that Page_Load restores into the admin password boxes when
		/// those boxes were inactive at the last render. blBlank chooses empty strings over the
		/// cstrDummyPassword1/cstrDummyPassword2 pair.
		/// </summary>
		private void InitDeviceAdminPasswordViewState(bool blBlank)
		{
			if (blBlank)
			{
				this.ViewState["txtCurPassword"] = this.ViewState["txtVerifyCurPassword"] = "";
			}
			else
			{
				this.ViewState["txtCurPassword"] = cstrDummyPassword1;
				this.ViewState["txtVerifyCurPassword"] = cstrDummyPassword2;
			}
		}

		/// <summary>
		/// Same pattern for the four SNMPv3 password boxes, which get the pair for field and
		/// confirmation on both authentication and encryption.
		/// </summary>
		private void InitSNMPV3PasswordsViewState(bool blBlank)
		{
			if (blBlank)
			{
				this.ViewState["txtAuthenticationPassword"] = "";
				this.ViewState["txtVerifyAuthenticationPassword"] = "";
				this.ViewState["txtEncryptionPassword"] = "";
				this.ViewState["txtVerifyEncryptionPassword"] = "";
			}
			else
			{
				this.ViewState["txtAuthenticationPassword"] = cstrDummyPassword1;
				this.ViewState["txtVerifyAuthenticationPassword"] = cstrDummyPassword2;
				this.ViewState["txtEncryptionPassword"] = cstrDummyPassword1;
				this.ViewState["txtVerifyEncryptionPassword"] = cstrDummyPassword2;
			}
		}

		/// <summary>
		/// Loads the config set's community strings by ConfigSetID_int and clears both ViewState
		/// password sets. If the passwords radio is already checked, it fills all four version 3
		/// password boxes with the pair, through their value attribute, and stores the same pair in
		/// ViewState.
		/// </summary>
		private void SetupPageInConfigSetMode()
		{
			SecurityConfigSetDB db = new SecurityConfigSetDB(this.Dsn);
			db.TemplateID = this.ConfigSetID_int;
			CommunityStringsEntity objCommunityStrings = db.GetPrinterCommuntiyStrings();

			this.InitDeviceAdminPasswordViewState(true);
			this.InitSNMPV3PasswordsViewState(true);

			txtGET.Text = objCommunityStrings.GetCommunityName;
			txtSET.Text = objCommunityStrings.SetCommunityName;
			txtTRAP.Text = objCommunityStrings.TrapCommunityName;

			if (this.radioSNMPPasswords.Checked)
			{
				// The value attribute is written directly so the browser shows content in these
				// boxes; the pair later passes ValidatePassword unchanged.
				this.txtAuthenticationPassword.Attributes["value"] = cstrDummyPassword1;
				this.txtVerifyAuthenticationPassword.Attributes["value"] = cstrDummyPassword2;
				this.txtEncryptionPassword.Attributes["value"] = cstrDummyPassword1;
				this.txtVerifyEncryptionPassword.Attributes["value"] = cstrDummyPassword2;
				this.InitSNMPV3PasswordsViewState(false);
			}
		}

		/// <summary>
		/// Runs only on the first request. Device and ConfigSet modes show the action radios and
		/// admin table, then run mode setup and EnableDlgCtrls. NewPrinter mode hides them with the
		/// trap row and defaults to version 1/2 with keys.
		/// </summary>
		private void Setup_Page()
		{
			
			this.slDatabaseOnlyNote.Text = LangObject.getString(LangID, "SDE_NEW_SETTINGS_WILL")
					+ "  " + LangObject.getString(LangID, "SDE_OPTION_SHOULD_BE");

			if (IsDeviceMode || IsConfigSetMode)
			{
				tblActionRadios.Visible = this.tblAdminUserAndPassword.Visible = true;
				if (IsDeviceMode)
				{
					this.SetupPageInDeviceMode();
				}
				else
				{
					this.SetupPageInConfigSetMode();
				}
				EnableDlgCtrls();

				// These flags must be stored here, because on every postback in Device or
				// ConfigSet mode Page_Load calls Equals on them and expects them to be present.
				this.ViewState[cstrViewStateDeviceAdminPassword] = (radChangeDatabaseAndDevice.Checked && radChangeDatabaseAndDevice.Enabled);
				this.ViewState[cstrViewStateSNMPV3Passwords] = radioSNMPPasswords.Checked && radioSNMPPasswords.Enabled;
			}
			else if (IsNewPrinterMode)
			{
				tblActionRadios.Visible = this.tblAdminUserAndPassword.Visible = this.trTRAP.Visible = false;
				radioSNMPv1v2.Checked = true;
				radioSNMPKeys.Checked = true;
				EnableDlgCtrls();
			}
		}
		
		#endregion

		#region WebControl Events

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Put user code to initialize the page here
			if (!this.Page.IsPostBack)
			{
				// Item values do not follow position (MD5 is "1", SHA1 "0"), but the code reads
				// SelectedIndex, so only the order of these Add calls matters.
				drp_MD5SHA1SHA256.Items.Add(new ListItem("MD5", (1).ToString()));
				drp_MD5SHA1SHA256.Items.Add(new ListItem("SHA1", (0).ToString()));
				drp_MD5SHA1SHA256.Items.Add(new ListItem("SHA256", (2).ToString()));
				drp_MD5SHA1SHA256.Attributes.Add("onChange", "KeyLengthChange();");

				drp_DESAES128AES256.Items.Add(new ListItem("DES", (0).ToString()));
				drp_DESAES128AES256.Items.Add(new ListItem("AES128", (1).ToString()));
				drp_DESAES128AES256.Items.Add(new ListItem("AES256", (2).ToString()));
				drp_MD5SHA1SHA256.Attributes.Add("onChange", "KeyLengthChange();");

				this.Setup_Page();
			}
			else
			{
				// On postback the controls' enabled state is recomputed from the posted radios
				// before any field value is restored.
				this.EnableDlgCtrls();

				this.drp_MD5SHA1SHA256.SelectedValue = this.drp_MD5SHA1SHA256.SelectedValue.ToString();

				// Each posted password is copied into the box's value attribute so the box still
				// shows what was typed after the round trip.
				txtAuthenticationPassword.Attributes["value"] = txtAuthenticationPassword.Text;
				txtVerifyAuthenticationPassword.Attributes["value"] = txtVerifyAuthenticationPassword.Text;

				this.drp_DESAES128AES256.SelectedValue = this.drp_DESAES128AES256.SelectedValue.ToString();

				txtEncryptionPassword.Attributes["value"] = txtEncryptionPassword.Text;
				txtVerifyEncryptionPassword.Attributes["value"] = txtVerifyEncryptionPassword.Text;

				txtCurPassword.Attributes["value"] = txtCurPassword.Text;
				txtVerifyCurPassword.Attributes["value"] = txtVerifyCurPassword.Text;

				// The stored flag says whether the admin boxes were active on the previous render.
				// If they were, the typed values are saved to ViewState. If not, the values kept
				// in ViewState are put back, so a "back" navigation still shows them. The flag is
				// then rewritten from the current radios.
				if (this.IsConfigSetMode || this.IsDeviceMode)
				{
					// password
					if (this.ViewState[cstrViewStateDeviceAdminPassword].Equals(true))
					{
						this.ViewState["txtCurPassword"] = txtCurPassword.Text;
						this.ViewState["txtVerifyCurPassword"] = txtVerifyCurPassword.Text;
					}
					else
					{
						//  User may hit back buttom, re-init textboxes
						if (this.ViewState["txtCurPassword"] != null)
						{
							txtCurPassword.Attributes["value"] = this.ViewState["txtCurPassword"].ToString();
						}
						if (this.ViewState["txtVerifyCurPassword"] != null)
						{
							txtVerifyCurPassword.Attributes["value"] = this.ViewState["txtVerifyCurPassword"].ToString();
						}
					}
					//
					// Update the current viewstate
					//
					this.ViewState[cstrViewStateDeviceAdminPassword] = (radChangeDatabaseAndDevice.Checked && radChangeDatabaseAndDevice.Enabled);

					// Snmp V3
					if (this.ViewState[cstrViewStateSNMPV3Passwords].Equals(true))
					{
						this.ViewState["txtAuthenticationPassword"] = txtAuthenticationPassword.Text;
						this.ViewState["txtVerifyAuthenticationPassword"] = txtVerifyAuthenticationPassword.Text;
						this.ViewState["txtEncryptionPassword"] = txtEncryptionPassword.Text;
						this.ViewState["txtVerifyEncryptionPassword"] = txtVerifyEncryptionPassword.Text;
						this.ViewState["drp_MD5SHA1SHA256"] = this.drp_MD5SHA1SHA256.SelectedValue.ToString();
						this.ViewState["drp_DESAES128AES256"] = this.drp_DESAES128AES256.SelectedValue.ToString();
					}
					else
					{
						if (this.ViewState["drp_MD5SHA1SHA256"] != null)
						{
							this.drp_MD5SHA1SHA256.Attributes["value"] = this.ViewState["drp_MD5SHA1SHA256"].ToString();
						}
						if (this.ViewState["txtAuthenticationPassword"] != null)
						{
							txtAuthenticationPassword.Attributes["value"] = this.ViewState["txtAuthenticationPassword"].ToString();
						}
						if (this.ViewState["txtVerifyAuthenticationPassword"] != null)
						{
							txtVerifyAuthenticationPassword.Attributes["value"] = this.ViewState["txtVerifyAuthenticationPassword"].ToString();
						}
						if (this.ViewState["drp_DESAES128AES256"] != null)
						{
							this.drp_DESAES128AES256.Attributes["value"] = this.ViewState["drp_DESAES128AES256"].ToString();
						}
						if (this.ViewState["txtEncryptionPassword"] != null)
						{
							txtEncryptionPassword.Attributes["value"] = this.ViewState["txtEncryptionPassword"].ToString();
						}
						if (this.ViewState["txtVerifyEncryptionPassword"] != null)
						{
							txtVerifyEncryptionPassword.Attributes["value"] = this.ViewState["txtVerifyEncryptionPassword"].ToString();
						}
					}
					//
					// Update the current viewstate
					//
					this.ViewState[cstrViewStateSNMPV3Passwords] = radioSNMPPasswords.Checked && radioSNMPPasswords.Enabled;
				} // IsDeviceMode
			} // IsPostBack
		}

		/// <summary>
		/// Adds autocomplete="off" to every password box just before rendering, so browsers are
		/// asked not to fill or remember them.
		/// </summary>
		protected override void OnPreRender(System.EventArgs e)
		{
			/* Turn off Autocomplete function - defect 14597*/
			txtCurPassword.Attributes.Add("autocomplete","off");
			txtVerifyCurPassword.Attributes.Add("autocomplete","off");
			txtEncryptionPassword.Attributes.Add("autocomplete","off");
			txtVerifyEncryptionPassword.Attributes.Add("autocomplete","off");
			txtAuthenticationPassword.Attributes.Add("autocomplete","off");
			txtVerifyAuthenticationPassword.Attributes.Add("autocomplete","off");
		}

		protected void Page_Init(object sender, System.EventArgs e)
		{
			InitializeComponent();
			// The ViewState holds typed passwords and the cstrDummyPassword1/cstrDummyPassword2
			// pair, so the page is asked to encrypt its view state.
			this.Page.RegisterRequiresViewStateEncryption();
		}

		#endregion

		#region Web_Designer_Generated_Code
		private void InitializeComponent()
		{
		}
		#endregion
	}
}
