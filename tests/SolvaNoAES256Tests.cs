/*
 * Checks that SolvaNoAES256 matches fixed Base64 ciphertexts under one shared key and IV in both
 * directions, including non-ASCII text, and that decrypting with another key throws
 * CryptographicException.
 */
using System.Security.Cryptography;
using Xunit;

namespace SolvaNo
{
    // Expected ciphertexts come from: openssl enc -aes-256-cbc -K <key as hex> -iv <iv as hex> -base64
    public class SolvaNoAES256Tests
    {
        const string Key = "0123456789abcdef0123456789abcdef";
        const string IV = "abcdef9876543210";
        readonly ISolvaNoAES256 aes256 = new SolvaNoAES256();

        [Fact]
        public void EncryptAgreesWithOpenssl()
        {
            Assert.Equal("DfEqOqyhMvD1C5o9v1fhvQ==", aes256.Encrypt("Hello, World!", Key, IV));
            Assert.Equal("cxeBy08EpIepYlpK4pIrkw==", aes256.Encrypt("Grüße, Zoë", Key, IV));
        }

        [Fact]
        public void DecryptAgreesWithOpenssl()
        {
            // A 16-character plaintext gives a 44-character Base64 ciphertext: a whole extra
            // padding block that decryption must strip.
            Assert.Equal("Sixteen byte txt", aes256.Decrypt("hjAN39DmJ33qT/lhGmUO68MZQytyRnMzx4QAsmNm5H0=", Key, IV));
            Assert.Equal("Grüße, Zoë", aes256.Decrypt("cxeBy08EpIepYlpK4pIrkw==", Key, IV));
        }

        [Fact]
        public void DecryptWithWrongKeyThrows()
        {
            // Relies on the wrong key producing invalid padding for this ciphertext.
            Assert.Throws<CryptographicException>(() => aes256.Decrypt("DfEqOqyhMvD1C5o9v1fhvQ==", "fedcba9876543210fedcba9876543210", IV));
        }
    }
}
