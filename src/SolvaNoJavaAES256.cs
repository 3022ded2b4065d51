/*
 * Encrypts and decrypts strings with AES in CBC mode with PKCS7 padding, turning UTF-8 text into
 * Base64 ciphertext and back. Each call builds its own cipher from ASCII key and IV strings, so no
 * state is shared; Decrypt reverses Encrypt only with the same key and IV.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.Runtime.InteropServices;

namespace SolvaNo
{

    /// <summary>
    /// COM clients see only ISolvaNoAES256, not a generated class interface.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class SolvaNoAES256 : ISolvaNoAES256
    {

        public string Encrypt(string text, string key, string iv)
        {
            byte[] txtToEncrypt = System.Text.UTF8Encoding.UTF8.GetBytes(text);

            var aes256 = new System.Security.Cryptography.AesCryptoServiceProvider();
            aes256.BlockSize = 128;
            aes256.KeySize = 256;
            // The Key setter takes the byte length, so 32 characters give AES-256, 16 or 24 a
            // smaller key, and other lengths throw.
            aes256.Key = System.Text.ASCIIEncoding.ASCII.GetBytes(key);
            // The IV must be exactly 16 ASCII characters, one block, or the setter throws.
            aes256.IV = System.Text.ASCIIEncoding.ASCII.GetBytes(iv);
            aes256.Padding = System.Security.Cryptography.PaddingMode.PKCS7;
            aes256.Mode = System.Security.Cryptography.CipherMode.CBC;

            var cryptoTransform = aes256.CreateEncryptor(aes256.Key, aes256.IV);

            // PKCS7 pads to whole blocks: 5 UTF-8 bytes become 16, which is 24 Base64 characters.
            byte[] encryptedText = cryptoTransform.TransformFinalBlock(txtToEncrypt, 0, txtToEncrypt.Length);
            cryptoTransform.Dispose();

            return Convert.ToBase64String(encryptedText);
        }

        public string Decrypt(string text, string key, string iv)
        {
            // The input must be valid Base64 whose decoded length is a multiple of 16.
            byte[] txtToDecrypt = Convert.FromBase64String(text);

            var aes256 = new System.Security.Cryptography.AesCryptoServiceProvider();
            aes256.BlockSize = 128;
            aes256.KeySize = 256;
            aes256.Key = System.Text.ASCIIEncoding.ASCII.GetBytes(key);
            aes256.IV = System.Text.ASCIIEncoding.ASCII.GetBytes(iv);
            aes256.Padding = System.Security.Cryptography.PaddingMode.PKCS7;
            aes256.Mode = System.Security.Cryptography.CipherMode.CBC;

            var cryptoTransform = aes256.CreateDecryptor(aes256.Key, aes256.IV);

            byte[] decryptedText = cryptoTransform.TransformFinalBlock(txtToDecrypt, 0, txtToDecrypt.Length);
            cryptoTransform.Dispose();

            return System.Text.UTF8Encoding.UTF8.GetString(decryptedText);
        }
    }
}
