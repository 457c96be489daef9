namespace MimeZo.SecurityProvider.Secure
{
    /// <summary>
    /// Encrypts and decrypts the scheduler's stored secrets (connection string, event account
    /// passwords) with the product's string cipher, Obrefen.Security.Cryptography.Crypt.
    /// </summary>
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
