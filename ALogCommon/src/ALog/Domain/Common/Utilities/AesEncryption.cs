/*
 * Encrypts and decrypts strings with AES, using a key and IV that the constructor derives once
 * from a salt and password with PBKDF2 at 1000 iterations. Encrypt pushes the text through a
 * CryptoStream into memory and returns Base64. Decrypt reverses that path and returns null when
 * the input is not Base64 or when decryption throws a CryptographicException. Both directions read
 * the same CommonKey, so ciphertext only decrypts with an instance built from the same key length,
 * salt and password.
 */
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace ALog.Domain.Common.Utilities
{
    public class AesEncryption
    {
        private readonly CommonKey commonKey;

        /// <summary>
        /// keyLength is in bits, so 256 yields a 32-byte key. Derivation happens here, which means
        /// the 1000 PBKDF2 iterations are paid once per instance rather than once per call.
        /// </summary>
        public AesEncryption(int keyLength, string salt, string password)
        {
            commonKey = GenerateKey(keyLength, salt, password, 128);
        }

        public string Encrypt(string plainText)
        {
            var encryptedBytes = EncryptToBytes(plainText, commonKey);
            return System.Convert.ToBase64String(encryptedBytes);
        }
        
        public string Decrypt(string cipherText)
        {
            byte[] cipherTextBytes;
            try
            {
                // A null cipherText is not caught here: FromBase64String throws
                // ArgumentNullException for it, and that exception propagates to the caller.
                cipherTextBytes = System.Convert.FromBase64String(cipherText);
            }
            catch (System.FormatException)
            {
                return null;
            }

            try
            {
                // Failures that surface as CryptographicException, such as invalid padding after
                // decrypting with a different key, become null. Other exception types propagate.
                return DecryptFromBytes(cipherTextBytes, commonKey);
            }
            catch (CryptographicException)
            {
                return null;
            }
        }
        
      private byte[] EncryptToBytes(string plainText, CommonKey key)
      {
          MemoryStream     ms     = null;
          CryptoStream     cs     = null;
          StreamWriter     sw     = null;
          RijndaelManaged  aesAlg = null;
          byte[]           encrypted;

          try
          {
              // Apart from key and IV, RijndaelManaged keeps its defaults of 128-bit blocks, CBC
              // mode and PKCS7 padding. DecryptFromBytes relies on those same defaults.
              aesAlg     = new RijndaelManaged();
              aesAlg.Key = key.Key;
              aesAlg.IV  = key.IV;

              var encryptor = aesAlg.CreateEncryptor(aesAlg.Key, aesAlg.IV);

              ms = new MemoryStream();
              cs = new CryptoStream(ms, encryptor, CryptoStreamMode.Write);
              // A StreamWriter with no encoding argument writes UTF-8 without a byte-order mark,
              // and the StreamReader in DecryptFromBytes reads UTF-8 by default, so the pair
              // round-trips.
              sw = new StreamWriter(cs);

              //Write all data to the stream.
              sw.Write(plainText);
          }
          finally
          {
              // Clean things up.

              // Close the streams.
              if (sw != null) sw.Close();
              // Closing the writer flushes it into the CryptoStream and closes that stream too,
              // which writes the final padded block. Only after this does the memory stream hold
              // the complete ciphertext, which is why ToArray is read after the finally block; a
              // closed MemoryStream still allows it.
              if (cs != null) cs.Close();
              if (ms != null) ms.Close();
              if (aesAlg != null) aesAlg.Clear();
          }

          // Return the encrypted bytes from the memory stream.
          encrypted = ms.ToArray();
          return encrypted;
      }

      private string DecryptFromBytes(byte[] cipherText, CommonKey key)
      {
          // Create an RijndaelManaged object
          // with the specified key and IV.
          using (var aesAlg = new RijndaelManaged())
          {
              aesAlg.Key = key.Key;
              aesAlg.IV  = key.IV;

              // Create a decrytor to perform the stream transform.
              var decryptor = aesAlg.CreateDecryptor(aesAlg.Key, aesAlg.IV);

              // Create the streams used for decryption.
              using (var msDecrypt = new MemoryStream(cipherText))
              {
                  using (var csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read))
                  {
                      using (var srDecrypt = new StreamReader(csDecrypt))
                      {
                          // Read the decrypted bytes from the decrypting stream
                          // and place them in a string.
                          return srDecrypt.ReadToEnd();
                      }
                  }
              }
          }
      }

      /// <summary>
      /// Key and IV are read in sequence from one PBKDF2 output stream: the first keyLength/8 bytes
      /// form the key and the next blockSize/8 (16) bytes form the IV. Swapping the two GetBytes
      /// calls, or changing the iteration count, changes both values and makes existing ciphertext
      /// undecryptable.
      /// </summary>
      CommonKey GenerateKey(int keyLength, string salt, string password, int blockSize)
      {
          var saltBytes  = Encoding.UTF8.GetBytes(salt);
          var derivative = new Rfc2898DeriveBytes(password, saltBytes);
          derivative.IterationCount = 1000;
          var key = derivative.GetBytes(keyLength / 8);
          var iv  = derivative.GetBytes(blockSize / 8);

          return new CommonKey(key, iv);
      }

      class CommonKey
      {
          internal byte[] Key { get; private set; }
          internal byte[] IV { get; private set; }

          internal CommonKey(byte[] key, byte[] iv)
          {
              Key = key;
              IV = iv;
          }
      }
    }
}
