using System;
using ManageLiteAV;

namespace BRIROVIA.JALVIRA.TRTC
{
    /// <summary>
    /// 视频问诊的共享数据：SDK 实例与进房、编码、画面设置（网页不传参数时也用这里的房间与用户）
    /// </summary>
    public class DataManager
    {
        /// <summary>
        /// One shared instance for the whole program; every caller of GetInstance reads and writes
        /// these same fields.
        /// </summary>
        private static DataManager instance;

        public ITRTCCloud trtcCloud;

        public uint roomId = 901;
        /// <summary>
        /// Next(100000, 999999) excludes the upper bound, so the id is "pc_" plus six digits (e.g.
        /// "pc_123456"). It is drawn once per run.
        /// </summary>
        public string userId = "pc_" + new Random().Next(100000, 999999);
        public TRTCRoleType roleType = TRTCRoleType.TRTCRoleAnchor;
        public bool pureAudioStyle = false;
        //0正式环境，1测试环境
        public int testEnv = 0;
        public TRTCAppScene appScene = TRTCAppScene.TRTCAppSceneVideoCall;

        public TRTCVideoEncParam videoEncParams = new TRTCVideoEncParam();
        public TRTCNetworkQosParam qosParams = new TRTCNetworkQosParam();

        public TRTCVideoFillMode videoFillMode = TRTCVideoFillMode.TRTCVideoFillMode_Fit;
        public bool isLocalVideoMirror = true;
        public bool isRemoteVideoMirror = false;
        public TRTCVideoRotation videoRotation = TRTCVideoRotation.TRTCVideoRotation0;

        //美颜
        public bool isOpenBeauty = false;
        public TRTCBeautyStyle beautyStyle = TRTCBeautyStyle.TRTCBeautyStyleSmooth;
        public uint beauty = 5;
        public uint white = 5;
        public uint ruddiness = 5;

        //大小流
        public bool pushSmallVideo = false;
        public bool playSmallVideo = false;

        private DataManager()
        {
            // The SDK instance is fetched only once, when the shared DataManager is first built,
            // and every caller of GetInstance shares it.
            trtcCloud = ITRTCCloud.getTRTCShareInstance();
        }

        public static DataManager GetInstance()
        {
            if (instance == null)
            {
                instance = new DataManager();
            }
            return instance;
        }
    }
}
