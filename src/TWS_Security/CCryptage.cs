/*
 * Encrypts and decrypts UTF-8 strings with AES in CBC mode. The 32-byte key is the SHA-256 hash of
 * a secret. Each encryption draws a fresh random 16-byte IV and returns Base64 of the IV followed
 * by the ciphertext. The same text therefore gives a different result each time, and decryption
 * splits this layout back apart.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace TWS_Security
{
    /// <summary>
    ///     Encrypte les chaînes en AES-256, avec une clé dérivée d'un secret.
    /// </summary>
    public class CCryptage : ICryptage
    {
        #region Champs

        private readonly byte[] _key;

        #endregion


        #region Constructeurs

        /// <summary>
        ///     Dérive la clé du secret (SHA-256 de ses octets UTF-8).
        /// </summary>
        public CCryptage(string secret)
        {
            _key = SHA256.HashData(Encoding.UTF8.GetBytes(secret));
        }

        #endregion


        #region Methodes

        public string EncrypterChaine(string Chaine)
        {
            using Aes aes = Aes.Create();
            aes.Key = _key;
            byte[] iv = RandomNumberGenerator.GetBytes(16);
            byte[] crypte = aes.EncryptCbc(Encoding.UTF8.GetBytes(Chaine), iv);
            return Convert.ToBase64String([.. iv, .. crypte]);
        }

        public string DecrypterChaine(string ChaineCrypte)
        {
            byte[] donnees = Convert.FromBase64String(ChaineCrypte);
            using Aes aes = Aes.Create();
            aes.Key = _key;
            // The first 16 bytes are the IV and the rest is the ciphertext. Input that is not
            // Base64 or is shorter than 16 bytes throws.
            return Encoding.UTF8.GetString(aes.DecryptCbc(donnees.AsSpan(16), donnees.AsSpan(0, 16)));
        }

        public string DecrypterChaineOuPas(string chaineCrypte)
        {
            try
            {
                return DecrypterChaine(chaineCrypte);
            }
            catch (Exception)
            {
                // Any failure returns the input unchanged, so plain text passes through and
                // callers cannot tell it from a decrypted value.
                return chaineCrypte;
            }
        }

        #endregion
    }
}
