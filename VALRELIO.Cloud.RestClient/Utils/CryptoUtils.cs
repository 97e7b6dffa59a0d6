/*
 * Provides RSA encryption and MD5-based signature checks against one embedded public key, plus a
 * 3DES encryption that turns a text seed into a key and IV by chained SHA-1 hashing.
 * Encrypt3DES(string, string) drives the 3DES path: it encodes both strings as UTF-8 and derives
 * key and IV through GetKeyAndIV and GetMD5Value. It then encrypts a random 8-byte prefix followed
 * by the plaintext and returns the result as uppercase hex. The static SHA-1 instance and random
 * generator are shared by all callers, and hashing on the SHA-1 instance is done under a lock.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;
namespace VALRELIO.Cloud.RestClient.Utils
{
    public class CryptoUtils
    {
        /// <summary>
        /// Shared by all threads; GetMD5Value locks on this object around each hash.
        /// </summary>
        private static SHA1 _sha1 = SHA1.Create();

        private static RandomNumberGenerator _randomGenerater = RandomNumberGenerator.Create();

        /// <summary>
        /// Public key in .NET XML form, used by both RSAEncode and Verfiy; no private key is held
        /// here, so this class can encrypt and verify but not decrypt or sign.
        /// </summary>
        private const string PUBLIC_KEY = "<RSAKeyValue><Modulus>ljuW7+EZzG+SKR1n42rruFLf42GA+Cb1HG7iCNhILj2rXCraiZ0Vrie1UMrQh+WZ9yv9rqrLN5KmHXvQo7IBHwkitskNqy3vnq4KnYy0iaTZnMLwUEVwfy71yg+7oOCelDWd7Enk6WpsVeMxPMxbCcZhk2cHkxZjJzXit6WI2+c=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";

        public static string RSAEncode(string data)
        {
            var rsa = new RSACryptoServiceProvider();
            rsa.FromXmlString(PUBLIC_KEY);
            var encode = new UTF8Encoding(encoderShouldEmitUTF8Identifier: false);

            var dataBytes = encode.GetBytes(data);
            // false selects PKCS#1 v1.5 padding rather than OAEP; the UTF-8 bytes must be at least
            // 11 bytes shorter than the key modulus, or Encrypt throws CryptographicException.
            dataBytes = rsa.Encrypt(dataBytes, false);

            return Convert.ToBase64String(dataBytes);
        }

        public static bool Verfiy(string data, string signData)
        {
            var rsa = new RSACryptoServiceProvider();
            rsa.FromXmlString(PUBLIC_KEY);

            var rsaFormatter = new RSAPKCS1SignatureDeformatter(rsa);

            // Must match the digest computed below, because the signature is checked over the MD5
            // hash of the UTF-8 data.
            rsaFormatter.SetHashAlgorithm("MD5");

            // Throws FormatException when signData is not valid Base64.
            byte[] signBytes = System.Convert.FromBase64String(signData);

            var md5 = new MD5CryptoServiceProvider();
            var inputBytes = System.Text.Encoding.UTF8.GetBytes(data);
            var hashBytes = md5.ComputeHash(inputBytes);

            return rsaFormatter.VerifySignature(hashBytes, signBytes);
        }

        /// <summary>
        /// XORs each UTF-16 code unit with a value from 0 to 14 and writes it as four lowercase hex
        /// digits, prefixed by that value as one hex digit; e.g. seed 5 and 'A' (0x41) give "5" +
        /// "0044" = "50044".
        /// </summary>
        private static string TCsEncrypt(string content)
        {
            int key = DateTime.Now.Millisecond;
            Random r = new Random(key);
            int seed = r.Next(15);
            int l = content.Length;
            string code = "";
            for (int i = 0; i < l; i++)
            {
                string ss = Convert.ToString((int)content[i] ^ seed, 16);
                code += ss.PadLeft(4, '0');
            }
            string codeseed = Convert.ToString(seed, 16);
            return codeseed + code;

        }


        public static string Encrypt3DES(string plainText, string seed)
        {
            byte[] plainBytes = Encoding.UTF8.GetBytes(plainText);
            byte[] des3SeedBytes = Encoding.UTF8.GetBytes(seed);

            byte[] des3KeyBytes;
            byte[] des3IVBytes;
            GetKeyAndIV(des3SeedBytes, out des3KeyBytes, out des3IVBytes);

            return ConvertBytesToString(Encrypt3DES(plainBytes, des3KeyBytes, des3IVBytes));
        }

        private static byte[] Encrypt3DES(byte[] plainBytes, byte[] des3KeyBytes, byte[] des3IVBytes)
        {
            TripleDESCryptoServiceProvider sp = new TripleDESCryptoServiceProvider();
            ICryptoTransform des3Encryptor = sp.CreateEncryptor(des3KeyBytes, des3IVBytes);
            MemoryStream ms = new MemoryStream(plainBytes.Length + 20);
            byte[] randomOffset = new byte[8];
            // The 8 random bytes fill exactly one 3DES block, so identical inputs give different
            // ciphertexts and the decrypting side must drop the first 8 plaintext bytes.
            GetRandomBytes(randomOffset);
            // Disposing the CryptoStream flushes the final padded block into ms, so ToArray has to
            // come after this using block or the last block would be missing.
            using (Stream stream = new CryptoStream(ms, des3Encryptor, CryptoStreamMode.Write))
            {
                stream.Write(randomOffset, 0, randomOffset.Length);
                stream.Write(plainBytes, 0, plainBytes.Length);
            }
            return ms.ToArray();
        }

        public static void GetRandomBytes(byte[] data)
        {
            // Every byte ends up in the range 1 to 255.
            _randomGenerater.GetNonZeroBytes(data);
        }

        /// <summary>
        /// The key is the first 24 of the 40 bytes from GetMD5Value(seed, 20): all of SHA-1 applied
        /// 19 times plus 4 bytes of the 20th application. The IV is the first 8 bytes of SHA-1
        /// applied 9 times.
        /// </summary>
        private static void GetKeyAndIV(byte[] seed, out byte[] des3KeyBytes, out byte[] des3IVBytes)
        {
            byte[] md5Value = GetMD5Value(seed, 20);
            byte[] md5ValueForShort = GetMD5Value(seed, 10);

            des3KeyBytes = new byte[24];
            des3IVBytes = new byte[8];

            Array.Copy(md5Value, des3KeyBytes, 24);
            Array.Copy(md5ValueForShort, des3IVBytes, 8);
        }

        public static string ConvertBytesToString(byte[] bytes)
        {
            StringBuilder returnStringBuilder = new StringBuilder(bytes.Length * 2);
            foreach (byte b in bytes)
            {
                // High nibble first, so 0x3C becomes "3C".
                returnStringBuilder.Append(ConvertToChar(b >> 4));
                returnStringBuilder.Append(ConvertToChar(b & 0xf));
            }
            return returnStringBuilder.ToString();
        }

        private static char ConvertToChar(int number)
        {
            // number is 0 to 15 here; 10 to 15 map to 'A' to 'F'.
            if (number <= 9)
                return (char)(number + '0');
            return (char)(number + 'A' - 10);
        }

        /// <summary>
        /// Hashes the input round times with SHA-1, keeping the last two values, and returns the
        /// second-to-last followed by the last. With round 1 that is the input plus its hash; with
        /// round 0 the input itself is returned.
        /// </summary>
        private static byte[] GetMD5Value(byte[] input, int round)
        {
            byte[] result = null;
            byte[] source = input;
            for (int i = 0; i < round; ++i)
            {
                result = source;
                // A SHA1 instance is not safe for concurrent ComputeHash calls, so the shared one
                // is locked.
                lock (_sha1)
                {
                    source = _sha1.ComputeHash(result);
                }
            }
            if (result == null)
                return source;
            var returnValue = new byte[source.Length + result.Length];
            Array.Copy(result, returnValue, result.Length);
            Array.Copy(source, 0, returnValue, result.Length, source.Length);
            return returnValue;
        }
    }
}
