using System.Security.Cryptography;

namespace Telveria.Common.Encoding
{
    /// <summary>
    /// Symmetric (Triple DES) encryption of short texts with a pass phrase
    /// </summary>
    public static class MyCrypt
    {
        /// <param name="useHashing">true: the key is the MD5 hash of the pass phrase, else its UTF-8 bytes (16 or 24)</param>
        public static byte[] Encode(string value, string key, bool useHashing)
        {
            byte[] data = System.Text.Encoding.UTF8.GetBytes(value);
            using (TripleDESCryptoServiceProvider des = Create(key, useHashing))
            using (ICryptoTransform transform = des.CreateEncryptor())
            {
                return transform.TransformFinalBlock(data, 0, data.Length);
            }
        }

        public static string Decode(byte[] value, string key, bool useHashing)
        {
            using (TripleDESCryptoServiceProvider des = Create(key, useHashing))
            using (ICryptoTransform transform = des.CreateDecryptor())
            {
                return System.Text.Encoding.UTF8.GetString(transform.TransformFinalBlock(value, 0, value.Length));
            }
        }

        private static TripleDESCryptoServiceProvider Create(string key, bool useHashing)
        {
            byte[] keyData = System.Text.Encoding.UTF8.GetBytes(key);
            if (useHashing)
            {
                using (MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider())
                {
                    keyData = md5.ComputeHash(keyData);
                }
            }
            TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider();
            des.Key = keyData;
            des.Mode = CipherMode.ECB;
            des.Padding = PaddingMode.PKCS7;
            return des;
        }
    }
}
