using System;
using System.Security.Cryptography;
using System.Text;

namespace BRIROVIA.Kernel
{
    /// <summary>
    /// 字符串加解密（DES，固定密钥，Base64 文本）
    /// </summary>
    public static class EncryptHelper
    {
        //加密
        public static string EncryptString(string plain)
        {
            using (DES des = DES.Create())
            {
                // These eight bytes serve as both key and IV, and DecryptString must use exactly
                // the same bytes.
                byte[] key = Encoding.ASCII.GetBytes("BRIROVIA");
                // null is encrypted as "", so decrypting it gives "" back.
                byte[] data = Encoding.UTF8.GetBytes(plain ?? "");
                return Convert.ToBase64String(des.CreateEncryptor(key, key).TransformFinalBlock(data, 0, data.Length));
            }
        }

        //解密，密文无效时返回 ""
        public static string DecryptString(string cipher)
        {
            try
            {
                using (DES des = DES.Create())
                {
                    byte[] key = Encoding.ASCII.GetBytes("BRIROVIA");
                    // null, bad Base64 and bad padding all throw into the catch. A "" result can
                    // therefore also mean real empty text.
                    byte[] data = Convert.FromBase64String(cipher);
                    return Encoding.UTF8.GetString(des.CreateDecryptor(key, key).TransformFinalBlock(data, 0, data.Length));
                }
            }
            catch
            {
                return "";
            }
        }
    }
}
