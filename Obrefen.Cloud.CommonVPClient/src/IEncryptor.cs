namespace Obrefen.Cloud.CommonVPClient
{
    /// <summary>
    /// Encrypts and decrypts data
    /// </summary>
    public interface IEncryptor
    {
        /// <summary>
        /// Each Decrypt overload reverses the Encrypt overload of the same type.
        /// </summary>
        byte[] Decrypt(byte[] encryptedBytes);

        string Decrypt(string encrypted);

        byte[] Encrypt(byte[] originalBytes);

        string Encrypt(string original);
    }
}
