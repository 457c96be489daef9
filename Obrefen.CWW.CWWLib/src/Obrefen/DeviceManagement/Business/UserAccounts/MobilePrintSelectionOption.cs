// CWWLib's MobilePrintSelectionOption (not among the files), written from UserManager, its only caller: how an
// LDAP customer import sets the imported users' mobile printing (CustomerImportLdapSettings.MobilePrintSettingLdap).
// The setting's default 0 is none of these, so by default an import leaves mobile printing as it is.
namespace Obrefen.CWW.CWWLib
{
    public enum MobilePrintSelectionOption
    {
        /// <summary>Mobile printing is turned on for every imported user.</summary>
        SpecificUser = 1,
        /// <summary>Mobile printing is turned off for the imported users.</summary>
        ImportedUsers = 2,
        /// <summary>Mobile printing follows the value read from the directory attribute.</summary>
        LdapAttributeValue = 3
    }
}
