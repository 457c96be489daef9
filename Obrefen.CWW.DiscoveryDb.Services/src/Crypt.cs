namespace Obrefen.CWW.DiscoveryDb.Services
{
    /// <summary>
    /// Decrypts the method security values the discovery database keeps encrypted, with the same
    /// key the data layer (Obrefen.CWW.Data) encrypts them with.
    /// </summary>
    internal static class Crypt
    {
        internal static string encryptString(string plain_text)
        {
            return Obrefen.CWW.Data.DataContext.Crypt.encryptString(plain_text);
        }

        internal static string decryptString(string cipher_text)
        {
            return Obrefen.CWW.Data.DataContext.Crypt.decryptString(cipher_text);
        }
    }
}
