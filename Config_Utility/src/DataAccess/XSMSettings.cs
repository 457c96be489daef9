using System;
using System.Windows.Forms;
using System.Security;
using Obrefen.GARDETRA.WinFormsControls;
using Obrefen.GARDETRA.XDM.Utils;
using Obrefen.CWW.CWWLib;
using MimeZo.SecurityProvider;

namespace Config_Utility.DataAccess
{
  /// <summary>
  /// Singleton class managing the Service Manager Settings in the Configuration Utility.
  /// </summary>
  public sealed class XSMSettings
  {
    /// <summary>
    /// This depends on GlobalSettings being available when the first instance is built, because the
    /// field is set then.
    /// </summary>
    private GlobalSettings m_GlobalSettings = GlobalSettings.getInstance();

    private static XSMSettings m_XSMSettings;

    /// <summary>
    /// Used to enable/disable certificate-based authentication for Service Manager.
    /// </summary>
    public bool gs_EnableCertificateBasedAuthentication
    {
      get
      {
        // Convert.ToBoolean throws FormatException unless the stored text is "True" or "False",
        // ignoring case; a null value reads as false.
        return Convert.ToBoolean(m_GlobalSettings.getValue("gs_EnableCertificateBasedAuthentication"));
      }
      set
      {
        m_GlobalSettings.setValue("gs_EnableCertificateBasedAuthentication", Convert.ToString(value));
      }
    }

    /// <summary>
    /// Stores the certificate for cert. based authentication with Service Manager.
    /// </summary>
    public string gs_CertificateName
    {
      get
      {
        return m_GlobalSettings.getValue("gs_CertificateName");
      }
      set
      {
        m_GlobalSettings.setValue("gs_CertificateName", Convert.ToString(value));
      }
    }

    /// <summary>
    /// Returns the address of the asset mgr.
    /// </summary>
    public string XSMUrl
    {
      get
      {
        return m_GlobalSettings.getValue("gs_assetMgrURL");
      }
    }

    /// <summary>
    /// Returns the certificate password used with Asset Mgr cert. based authentication
    /// stored in the global settings
    /// </summary>
    public SecureString gs_CertificatePW
    {
      get
      {
        // The password is stored encrypted, and is decrypted to plain text in memory before being
        // wrapped in a SecureString.
        return SecurityCommon.ConvertToSecureString(Crypt.decryptString(m_GlobalSettings.getValue("gs_CertificatePW")));
      }
      set
      {
        m_GlobalSettings.setValue("gs_CertificatePW", Crypt.encryptString(SecurityCommon.ConvertToUnsecureString(value)));
      }
    }

    /// <summary>
    /// Returns this class instance - this class uses the singleton pattern.
    /// </summary>
    /// <returns>XSMSettings instance</returns>
    public static XSMSettings getInstance()
    {
      // Lazy singleton with no locking; it is meant for the single UI thread.
      if (m_XSMSettings == null)
      {
        m_XSMSettings = new XSMSettings();
      }
      return m_XSMSettings;
    }
  }
}
