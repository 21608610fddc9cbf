using System;
using System.Security.Cryptography;
using System.Text;

namespace BRIROVIA.JALVIRA.TRTC
{
    /// <summary>
    /// 测试用签名：网页没有传入 userSig 时，用本地密钥为用户生成（正式环境由服务器签发）
    /// </summary>
    public class GenerateTestUserSig
    {
        /// <summary>
        /// Lifetime in seconds: 604800 = 7 × 24 × 3600, that is seven days.
        /// </summary>
        public const int EXPIRETIME = 604800;
        public const string SECRETKEY = "";

        private static GenerateTestUserSig instance;

        public static GenerateTestUserSig GetInstance()
        {
            if (instance == null)
            {
                instance = new GenerateTestUserSig();
            }
            return instance;
        }

        public string GenTestUserSig(string userId)
        {
            long time = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            // The signed text is userId, time and expiry, each followed by "\n", e.g.
            // "u1\n<time>\n604800\n".
            string content = userId + "\n" + time + "\n" + EXPIRETIME + "\n";
            using (HMACSHA256 hmac = new HMACSHA256(Encoding.UTF8.GetBytes(SECRETKEY)))
            {
                string sig = Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(content)));
                // The HMAC-SHA256 digest goes into the JSON as Base64, and then the whole JSON is
                // Base64-encoded again.
                string json = "{\"identifier\":\"" + userId + "\",\"time\":" + time + ",\"expire\":" + EXPIRETIME + ",\"sig\":\"" + sig + "\"}";
                return Convert.ToBase64String(Encoding.UTF8.GetBytes(json));
            }
        }
    }
}
