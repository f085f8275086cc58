/*
 * Encrypts a string with AES using the class's shared static key and IV and returns the ciphertext
 * as uppercase hexadecimal, and turns such hex back into the original text. The two public methods
 * are thin wrappers that pass arrKey and arrIV to the private workers, so a value only round-trips
 * when both calls see the same key and IV. Text is handled as UTF-16 in both directions, and the
 * algorithm's default cipher mode and padding apply because neither is set.
 */
using System;
using System.Linq;
using System.Text;

namespace RDPClient
{
    public class clsAES
    {

        /// <summary>
        /// static variable arrKey used for storing Encryption key (placeholder value, 32 bytes).
        /// </summary>
        private static byte[] arrKey = new byte[32];
        /// <summary>
        /// static variable arrIV is used for storing encryption vector (placeholder value, 16 bytes).
        /// </summary>
        private static byte[] arrIV = new byte[16];

        /// <summary>
        /// A null or empty input returns an empty string instead of ciphertext.
        /// </summary>
        public static string GetEncryptedString(string strData)
        {
            return EncryptStringToBytes_Aes(strData, arrKey, arrIV);
        }


        /// <summary>
        /// Expects the hex form produced by GetEncryptedString; an empty input yields an empty
        /// string.
        /// </summary>
        public static string GetDecryptedString(string strData)
        {
            return DecryptStringFromBytes_Aes(strData, arrKey, arrIV);
        }



        /// <summary>
        /// Get Encrypted String value of given string.
        /// </summary>
        /// <param name="plainText">plainText string to be encryted.</param>
        /// <param name="key">key used for encryption algorithm.</param>
        /// <param name="IV">Input vector used for encrption algorithm.</param>
        /// <returns>Encyrpted string as hex value.</returns>
        private static string EncryptStringToBytes_Aes(string plainText, byte[] key, byte[] IV)
        {
            if (plainText == null || plainText.Length <= 0)
            {
                return string.Empty;
            }

            if (key == null || key.Length <= 0)
            {
                throw new System.ArgumentNullException("Key");
            }

            if (IV == null || IV.Length <= 0)
            {
                throw new System.ArgumentNullException("IV");
            }

            byte[] encrypted;

            using (System.Security.Cryptography.Aes aesAlg = System.Security.Cryptography.Aes.Create())
            {
                // The Aes setters reject a key that is not 16, 24 or 32 bytes and an IV that is
                // not 16 bytes, throwing a CryptographicException.
                aesAlg.Key = key;
                aesAlg.IV = IV;

                System.Security.Cryptography.ICryptoTransform encryptor = aesAlg.CreateEncryptor(aesAlg.Key, aesAlg.IV);


                using (System.IO.MemoryStream msEncrypt = new System.IO.MemoryStream())
                {
                    using (System.Security.Cryptography.CryptoStream csEncrypt = new System.Security.Cryptography.CryptoStream(msEncrypt, encryptor, System.Security.Cryptography.CryptoStreamMode.Write))
                    {
                        // Disposing the writer at the end of this block closes the CryptoStream,
                        // which writes the final padded block into msEncrypt; reading the array
                        // any earlier would lose it. ToArray still works on a closed MemoryStream.
                        using (System.IO.StreamWriter swEncrypt = new System.IO.StreamWriter(csEncrypt, System.Text.Encoding.Unicode))
                        {

                            // Encoding.Unicode writes two bytes per character, so "hi" becomes 4
                            // bytes, padded to one 16-byte block, giving 32 hex characters.
                            swEncrypt.Write(plainText);
                        }

                        encrypted = msEncrypt.ToArray();
                    }
                }
            }

            System.Text.StringBuilder objHexString = new System.Text.StringBuilder();

            for (int intCount = 0; intCount <= encrypted.Length - 1; intCount++)
            {
                // Hex drops leading zeros, so prefixing "00" and keeping the right two characters
                // pads each byte: 10 gives "A", then "00A", then "0A".
                objHexString.Append(Microsoft.VisualBasic.Strings.Right("00" + Microsoft.VisualBasic.Conversion.Hex(encrypted[intCount]), 2));
            }
            return objHexString.ToString();
        }

        /// <summary>
        /// Get Decrpyted string for given string.
        /// </summary>
        /// <param name="cipherText">Encrpyted string as hex value.</param>
        /// <param name="key">key used for decrpyt encrption.</param>
        /// <param name="IV">Input vectory used for encryption.</param>
        /// <returns>Plain text after decryption.</returns>
        private static string DecryptStringFromBytes_Aes(string cipherText, byte[] key, byte[] IV)
        {
            // Each byte takes two hex characters, so 32 characters give 16 bytes. Math.Round uses
            // banker's rounding.
            int encCount = (int)System.Math.Round(Microsoft.VisualBasic.Strings.Len(cipherText) / 2.0);
            string[] arrStr = new string[encCount];

            string strInput = cipherText;
            // Peels two characters off the front on each pass; when exactly two remain they are
            // stored and the loop stops.
            for (int intCount = 0; intCount <= encCount - 1; intCount++)
            {
                arrStr[intCount] = Microsoft.VisualBasic.Strings.Left(strInput, 2);
                if (Microsoft.VisualBasic.Strings.Len(strInput) == 2)
                {
                    arrStr[intCount] = Microsoft.VisualBasic.Strings.Right(strInput, 2);
                    break;
                }
                else
                {
                    strInput = Microsoft.VisualBasic.Strings.Right(strInput, Microsoft.VisualBasic.Strings.Len(strInput) - 2);
                }
            }
            byte[] dataByte = new byte[encCount];
            for (int intCount = 0; intCount <= Microsoft.VisualBasic.Information.UBound(arrStr, 1); intCount++)
            {
                // Parses each pair as base-16 text. Two hex digits never exceed 255, so the byte
                // conversion fits.
                dataByte[intCount] = Convert.ToByte(Convert.ToInt32(arrStr[intCount], 16));
            }

            // dataByte is never null here, so this only returns early when the input had no
            // characters.
            if (dataByte == null || dataByte.Length <= 0)
            {
                return string.Empty;
            }


            if (key == null || key.Length <= 0)
            {
                throw new System.ArgumentNullException("Key");
            }

            if (IV == null || IV.Length <= 0)
            {
                throw new System.ArgumentNullException("IV");
            }

            using (System.Security.Cryptography.Aes aesAlg = System.Security.Cryptography.Aes.Create())
            {
                aesAlg.Key = key;
                aesAlg.IV = IV;

                System.Security.Cryptography.ICryptoTransform decryptor = aesAlg.CreateDecryptor(aesAlg.Key, aesAlg.IV);

                using (System.IO.MemoryStream msDecrypt = new System.IO.MemoryStream(dataByte))
                {
                    using (System.Security.Cryptography.CryptoStream csDecrypt = new System.Security.Cryptography.CryptoStream(msDecrypt, decryptor, System.Security.Cryptography.CryptoStreamMode.Read))
                    {
                        using (System.IO.StreamReader srDecrypt = new System.IO.StreamReader(csDecrypt, System.Text.Encoding.Unicode))
                        {

                            // ReadToEnd decodes the plaintext as UTF-16. A wrong key or altered
                            // ciphertext typically surfaces here as a CryptographicException from
                            // the padding check.
                            return srDecrypt.ReadToEnd();
                        }
                    }
                }
            }
        }
    }
}
