/*
 * Plain data holder for a pushed message: title, creation date and content, all strings.
 */
namespace BRIROVIA.Entity
{
    /// <summary>
    /// 推送消息
    /// </summary>
    public class PushMessage
    {
        public string msgTitle { get; set; }
        public string msgCreateDate { get; set; }
        public string msgContent { get; set; }
    }
}
