using System.IO;
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// Decrypts encrypted bundles: AES-256-CBC with PKCS7 padding, the key being the SHA-256 of the
/// bundle config's key text, the data being the 16-byte IV followed by the cipher text.
/// </summary>
public class MyAesEncryptor
{
    private readonly byte[] key;

    public MyAesEncryptor(string key)
    {
        this.key = SHA256.HashData(Encoding.UTF8.GetBytes(key));
    }

    public byte[] Decrypt(byte[] data)
    {
        using (Aes aes = Aes.Create())
        {
            aes.Key = key;
            byte[] iv = new byte[16];
            System.Array.Copy(data, iv, 16);
            return aes.DecryptCbc(new System.ReadOnlySpan<byte>(data, 16, data.Length - 16), iv, PaddingMode.PKCS7);
        }
    }
}
