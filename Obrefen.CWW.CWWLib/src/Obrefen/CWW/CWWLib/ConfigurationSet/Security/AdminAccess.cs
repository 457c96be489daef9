  using Obrefen.CWW.CWWLib;
  using Obrefen.CWW.Discovery.ConfigSet;
  using System;

  namespace Obrefen.CWW.CWWLib.ConfigurationSet.Security
  {
      public class AdminAccess : AdminAccessBase
      {
          SecurityService _SecurityService = null;
          private bool _IsPasswordSupported = true;
          public bool IsPasswordSupported
          {
              get
              {
                  return _IsPasswordSupported;
              }
              set
              {
                  _IsPasswordSupported = value;
              }
          }
          public override string AdminCodeword
          {
              get { return _AdminCodeword; }
              set
              {
                  // Empty input and the placeholder value are ignored, so the stored encrypted
                  // value stays as it was; only real input is encrypted here before it is compared
                  // and kept.
                  if (value != "" && value != PwPlaceholder)
                  {
                      string tmp_val = Common.Encrypt(value);
                      // Once _Changed is true it stays true; otherwise it turns true only when the
                      // newly encrypted value differs from the stored one.
                      _Changed = _Changed != true ? !tmp_val.Equals(_AdminCodeword) : _Changed;
                      _AdminCodeword = tmp_val;
                  }
              }
          }

          public override string CurrentAdminPassword
          {
              get { return _CurrentAdminPW; }
              set
              {
                  if (value != "" && value != PwPlaceholder)
                  {
                      // Same rule as AdminCodeword: the value is encrypted on set, so the getter
                      // returns the encrypted form, never the plain text.
                      string tmp_val = Common.Encrypt(value);
                      _Changed = _Changed != true ? !tmp_val.Equals(_CurrentAdminPW) : _Changed;
                      _CurrentAdminPW = tmp_val;
                  }
              }
          }
          public AdminAccess(CommunicationSystem comm)
          {
              mCommunicationSystem = comm;
          }

          public AdminAccess(long printerID, CommunicationSystem comm)
          {
              mCommunicationSystem = comm;
              PrinterID = printerID;
              // Loads the current settings from the device as soon as the printer is known, so a
              // new instance reflects the device state.
              LoadFromDevice();
          }

          public AdminAccess(Guid adminAccesID, CommunicationSystem comm)
              : base(adminAccesID)
          {
              mCommunicationSystem = comm;
              // The base default -1 stays when no row was read or the column was null; it is
              // mapped to 0 here so a loaded set always carries a usable mode.
              if (_UserAccessMode == -1) _UserAccessMode = 0;
          }

          public AdminAccess(int policyId, CommunicationSystem comm)
              : base(policyId)
          {
              mCommunicationSystem = comm;
              if (_UserAccessMode == -1) _UserAccessMode = 0;
          }

          public override void Copy()
          {
              // A fresh ID is set before base.Copy so the copy is saved as a new row instead of
              // overwriting the source row.
              AdminAccessID = Guid.NewGuid();
              base.Copy();
          }

          protected override void SaveToDevice()
          {
              ErrorLog _log = ErrorLog.getInstance();
              if (_SecurityService == null)
                  _SecurityService = SecurityService;
              ConfigSetApplyResult = SecurityManager.AdminAccessUpdateDevice(this, ref _SecurityService, false, false, false);
          }

          protected override void LoadFromDevice()
          {
              // With no service there is nothing to read, so every field keeps its current value.
              if (SecurityService == null) return;
              _UserAccessMode = (int)SecurityService.DevicePasswordService.DevAdminUserAccessMode;
              if (SecurityService.DevicePasswordService.UserName != null) _AdminUserName = SecurityService.DevicePasswordService.UserName;
              _IsPasswordSupported = SecurityService.DevicePasswordService.IsSupported;

              _PassResetEnabled = SecurityService.PasswordResetPolicyService.PasswordResetIsEnabledIsSupported;
              // The value is read only when the device reports support; otherwise _PassResetValue
              // keeps its earlier value.
              if (_PassResetEnabled) _PassResetValue = SecurityService.PasswordResetPolicyService.PasswordResetIsEnabled;

              _DisablePromptToChangeDefaultAdminEnabled = SecurityService.DisablePromptToChngDefaultAdminPswdService.DisablePromptToChngDfltAdminPswdIsSupported;
              if (_DisablePromptToChangeDefaultAdminEnabled)
              {
                  _DisablePromptToChangeDefaultAdminValue = SecurityService.DisablePromptToChngDefaultAdminPswdService.DisablePromptToChngDfltAdminPswd;
              }

              _MinPasswordLengthEnabled = SecurityService.PasswordMinLenService.PasswordMinLenthIsSupported;
              if (_MinPasswordLengthEnabled) _MinPasswordLengthValue = SecurityService.PasswordMinLenService.PasswordMinLength;

              // The stored history can overwrite the user name and codeword read from the device,
              // so this call must stay last.
              GetHistoryFromDB();
          }
      }
  }
