namespace MimeZo.Domain
{
    /// <summary>
    /// Encrypts the credentials a deployment task keeps, with the product's shared string cipher.
    /// </summary>
    public static class Crypt
    {
        public static string encryptString(string plain_text)
        {
            return CaldaNex.Utilities.Crypt.encryptString(plain_text);
        }

        public static string decryptString(string cipher_text)
        {
            return CaldaNex.Utilities.Crypt.decryptString(cipher_text);
        }
    }
}
