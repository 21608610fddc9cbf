namespace BRIROVIA.JALVIRA
{
    /// <summary>
    /// 跳转页面（/pc/getJumpList 的一项），HomeFlag 为 "1" 时是主页
    /// </summary>
    public class JumpAddr
    {
        public string Name { get; set; }
        public string Url { get; set; }
        public string HomeFlag { get; set; }

        public JumpAddr()
        {
        }
    }
}
