/*
 * Interface for string encryption and decryption using a key and IV.
 */
using System.Security.Cryptography;

namespace SolvaNo
{
	public interface ISolvaNoAES256
    {
        string Encrypt(string text, string key, string iv);
        string Decrypt(string text, string key, string iv);
    }
}
