/*
 * Signs and verifies text with RSA over a SHA-1 digest of its UTF-8 bytes, using PKCS#1 v1.5
 * formatting and keys supplied as XML strings, and passes signatures around as Base64.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace ALog.Domain.Common.Aplib.DigitalSignature
{
    class RSA_PKCS_1_1_5_Signature
    {
        /// <summary>
        /// The key XML must include the private part, because the formatter signs with it; the
        /// result is the Base64 of the raw signature bytes.
        /// </summary>
        internal string CreateSignature(string message, string signatureKey)
        {
            byte[] bytesCipherText = Encoding.UTF8.GetBytes(message);
            byte[] hash;
            using (var sha1 = new SHA1Managed())
            {
                hash = sha1.ComputeHash(bytesCipherText);
            }

            using (var rsa = new RSACryptoServiceProvider())
            {
                rsa.FromXmlString(signatureKey);
                var rsaf = new RSAPKCS1SignatureFormatter(rsa);
                // 入力の署名アルゴリズムを指定
                rsaf.SetHashAlgorithm("SHA1");

                byte[] signature = rsaf.CreateSignature(hash);

                return Convert.ToBase64String(signature);
            }
        }

        /// <summary>
        /// Recomputes the digest and checks it against the decoded signature; a signature that
        /// isn't valid Base64 makes FromBase64String throw rather than return false.
        /// </summary>
        internal bool VerifySignature(string message, string signature, string verificationKey)
        {
            byte[] bytesMsg = Encoding.UTF8.GetBytes(message);
            byte[] hash;
            using (var sha1 = new SHA1Managed())
            {
                hash = sha1.ComputeHash(bytesMsg);
            }

            using (var rsa = new RSACryptoServiceProvider())
            {
                rsa.FromXmlString(verificationKey);

                var rsad = new RSAPKCS1SignatureDeformatter(rsa);
                // 予想する署名アルゴリズムを指定
                rsad.SetHashAlgorithm("SHA1");
                // 検証実施
                bool result = rsad.VerifySignature(hash, Convert.FromBase64String(signature));

                return result;
            }
        }
    }
}
