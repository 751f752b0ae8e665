/*
 * Static helpers for timestamps, random strings, SHA-1 hex digests and Base64 Rijndael decryption.
 * None of them keeps state between calls.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;
namespace MG004.Lib
{
    public class DataUtil
    {

        /// <summary>
        /// 获取Unix时间
        /// </summary>
        public static long GetUnixTime()
        {
            DateTime dtNow = DateTime.Now;
            dtNow = dtNow.ToUniversalTime();
            // Takes the tick difference from 1970-01-01 in UTC and divides it by
            // Define.Ticks1Second, so the unit of the result follows that constant.
            long timeStamp = (dtNow.Ticks - new DateTime(1970, 1, 1, 0, 0, 0, 0).Ticks) / Define.Ticks1Second;
            return timeStamp;
        }
        public static string RandomString(int count)
        {
            string s = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";

            string str = "";
            for (int i = 0; i < count; i++)
            {
                // Range with int arguments excludes the upper bound, so indexes span 0 to 51. A
                // count of zero or less yields "".
                str += s[UnityEngine.Random.Range(0, s.Length)].ToString();
            }
            return str;
        }

        /// <summary>
        /// unity5.6有内置库，使用它提供的加密库
        /// </summary>
        public static string GetRandomString(int length, bool useNum = true, bool useLow = true, bool useUpp = true, bool useSpe = false, string custom = "")
        {
            byte[] b = new byte[4];
            new RNGCryptoServiceProvider().GetBytes(b);
            // Four bytes from the cryptographic generator seed an ordinary System.Random, which
            // then picks every character.
            System.Random r = new System.Random(BitConverter.ToInt32(b, 0));
            // s starts as null, so a length of zero or less returns null rather than "".
            string s = null, str = custom;
            if (useNum == true) { str += "0123456789"; }
            if (useLow == true) { str += "abcdefghijklmnopqrstuvwxyz"; }
            if (useUpp == true) { str += "ABCDEFGHIJKLMNOPQRSTUVWXYZ"; }
            if (useSpe == true) { str += "!\"#$%&" + "'" + "()*+,-./:;<=>?@[\\]^_`{|}~"; }
            for (int i = 0; i < length; i++)
            {
                // If every set is off and custom is empty, str is "" and Substring throws once
                // length is positive.
                s += str.Substring(r.Next(0, str.Length), 1);
            }
            return s;
        }
        public static string SHA1(string content)
        {
            // Returns 40 lowercase hex characters for the UTF-8 bytes of content.
            return SHA1(content, System.Text.Encoding.UTF8).ToLower();
        }
        private static string SHA1(string content, Encoding encode)
        {
            try
            {
                SHA1CryptoServiceProvider sha1 = new SHA1CryptoServiceProvider();
                byte[] bytes_in = encode.GetBytes(content);
                byte[] bytes_out = sha1.ComputeHash(bytes_in);
                sha1.Dispose();
                // BitConverter yields upper-case byte pairs joined by dashes, which the next line
                // removes.
                string result = BitConverter.ToString(bytes_out);
                result = result.Replace("-", "");
                return result;
            }
            catch (Exception ex)
            {
                // Any hashing error is rethrown as a plain Exception carrying the original
                // message.
                throw new Exception("SHA1加密出错：" + ex.Message);
            }
        }


        public static string RijndaelDecrypt(string pString, string pKey)
        {

            // The key's UTF-8 length must be a valid Rijndael key size, such as 16, 24 or 32
            // bytes, or setting Key throws.
            byte[] keyBytes = System.Text.Encoding.UTF8.GetBytes(pKey);

            byte[] decryptBytes = Convert.FromBase64String(pString);

            RijndaelManaged rDel = new RijndaelManaged();

            rDel.Key = keyBytes;

            // ECB uses no IV, so only the key is set.
            rDel.Mode = System.Security.Cryptography.CipherMode.ECB;

            rDel.Padding = System.Security.Cryptography.PaddingMode.PKCS7;

            ICryptoTransform cTransform = rDel.CreateDecryptor();

            // A wrong key or corrupt data makes padding removal fail with a
            // CryptographicException. Malformed Base64 has already failed with a FormatException
            // above.
            byte[] resultArray = cTransform.TransformFinalBlock(decryptBytes, 0, decryptBytes.Length);

            return System.Text.Encoding.UTF8.GetString(resultArray);
        }

    }
}
