// Written from its callers (Common, Device, the DB and security classes): CWWLib's Crypt was not
// among the files. It hands the stored secrets to the product's string cipher,
// Obrefen.Security.Cryptography.Crypt, as CaldaNex.Utilities.Crypt does for the same registry values.
namespace Obrefen.CWW.CWWLib
{
    public static class Crypt
    {
        public static string encryptString(string plain_text)
        {
            return new Obrefen.Security.Cryptography.Crypt().EncryptString(plain_text);
        }

        public static string decryptString(string cipher_text)
        {
            return new Obrefen.Security.Cryptography.Crypt().DecryptString(cipher_text);
        }
    }
}
