namespace BRIROVIA.JALVIRA
{
    /// <summary>
    /// 保存的登录账号，以 JSON 存入注册表 UserList
    /// </summary>
    public class LoginUser
    {
        public string LoginName { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }

        public LoginUser()
        {
        }
    }
}
