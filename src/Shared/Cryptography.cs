/*
 * Encrypt_String derives a new AES key for each value from the fixed passphrase and a random salt,
 * then packs salt, IV and cipher text into one Base64 string. Decrypt_String cuts that string at
 * the same fixed offsets and rebuilds the key from the stored salt through CreateAes. Both methods
 * catch every exception and report it in rsMessage, leaving the output argument unchanged on
 * failure.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Shared
{
    /// <summary>
    /// Reversible encryption of the passwords the program keeps for mail accounts (AES-256; key
    /// derived from the program's passphrase with a random salt per value). The stored text is
    /// Base64 of salt, IV and cipher text. Results: 1 success, -1 failure with the reason.
    /// </summary>
    public static class Cryptography
    {
        private const string Passphrase = "Masters.MailAccounts.v1";
        private const int SaltSize = 16;
        /// <summary>
        /// Changing this count, the salt size or the passphrase makes every stored value
        /// undecryptable, because Decrypt_String rebuilds the key with the same inputs.
        /// </summary>
        private const int Iterations = 10000;

        public static int Encrypt_String(string sClearText, ref string rsEncrypted, ref string rsMessage)
        {
            try
            {
                byte[] aSalt = new byte[SaltSize];
                using (RandomNumberGenerator oRandom = RandomNumberGenerator.Create())
                    oRandom.GetBytes(aSalt);
                using (Aes oAes = CreateAes(aSalt))
                {
                    oAes.GenerateIV();
                    byte[] aClear = Encoding.UTF8.GetBytes(sClearText ?? string.Empty);
                    byte[] aCipher;
                    using (ICryptoTransform oEncryptor = oAes.CreateEncryptor())
                        aCipher = oEncryptor.TransformFinalBlock(aClear, 0, aClear.Length);
                    // The layout is 16 salt bytes, then the 16 IV bytes, then the cipher text.
                    // Example: a 5-byte password pads under PKCS7 to one 16-byte block, which
                    // gives 48 bytes and a 64-character Base64 string. An empty password still
                    // produces one full padding block, so it also gives 48 bytes.
                    byte[] aResult = new byte[SaltSize + oAes.IV.Length + aCipher.Length];
                    Buffer.BlockCopy(aSalt, 0, aResult, 0, SaltSize);
                    Buffer.BlockCopy(oAes.IV, 0, aResult, SaltSize, oAes.IV.Length);
                    Buffer.BlockCopy(aCipher, 0, aResult, SaltSize + oAes.IV.Length, aCipher.Length);
                    rsEncrypted = Convert.ToBase64String(aResult);
                }
                return 1;
            }
            catch (Exception ex)
            {
                rsMessage = ex.Message;
                return -1;
            }
        }

        public static int Decrypt_String(string sEncrypted, ref string rsClearText, ref string rsMessage)
        {
            try
            {
                byte[] aData = Convert.FromBase64String(sEncrypted ?? string.Empty);
                const int iIVSize = 16;
                // Every value Encrypt_String writes has at least one cipher block after the 32
                // header bytes, so 32 bytes or fewer cannot be such a value. A null or empty input
                // decodes to 0 bytes and is rejected here.
                if (aData.Length <= SaltSize + iIVSize)
                    throw new CryptographicException("The text is not an encrypted value.");
                byte[] aSalt = new byte[SaltSize];
                byte[] aIV = new byte[iIVSize];
                Buffer.BlockCopy(aData, 0, aSalt, 0, SaltSize);
                Buffer.BlockCopy(aData, SaltSize, aIV, 0, iIVSize);
                using (Aes oAes = CreateAes(aSalt))
                {
                    oAes.IV = aIV;
                    using (ICryptoTransform oDecryptor = oAes.CreateDecryptor())
                    {
                        byte[] aClear = oDecryptor.TransformFinalBlock(aData, SaltSize + iIVSize, aData.Length - SaltSize - iIVSize);
                        rsClearText = Encoding.UTF8.GetString(aClear);
                    }
                }
                return 1;
            }
            catch (Exception ex)
            {
                rsMessage = ex.Message;
                return -1;
            }
        }

        private static Aes CreateAes(byte[] aSalt)
        {
            Aes oAes = Aes.Create();
            oAes.KeySize = 256;
            oAes.Mode = CipherMode.CBC;
            oAes.Padding = PaddingMode.PKCS7;
            using (Rfc2898DeriveBytes oKey = new Rfc2898DeriveBytes(Passphrase, aSalt, Iterations))
                oAes.Key = oKey.GetBytes(32);
            return oAes;
        }
    }
}
