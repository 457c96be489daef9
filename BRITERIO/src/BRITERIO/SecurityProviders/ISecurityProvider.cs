/*
 * Defines the hashing, file-hashing and symmetric-encryption calls that the AES/SHA-256 and
 * DES/MD5 providers implement and that SecurityFactory hands out.
 */
namespace BRITERIO.SecurityProviders
{
    public interface ISecurityProvider
    {
        int GetHashLength();
        byte[] GetHash(byte[] bytes);
        string GetFileHash(string filePath);
        byte[] Encrypt(byte[] toEncode);
        byte[] Decrypt(byte[] toDecode);
    }
}
