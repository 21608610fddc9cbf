using System;
using System.Runtime.InteropServices;

namespace ManageLiteAV
{
    #region 场景、角色、视频分辨率模式和音频采样率

    #endregion

    #region 回调定义

    /// <summary>
    /// Audio callback format; all three fields default to 0.
    /// </summary>
    public class TRTCAudioFrameCallbackFormat//UnManagedType
    {
        public int sampleRate;
        public int channel;
        public int samplesPerCall;

        public TRTCAudioFrameCallbackFormat()
        {
            this.sampleRate = 0;
            this.channel = 0;
            this.samplesPerCall = 0;
        }
    }

    public class TRTCImageBuffer
    {
        public byte[] buffer;
        public uint length;
        public uint width;
        public uint height;
        public TRTCImageBuffer()
        {
            this.buffer = null;
            this.length = 0;
            this.width = 0;
            this.height = 0;
        }
    }
    #endregion

    #region 状态回调
    /////////////////////////////////////////////////////////////////////////////////
    //
    //                          状态回调定义
    //
    /////////////////////////////////////////////////////////////////////////////////

    public class SIZE//UnManagedType
    {
        public int cx;
        public int cy;
    }

    #endregion

    #region 屏幕分享定义
    /////////////////////////////////////////////////////////////////////////////////
    //
    //                          (二) 屏幕分享定义部分
    //
    /////////////////////////////////////////////////////////////////////////////////

    
    #endregion


    #region ITRTCCloud 中的输入参数
    /////////////////////////////////////////////////////////////////////////////////
    //
    //                      (三) ITRTCCloud中的输入参数结构体定义部分
    // 这部分为 ITRTCCloud 接口中的输入参数结构体定义部分，主要包括 TRTCLocalRecordingParams， TRTCSpeedTestParams， TRTCStringMap， 
    // TRTCParams 等。
    //
    /////////////////////////////////////////////////////////////////////////////////


    public class TRTCScreenCaptureProperty
    {
        public bool enableCaptureMouse;
        public bool enableHighLight;
        public bool enableHighPerformance;
        public bool enableCaptureChildWindow;
        public int highLightColor;
        public int highLightWidth;

        public TRTCScreenCaptureProperty()
        {
            this.enableCaptureMouse = true;
            this.enableHighLight = true;
            this.enableHighPerformance = true;
            this.enableCaptureChildWindow = false;
            this.highLightColor = 0;
            this.highLightWidth = 0;
        }
    }


    /// TRTC 本地录制参数
    public class TRTCLocalRecordingParams
    {
        /// <summary>
        /// Defaults to recording both audio and video. An interval of -1 means the interval has not
        /// been set.
        /// </summary>
        public TRTCLocalRecordType recordType = TRTCLocalRecordType.TRTCLocalRecordType_Both;  ///< 录制内容
        public string filePath;             ///< 录制完成后的文件存储路径
        public int interval = -1;       ///< 录制分片间隔，支持[1, 10]，单位为秒。进行跨文件录制时，该参数指定两个文件切换的时间间隔。默认值为5，单位为秒。
    }

    public class TRTCParams
    {
        public uint sdkAppId;      ///< 应用标识（必填）
        public string userId;        ///< 用户标识（必填）
        public string userSig;       ///< 用户签名（必填）
        /// <summary>
        /// roomId and strRoomId are alternatives; the defaults leave roomId at 0 and strRoomId
        /// null.
        /// </summary>
        public uint roomId;            ///< 房间号码（旧参数类型） [ roomId 和 strRoomId 二选一]
        public string strRoomId;        ///< 字符串房间号码（新参数类型）[roomId 和 strRoomId 二选一，两者不要同时赋值 ]
        public TRTCRoleType role;           ///< 直播场景下的角色，仅适用于直播场景（TRTCAppSceneLIVE），视频通话场景下指定无效
        public string streamId;        ///< 绑定的云直播 id，非必填
        public string userDefineRecordId; ///< 自定义录制 id，非必填
        public string privateMapKey;   ///< 房间签名（非必填）,仅当房间开启权限密钥时需要使用
        public string businessInfo;    ///< 业务数据，非必填

        public TRTCParams()
        {
            sdkAppId = 0;
            userId = null;
            userSig = null;
            roomId = 0;
            strRoomId = null;
            // The role defaults to anchor.
            role = TRTCRoleType.TRTCRoleAnchor;
            streamId = null;
            userDefineRecordId = null;
            privateMapKey = null;
            businessInfo = null;
        }
    }



    public class TRTCVideoEncParam
    {
        public TRTCVideoResolution videoResolution;     ///< 视频分辨率，可以指定横屏分辨率，也可以指定竖屏分辨率
        public TRTCVideoResolutionMode resMode;             ///< 分辨率模式（横屏分辨率 - 竖屏分辨率）
        public uint videoFps;         ///< 视频采集帧率
        public uint videoBitrate;     ///< 目标视频码率，SDK会按照目标码率进行编码，只有设置合理的码率值，才能避免码率波动导致的画质波动
        public uint minVideoBitrate;  ///< 连续网络不达标的情况下允许的最低视频码率，单位kbps，默认值 = 0，由SDK内部自行调控码率
        public bool enableAdjustRes;  ///< 弱网下是否允许自动降低视频分辨率（云端录制场景下请勿设置为 true，该场景下较为依赖稳定的分辨率）

        public TRTCVideoEncParam()
        {
            // The defaults are 640x360 landscape at 15 fps and 550 kbps. A minVideoBitrate of 0
            // leaves the bitrate floor to the SDK.
            videoResolution = TRTCVideoResolution.TRTCVideoResolution_640_360;
            resMode = TRTCVideoResolutionMode.TRTCVideoResolutionModeLandscape;
            videoFps = 15;
            videoBitrate = 550;
            minVideoBitrate = 0;
            enableAdjustRes = false;
        }
    }
    
    /// QoS 偏好设置，SDK 会根据偏好设置进行相应的调整
    
    public class TRTCNetworkQosParam 
    {
        public TRTCVideoQosPreference preference = TRTCVideoQosPreference.TRTCVideoQosPreferenceClear;        ///< QoS 偏好（将会影响拥塞控制策略）
        public TRTCQosControlMode controlMode = TRTCQosControlMode.TRTCQosControlModeServer;            ///< QoS 控制模式（客户端控制或服务器控制）
    }

    /////////////////////////////////////////////////////////////////////////////////
    //
    //                    (四) ITRTCCloud中的状态回调结构体定义部分
    // 这部分为 ITRTCCloud 接口中的状态回调结构体定义部分，主要包括 TRTCQualityInfo， TRTCVolumeInfo， TRTCPublishCdnUrl 等。
    //
    /////////////////////////////////////////////////////////////////////////////////


    /// TRTC 网络质量
    //


    public class TRTCQualityInfo
    {
        public String userId;                           ///< 用户 ID, 0 代表是自己
        public TRTCQuality quality;                             ///< 网络质量
        public TRTCQualityInfo()
        {
            userId = null;
            quality = TRTCQuality.TRTCQuality_Unknown;
        }
    }

    /// 音量大小
    
    public class TRTCVolumeInfo
    {
        public String userId;                           ///< 用户 ID, 代表是谁的音量大小, 0 代表自己的音量
        public uint volume;                           ///< 音量大小，取值范围0 - 100 
        public TRTCVolumeInfo()
        {
            userId = null;
            volume = 0;
        }
    }
    /////////////////////////////////////////////////////////////////////////////////
    //
    //                    (五) ITRTCCloud中的自定义数据结构体定义部分
    // 这部分为 ITRTCCloud 接口中的自定义数据结构体定义部分，主要包括 TRTCTexture， TRTCVideoFrame， TRTCAudioFrame， TRTCAudioFrameExt 等。
    //
    /////////////////////////////////////////////////////////////////////////////////

    

    public class TRTCTexture //for managed structure
    {
        public int glTextureId;
        public TRTCTexture()
        {
            glTextureId = 0;
        }
		
    }

    /// TRTC 视频帧
    public class TRTCVideoFrame
    {
        public TRTCVideoPixelFormat videoFormat;    ///< 视频数据格式
        public TRTCVideoBufferType bufferType;    ///< 视频数据结构
        public byte[] data;
        /// <summary>
        /// This field is readonly and always set to a new TRTCTexture, so texture is never null.
        /// </summary>
        public readonly TRTCTexture texture;
        public uint length;
        public uint width;
        public uint height;
        public ulong timestamp;
        public TRTCVideoRotation rotation;             ///< 视频画面旋转方向，在addRemoteVideoFrameCb中这个旋转角度返回的是渲染视频的旋转角度，SDK的内部没有进行画面旋转处理，而是交由渲染模块去处理。
        public TRTCVideoFrame()
        {
            this.videoFormat = TRTCVideoPixelFormat.TRTCVideoPixelFormat_Unknown;
            this.bufferType = TRTCVideoBufferType.TRTCVideoBufferType_Unknown;
            this.texture = new TRTCTexture();
            this.data = null;
            // The size defaults to 640x360 even though data is null and length is 0, so the size
            // does not describe a buffer until data is set.
            this.width = 640;
            this.height = 360;
            this.length = 0;
            this.timestamp = 0;
            this.rotation = TRTCVideoRotation.TRTCVideoRotation0;
        }
    };

    /// TRTC 音频帧
    public class TRTCAudioFrame
    {
        public TRTCAudioFrameFormat audioFormat;		///< 音频数据格式
        public byte[] data;
        public uint length;
        public uint sampleRate;			///< 音频采样率
        public uint channel;				///< 音频声道数
        public ulong timestamp;
        public TRTCAudioFrame()
        {
            this.audioFormat = TRTCAudioFrameFormat.TRTCAudioFrameFormatNone;
            this.data = null;
            this.length = 0;
            // Defaults are 48000 Hz mono with no format.
            this.sampleRate = 48000;
            this.channel = 1;
            this.timestamp = 0;
        }

    }
    #endregion
    #region 测速回调
    
    public class TRTCSpeedTestResult
    {
        public bool success;            ///< 是否探测成功（如果success == false, 也许只是单单某一个IP不通）
        public String errMsg;            ///< 探测中的出错信息：如果探测结果success == false, 能通过errMsg了解具体原因
        public String ip;
        public TRTCQuality quality;                 ///< 内网质量：quality.good好 vs quality.bad差
        public float upLostRate;            ///< 上行丢包率：0 - 1.0之间
        public float downLostRate;          ///< 下行丢包率：0 - 1.0之间
        public int rtt;                    ///< 延迟 单位毫秒 ms
        public int availableUpBandwidth;   ///< 上行带宽 单位Kbps, -1代表探测失败
        public int availableDownBandwidth; ///< 下行带宽 单位Kbps, -1代表探测失败
        /// <summary>
        /// The bandwidth fields default to 0 here, not to -1, which marks a failed probe.
        /// </summary>
        public TRTCSpeedTestResult()
        {
            success = false;
            errMsg = null;
            ip = null;
            quality = TRTCQuality.TRTCQuality_Unknown;
            upLostRate = 0;
            downLostRate = 0;
            rtt = 0;
            availableUpBandwidth = 0;
            availableDownBandwidth = 0;
        }
    }
    #endregion

    

    #region 云端混流透传 - 云端混流旁路转码

    public class RECT
    {
        public int left;
        public int top;
        public int right;
        public int bottom;
    }
    public class TRTCMixUser
    {
        public String userId;          ///< 上麦用户的用户ID，标识该用户
		public String roomId;			///< 子房间Id
        public RECT rect;              ///< 上麦用户的显示位置
        public int zOrder;             ///< 画面的层次位置
        public TRTCVideoStreamType streamType;     ///< 上麦用户的视频来源类型，可设置为摄像头或屏幕分享
        public bool pureAudio;            ///< 是否是纯音频用户
        public TRTCMixInputType inputType;      ///< 音视频混合类型
        public uint renderMode;       ///< 如果指定的显示区域大于原始画面，那么就需要设置画面的填充方式
        public uint soundLevel;        ///< 混流后的声音大小
        public String image;              ///<自定义垫图：背景和该成员的视频流混合的垫图
        public TRTCMixUser()
        {
            userId = null;
			roomId = null;
            zOrder = 0;
            streamType = TRTCVideoStreamType.TRTCVideoStreamTypeBig;
            pureAudio = false;
            inputType = TRTCMixInputType.TRTCMixInputTypeUndefined;
            renderMode = 0;
            // soundLevel defaults to 100. rect is not initialised and stays null until it is set.
            soundLevel = 100;
            image = null;
        }

    }





    
    public class TRTCTranscodingConfig
    {
        public TRTCTranscodingConfigMode mode;     ///< 转码配置模式，使用混流转码前需要先配置 mode
        
        public uint appId;          ///<                     【字段含义】 云直播分配的 appid，请在实时音视频控制台的【功能配置】页面中的【直播 CDN 转推】菜单中查看。
													/// 【特殊说明】 当 TRTCTranscodingConfigMode = TRTCTranscodingConfigMode_Unknown 时，appId 字段无需填写。

        public uint bizId;          ///<                     【字段含义】 云直播分配的 bizid，请在实时音视频控制台的【功能配置】页面中的【直播 CDN 转推】菜单中查看。
													/// 【特殊说明】 当 TRTCTranscodingConfigMode = TRTCTranscodingConfigMode_Unknown 时，bizId 字段无需填写。

        //视频参数
        public uint videoWidth;     ///< 【字段含义】 最终转码后的视频宽度（默认值：0）
									/// 【推荐取值】 如果您需要纯音频，该字段设置为0即可。		
									/// 【特殊说明】 当 TRTCTranscodingConfigMode = TRTCTranscodingConfigMode_Unknown 时，videoWidth 字段无需填写。

        public uint videoHeight;    ///< 【字段含义】 最终转码后的视频高度（默认值：0）
                                    /// 【推荐取值】 如果您需要纯音频，该字段设置为0即可。
									/// 【特殊说明】 当 TRTCTranscodingConfigMode = TRTCTranscodingConfigMode_Unknown 时，videoHeight 字段无需填写。

        public uint videoBitrate;   ///< 【字段含义】 最终转码后的视频码率（默认值：0）
                                    /// 【推荐取值】 如果您需要纯音频，该字段置为 0 即可。
								    /// 【特殊说明】 当 TRTCTranscodingConfigMode = TRTCTranscodingConfigMode_Unknown 时，videoBitrate 字段无需填写。

        public uint videoFramerate; ///< 【字段含义】 最终转码后的视频帧率（默认值：15FPS）
                                    /// 【推荐取值】 取值范围为 (0, 30]。如果您需要纯音频，该字段置为0即可。
                                    /// 【特殊说明】 当 TRTCTranscodingConfigMode = TRTCTranscodingConfigMode_Unknown 时，videoFramerate 字段无需填写。
									
        public uint videoGOP;       ///< 【字段含义】 转码后的视频 I 帧间隔，单位秒（默认值：2）
                                    /// 【推荐取值】 取值范围为 [1，8]。如果您需要纯音频，该字段置为0即可。
									/// 【特殊说明】 当 TRTCTranscodingConfigMode = TRTCTranscodingConfigMode_Unknown 时，videoGOP 字段无需填写。

        //画面底色
        public uint backgroundColor;//背景颜色
		                            /// 【字段含义】 转码后的背景颜色，1个16进制数字的 RGB 格式，黑色（#000000）为默认值。
									/// 【推荐取值】 云端转码需要为“背景画布”设定一个背景颜色标准，为十六进制整数，格式为 0xRRGGBB。如 0x61B9F1 表示蔚蓝色（与 css 中的 RGB 颜色定义一致）。
									/// 【特殊说明】 当 TRTCTranscodingConfigMode = TRTCTranscodingConfigMode_Unknown 时，backgroundColor 字段无需填写。
        
        public String backgroundImage; ///< 【字段含义】 转码后的背景图。
                                       ///【推荐取值】 如果用户仅调用 startPublishMediaStream 进行单路转推，无需设置该参数。如果用户进行混流转码，必须指定一张图片作为背景图。如果设置为相对路径，那么该路径指的是相对于推流文件的路径。

        //音频参数
        public uint audioSampleRate;//音频采样率
			                        /// 【字段含义】 最终转码后音频的采样率（默认值：48000Hz）	
			                        /// 【推荐取值】 取值范围 [12000，16000，22050，24000，32000，44100，48000]。如果您需要纯视频，该字段无需填写。
			                        /// 【特殊说明】 当 TRTCTranscodingConfigMode = TRTCTranscodingConfigMode_Unknown 时，audioSampleRate 字段无需填写。
			
        public uint audioBitrate;   ///< 【字段含义】 最终转码后音频的码率（默认值：64kbps）	
                                    /// 【推荐取值】 取值范围为[32kbps - 192kbps]。如果您需要纯视频，该字段无需填写。
                                    /// 【特殊说明】 当 TRTCTranscodingConfigMode = TRTCTranscodingConfigMode_Unknown 时，audioBitrate 字段无需填写。
									
        public uint audioChannels;  ///< 【字段含义】 最终转码后音频的声道数（默认值：1）	
                                    /// 【推荐取值】 单声道 audioChannels = 1；双声道时 audioChannels = 2。如果您需要纯视频，该字段无需填写。
                                    /// 【特殊说明】 当 TRTCTranscodingConfigMode = TRTCTranscodingConfigMode_Unknown 时，audioChannels 字段无需填写。

        public uint audioCodec;

        //指定参与混流的用户信息
        public TRTCMixUser[] mixUsersArray; ///< 限制只允许 userId 主播上云端混流，其它主播直接走 cdn 访问。如果为非空数组表示指定相应用户上混流；为 NULL，表示不限制，全部三位主播都上云端混流。
        /// <summary>
        /// This must be kept equal to the length of mixUsersArray by hand; the class does not
        /// derive one from the other.
        /// </summary>
        public uint mixUsersArraySize; ///< 混流用户数组的长度
										/// 【推荐取值】 当 TRTCTranscodingConfigMode 取值为：
										///  TRTCTranscodingConfigMode_Manual 时，该字段用于控制参与混流的用户信息。
										///  TRTCTranscodingConfigMode_Template_PresetLayout 时请将该字段设置为 mixUsersArraySize = 0，TRTC 后台会分配形成一条新的直播流（0表示无任何用户参与混流）。
										///  TRTCTranscodingConfigMode_Template_ScreenSharing 时也请将该字段设置为 mixUsersArraySize = 0（0表示无任何用户参与混流）。
		public String streamId;


		/// <summary>
		/// Defaults are 15 fps, a 2 s GOP, 48000 Hz, 64 kbps and mono, with zero width, height and
		/// video bitrate.
		/// </summary>
		public TRTCTranscodingConfig()
        {
            mode = TRTCTranscodingConfigMode.TRTCTranscodingConfigMode_Unknown;
            videoWidth = 0;
            videoHeight = 0;
            videoBitrate = 0;
            videoFramerate = 15;
            videoGOP = 2;
            backgroundColor = 0;
            backgroundImage = null;
            audioSampleRate = 48000;
            audioBitrate = 64;
            audioChannels = 1;
            mixUsersArray = null;
            mixUsersArraySize = 0;
            streamId = null;
        }

    }
    #endregion

    #region cdn

    public class TRTCPublishCDNParam
    {
        public uint appId;          ///< 云直播 APPID
        public uint bizId;          ///< 云直播 BIZID
        public String url;          ///< 云直播 url
        public TRTCPublishCDNParam()
        {
            appId = 0;
            bizId = 0;
            url = null;
        }
    }
    #endregion

    #region 本地录制
    public class TRTCAudioRecordingParams
    {
        public String filePath;          ///< 录音文件路径（必填），需要确保指定的路径存在且可写入。
        public TRTCAudioRecordingContent recordingContent;   ///< 录音内容（选填），默认值为 TRTCAudioRecordingContentAll
        public TRTCAudioRecordingParams()
        {
            filePath = null;
            recordingContent = TRTCAudioRecordingContent.TRTCAudioRecordingContentAll;
        }
    }

    /////////////////////////////////////////////////////////////////////////////////
//
//                    (六) ITRTCCloud中的特效结构体定义部分
// 这部分为 ITRTCCloud 接口中的特效结构体定义部分，主要包括 TRTCAudioEffectParam 等。
//
/////////////////////////////////////////////////////////////////////////////////
    
    public class TRTCAudioEffectParam
    {
        public TRTCAudioEffectParam(int _effectId, String _path)
        {
            this.effectId = _effectId;
            this.path = _path;
            this.loopCount = 0;
            this.publish = false;
            this.volume = 100;
        }
        public int effectId;            ///< 短音效 ID，用于唯一标识一个短音效文件，长度不可超过64个字节。
        public String path;            ///< 文件路径，如果要播放短音效，filePath 需要指定为本地文件路径或者 http，https，ftp 等可下载路径
        public int loopCount;           ///< 循环播放次数，0表示播放音效一次；1表示播放音效两次，以此类推。
        public bool publish;            ///< 是否将音效传到远端，如果 true 传到远端，所有用户都能听到播放音效；如果 false 只是本地播放该音效，只有本地能听到播放音效
        public int volume;              ///< 音量大小，100为正常音量，取值范围为0 - 100；默认值：100
    };

#endregion

    #region --------------------------------------------------切换房间----------------------------------------------------------

    ///切换房间配置
    public class TRTCSwitchRoomConfig
    {
        public uint roomId;            ///< 房间号码 [ roomId 和 strRoomId 二选一 ]
        public String strRoomId;        ///< 字符串房间号码 [ strRoomId 和 roomId 二选一 ]
        public String userSig;          ///< 用户签名（非必填）[ 如果为空则维持原来的不变，如果不为空则使用新的 sign 进行鉴权 ]
        public String privateMapKey;    ///< 新的房间签名，非必填（仅当房间开启权限密钥时需要使用）
        public TRTCSwitchRoomConfig()
        {
            roomId = 0;
            strRoomId = null;
            userSig = null;
            privateMapKey = null;
        }
    }


    #endregion

    #region 云端镜像
    /// 图像渲染参数
    
    public class TRTCRenderParams 
    {
        public TRTCVideoRotation rotation;          ///<画面旋转方向
        public TRTCVideoFillMode fillMode;          ///<画面填充模式
        public TRTCVideoMirrorType mirrorType;      ///<画面镜像方向

        public TRTCRenderParams()
        {
            this.rotation = TRTCVideoRotation.TRTCVideoRotation0;
            this.fillMode = TRTCVideoFillMode.TRTCVideoFillMode_Fit;
            this.mirrorType = TRTCVideoMirrorType.TRTCVideoMirrorType_Disable;
        }
    }
    #endregion

    #region 测速

    /////////////////////////////////////////////////////////////////////////////////
//
//                    (七) ITRTCCloud中的输入参数结构体定义部分
// 这部分为 ITRTCCloud 接口中的输入参数结构体定义部分，主要包括 TRTCLocalRecordingParams， TRTCSpeedTestParams， TRTCStringMap， 
// TRTCParams 等。
//
/////////////////////////////////////////////////////////////////////////////////



    /// 测速参数
    public class TRTCSpeedTestParams
    {
        public int sdkAppId;            ///< 应用标识（必填）
        public String userId;            ///< 用户标识（必填）
        public String userSig;           ///< 用户签名（必填）
        public int expectedUpBandwidth; ///< 期望的上行带宽[可选]，默认值为5000 kbps, 取值范围[10, 10240]，单位 kbps
        public int expectedDownBandwidth;///< 期望的下行带宽[可选]，默认值为5000 kbps, 取值范围[10, 10240]，单位 kbps
        public TRTCSpeedTestParams()
        {
            sdkAppId = 0;
            userId = null;
            userSig = null;
            expectedUpBandwidth = 0;
            expectedDownBandwidth = 0;
        }
    }
    #endregion

    #region 多主播同台
    /////////////////////////////////////////////////////////////////////////////////
//
//                  (八) ITRTCCloud中的多主播和旁路直播接口结构体定义部分
// 这部分为 ITRTCCloud 中的多主播和旁路直播接口结构体定义部分，主要包括音视频质量参数、布局参数等。
//
/////////////////////////////////////////////////////////////////////////////////

/// CDN地址信息
public class TRTCPublishCdnUrl
{
    public String rtmpUrl;            ///< 旁路推流或者跨房连麦用的CDN地址
    public bool isInternalLine;     ///< 是否使用内部线路，true：内部 CDN；false：第三方CDN。
    public TRTCPublishCdnUrl()
    {
        rtmpUrl = null;
        // Defaults to the internal line.
        isInternalLine = true;
    }
};

    /// 发起跨房连麦的目标房间信息
    public class TRTCUser
    {
        public String userId;            ///< 对应跨房连麦主播的userId
        public uint intRoomId;          ///< 对应跨房连麦主播所在数字房间
        public String strRoomId;          ///< 对应跨房连麦主播所在字符串房间
        public TRTCUser()
        {
            userId = null;
            intRoomId = 0;
            strRoomId = null;
        }
    };

    public class TRTCPublishTarget
    {
        //发布目标
        public TRTCPublishMode mode;                ///< CDN 发布模式
        
        /**
        CDN 推流 URL
        
        【cdnUrlList】 使用 CDN 流发布模式时需要设置。
        【cdnUrlListSize】 CDN 推流 URL 地址的数组长度
        */
        
        public TRTCPublishCdnUrl [] cdnUrlList;         ///< 当使用 TRTCPublishMode_Direct 时，发布多路时，每一路流的 CDN 推流 URL 地址，当使用其他模式时该面参数无效。
        
        /// <summary>
        /// Kept separately from cdnUrlList and not synced to it; both default to null and 0.
        /// </summary>
        public uint cdnUrlListSize;		///< 当使用 TRTCPublishMode_Direct 时，发布多路时，每一路流的 CDN 推流 URL 地址的数组长度，当使用其他模式时该面参数无效。
        /**
        *  目标房间 
        *  【字段含义】 当发布目标为其它房间（TRTCPublishBigStreamToRoom）时，需要设置目标房间 Id。
        */
        public TRTCUser mixStreamIdentity;  ///< 当 mode 选择 TRTCPublishMode_Mix 时有意义，可通过该参数指定混流机器人的 userId 与 strRoomId。
        public TRTCPublishTarget()
        {
            mode = TRTCPublishMode.TRTCPublishModeUnknown;
            cdnUrlList = null;
            cdnUrlListSize = 0;
            mixStreamIdentity = null;
        }
    }

    ///旁路直播流 CDN 转推配置

    public class TRTCStreamEncoderParam 
    {
        public uint videoEncodedWidth;          ///< 转推的视频宽度
        public uint videoEncodedHeight;         ///< 转推的视频高度
        public uint videoEncodedFPS;            ///< 设置转推视频的 FPS
        public uint videoEncodedGOP;            ///< 设置转推视频关键帧间隔
        public uint videoEncodedKbps;           ///< 设置转推视频码率
        public uint audioEncodedSampleRate;     ///< 设置转推音频采样率
        public uint audioEncodedChannelNum;     ///< 转推的音频声道数
        public uint audioEncodedKbps;			///< 设置转推音频码率
        public uint audioEncodedCodecType;      ///< 设置转推音频编码类型

        public TRTCStreamEncoderParam()
        {
            this.videoEncodedWidth = 0;
            this.videoEncodedHeight = 0;
            this.videoEncodedFPS = 0;
            this.videoEncodedGOP = 0;
            this.videoEncodedKbps = 0;
            this.audioEncodedSampleRate = 0;
            this.audioEncodedChannelNum = 0;
            this.audioEncodedKbps = 0;
            this.audioEncodedCodecType = 0;
        }
    }

    
    public class TRTCWatermark
    {
        public String watermarkUrl;   ///< 水印地址
        /// <summary>
        /// rect is not initialised and stays null until it is set.
        /// </summary>
        public  RECT rect;     ///< 混流背景的绝对位置
        public int zOrder;    ///< 水印层级，0表示底层，> 0 表示浮于底层之上的层级，-1 有特殊含义 ，表示画面底部区域 的水印
        public TRTCWatermark()
        {
            watermarkUrl = null;
            zOrder = 0;
        }
    };
    
    public class TRTCVideoLayout
    {
        public RECT rect;                                   ///< 子画面的坐标和大小（绝对坐标，参考画布的宽高和坐标）
        /// <summary>
        /// Per the field comment, zOrder values must be unique across layouts.
        /// </summary>
        public int zOrder;                                  ///< 画面的层次位置（0-0xFFFFFFFF，不允许重复）
        public TRTCVideoFillMode fillMode;                          ///< 如果指定的显示区域大于原始画面，那么就需要设置画面的填充方式
        public uint backgroundColor;                      ///< 背景底色（新增参数）：子画面之下或垫图之上的底色
        public String placeHolderImage;                    ///< 占位图：如果该区域"没有"上麦观众或"关闭"视频，则使用垫图填充
        public TRTCUser fixedVideoUser;                     ///< 该画面被固定分配给某个用户，一旦不为 nullptr, streamType 将失效
        public TRTCVideoStreamType fixedVideoStreamType;            ///< 固定分配用户的视频流类型

        public TRTCVideoLayout()
        {
            zOrder = 0;
            fillMode = TRTCVideoFillMode.TRTCVideoFillMode_Fill;
            backgroundColor = 0;
            placeHolderImage = null;
            fixedVideoUser = null;
            fixedVideoStreamType = TRTCVideoStreamType.TRTCVideoStreamTypeBig;
        }
    };

    public class TRTCStreamMixingConfig
    {
        public uint backgroundColor;                      ///< 背景底色：画面之下背景的底色
        public String backgroundImage;                    ///< 设置背景垫图：画面之下背景的垫图，建议该图片的像素尺寸和背景画布长宽比例保持一致
        public TRTCVideoLayout [] videoLayoutList;                ///< 混流中的每路画面的位置坐标：如果是公式模式，传入 nullptr 即可
        /// <summary>
        /// Each size field here pairs with the array beside it and must be set to that array's
        /// length by hand.
        /// </summary>
        public uint videoLayoutListSize;          ///< 混流中的每路画面的位置坐标：如果是公式模式，传入 nullptr 即可
        public TRTCUser [] audioMixUserList;                  ///< 设置参与混流的麦上用户：如果该参数不为 nullptr，代表仅对其中的用户进行混流, 允许为空nullptr
        public uint audioMixUserListSize;     ///< 设置参与混流的麦上用户：如果该参数不为 nullptr，代表仅对其中的用户进行混流, 允许为空nullptr
        public TRTCWatermark [] watermarkList;                   ///< 设置混流后的水印：出现在直播流中的水印，watermarks[0] 表示底层，watermarks[trtcMixingWatermarkCount-1] 表示顶层
        public uint watermarkListSize;        ///< 设置混流后的水印：出现在直播流中的水印，watermarks[0] 表示底层，watermarks[trtcMixingWatermarkCount-1] 表示顶层
												///【混流水印及其位置坐标】 
												///	1. 支持1个以上的水印图。参考画布的宽高和坐标，超过画布的水印坐标将被压缩到0。
												///	2. 不限制水印图的长宽，请自行设定。但坐标会对齐到2的整数（兼容性考虑）。
    
        public TRTCStreamMixingConfig()
        {
            backgroundColor = 0;
            backgroundImage = null;
            videoLayoutList = null;
            videoLayoutListSize = 0;
            audioMixUserList = null;
            audioMixUserListSize = 0;
            watermarkList = null;
            watermarkListSize = 0;
        }
    }
    #endregion


    #region ------------------
    #endregion
    #region ------------------
    #endregion
    #region ------------------
    #endregion

    /// <summary>
    /// Holds a native pointer set after construction; Dispose calls an empty CleanUp method and does
    /// not release the pointer.
    /// </summary>
    internal class TRTCScreenCaptureSourceListImpl : ITRTCScreenCaptureSourceList, IDisposable
    {
        unsafe liteav.ITRTCScreenCaptureSourceList* m_screenCaptureSourceList;

        unsafe void CleanUp() { }

        public unsafe void setScreenCaptureSourceList(liteav.ITRTCScreenCaptureSourceList* pointer)
        {
            m_screenCaptureSourceList = pointer;
        }

        public unsafe uint getCount() { return m_screenCaptureSourceList->getCount(); }

        public unsafe TRTCScreenCaptureSourceInfo getSourceInfo(uint index)
        {
            liteav.TRTCScreenCaptureSourceInfo info = m_screenCaptureSourceList->getSourceInfo(index);
            TRTCScreenCaptureSourceInfo source = new TRTCScreenCaptureSourceInfo();
            source.type = (TRTCScreenCaptureSourceType)info.type;
            source.sourceId = new IntPtr(info.sourceId);
            source.sourceName = CUtil.StrFunc.ptr2str(info.sourceName);
            source.isMinmizeWindow = info.isMinimizeWindow;
            source.isMainScreen = info.isMainScreen;
            return source;
        }

        public unsafe void release()
        {
            if (m_screenCaptureSourceList != null)
            {
                m_screenCaptureSourceList->release();
                m_screenCaptureSourceList = null;
            }
        }

        protected virtual void Dispose(
        [MarshalAs(UnmanagedType.U1)]
               bool disposing)
        {
            if (disposing)
            {
                CleanUp();
            }
        }

        //快界面主动释放的接口
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
    /// <summary>
    /// Holds a native pointer set through setDeviceCollection; Dispose calls an empty CleanUp method
    /// and does not release the pointer.
    /// </summary>
    internal class TRTCDeviceCollectionImpl : ITRTCDeviceCollection, IDisposable
    {
        unsafe liteav.ITXDeviceCollection* device_collection_;

        unsafe void CleanUp() { }
        public unsafe void setDeviceCollection(liteav.ITXDeviceCollection* pointer) { device_collection_ = pointer; }
        public unsafe uint getCount() { return device_collection_->getCount(); }
        public unsafe string getDeviceName(uint index) { return CUtil.StrFunc.ptr2str(device_collection_->getDeviceName(index)); }
        public unsafe string getDevicePID(uint index) { return CUtil.StrFunc.ptr2str(device_collection_->getDevicePID(index)); }

        public unsafe void release()
        {
            if (device_collection_ != null)
            {
                device_collection_->release();
                device_collection_ = null;
            }
        }

        protected virtual void Dispose(
        [MarshalAs(UnmanagedType.U1)]
               bool disposing)
        {
            if (disposing)
            {
                CleanUp();
            }
        }

        //快界面主动释放的接口
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
    /// <summary>
    /// Holds a native pointer set through setDeviceInfo; Dispose calls an empty CleanUp method and does
    /// not release the pointer.
    /// </summary>
    internal class TRTCDeviceInfoImpl : ITRTCDeviceInfo, IDisposable
    {
        unsafe liteav.ITXDeviceInfo* device_info_;

        unsafe void CleanUp() { }
        public unsafe void setDeviceInfo(liteav.ITXDeviceInfo* pointer) { device_info_ = pointer; }
        public unsafe string getDeviceName() { return CUtil.StrFunc.ptr2str(device_info_->getDeviceName()); }
        public unsafe string getDevicePID() { return CUtil.StrFunc.ptr2str(device_info_->getDevicePID()); }

        public unsafe void release()
        {
            if (device_info_ != null)
            {
                device_info_->release();
                device_info_ = null;
            }
        }

        protected virtual void Dispose(
        [MarshalAs(UnmanagedType.U1)]
               bool disposing)
        {
            if (disposing)
            {
                CleanUp();
            }
        }

        //快界面主动释放的接口
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }



    /// 本地视频统计信息

    public class TRTCLocalStatistics 
    {
        public uint width;                  ///< 视频宽度（px）
        public uint height;					///< 视频高度（px）
        public uint frameRate;				///< 视频帧率 （FPS）
        public uint videoBitrate;			///< 视频码率 （Kbps)
        public uint audioSampleRate;		///< 音频采样率 （Hz）
        public uint audioBitrate;			///< 音频码率 （Kbps）
        public TRTCVideoStreamType streamType;           ///< 视频流的类型：大画面 | 小画面 | 辅流画面（屏幕分享）
    }
    /// 远端视频统计信息

    public class TRTCRemoteStatistics
    {
        //视频的相关参数
        public String userId;               ///< 来自于哪个用户的视频流
        public uint finalLoss;              ///< 视频流丢包率
        public uint width;                  ///< 视频宽度
        public uint height;                 ///< 视频高度
        public uint frameRate;               ///< 视频帧率
        public uint videoBitrate;       ///< 视频流的码率（Kbps）

        //音频的相关参数
        public uint audioSampleRate;    ///< 音频采样率（Hz）
        public uint audioBitrate;       ///< 音频流的码率（Kbps）

        public TRTCVideoStreamType streamType;          ///< 视频流的类型：大画面 | 小画面 | 辅流画面（屏幕分享）
    }
    /// 统计数据
    public class TRTCStatistics
    {
        //网络质量相关的数据
        public uint upLoss;                                 ///< 上行丢包率，单位 %
        public uint downLoss;                               ///< 下行丢包率，单位 %
        public uint appCpu;                                 ///< 当前 App 的 CPU 使用率，单位 %
        public uint systemCpu;                              ///< 当前系统 的 CPU 使用率，单位 %
        public uint rtt;                                    ///< 客户端到云端的延迟（ms）

        //流量相关的数据
        public uint receivedBytes;                          ///< 已接收的总数据量，单位 KB
        public uint sentBytes;                              ///< 已发送的总数据量，单位 KB

        //分流的视频数组
        public TRTCLocalStatistics [] localStatisticsArray;///< 本地视频的统计信息
        /// <summary>
        /// Each array size here must match the length of its array; nothing enforces this.
        /// </summary>
        public uint localStatisticsArraySize; ///< 本地视频的统计信息
        public TRTCRemoteStatistics [] remoteStatisticsArray;       ///< 远端视频流的统计信息数组
        public uint remoteStatisticsArraySize;  ///< 远端视频流的统计信息数组
    }
}
