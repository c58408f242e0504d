using System;
using System.Security.Cryptography;
using System.Text;

namespace WelraRix.VB.Comms
{
    /// <summary>
    /// Text encryption with a caller's key: TripleDES in ECB mode keyed by the MD5 hash of the key,
    /// as base 64, the same scheme as WelraRix.Base.Extensions.Encryption.
    /// </summary>
    internal static class Crypto
    {
        public static string Encrypt(string stringToEncrypt, string key)
        {
            if (string.IsNullOrEmpty(stringToEncrypt))
            {
                return "";
            }
            byte[] buffer = Encoding.ASCII.GetBytes(stringToEncrypt);
            return Convert.ToBase64String(CreateDes(key).CreateEncryptor().TransformFinalBlock(buffer, 0, buffer.Length));
        }

        public static string Decrypt(string stringToDecrypt, string key)
        {
            if (string.IsNullOrEmpty(stringToDecrypt))
            {
                return "";
            }
            byte[] buffer = Convert.FromBase64String(stringToDecrypt);
            return Encoding.ASCII.GetString(CreateDes(key).CreateDecryptor().TransformFinalBlock(buffer, 0, buffer.Length));
        }

        private static TripleDESCryptoServiceProvider CreateDes(string key)
        {
            var des = new TripleDESCryptoServiceProvider();
            des.Key = new MD5CryptoServiceProvider().ComputeHash(Encoding.ASCII.GetBytes(key));
            des.Mode = CipherMode.ECB;
            return des;
        }
    }
}
