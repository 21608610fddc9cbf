namespace BRIROVIA.JALVIRA.TRTC
{
    /// <summary>
    /// 房间里的远端用户，position 为其画面位置（-1 未占用）
    /// </summary>
    public class RemoteUserInfo
    {
        public string userId;
        public int position;
    }

    /// <summary>
    /// 连麦用户
    /// </summary>
    public class PKUserInfo
    {
        public string userId;
        public bool isEnterRoom;
    }

    /// <summary>
    /// 混流画面
    /// </summary>
    public class UserVideoMeta
    {
    }
}
