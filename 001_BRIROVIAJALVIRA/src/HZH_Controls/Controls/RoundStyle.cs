namespace HZH_Controls.Controls
{
    /// <summary>
    /// 圆角样式
    /// </summary>
    public enum RoundStyle
    {
        /// <summary>
        /// 无任何弧形
        /// </summary>
        None = 0,
        /// <summary>
        /// 全部
        /// </summary>
        All = 1,
        /// <summary>
        /// 左
        /// </summary>
        Left = 2,
        /// <summary>
        /// 右
        /// </summary>
        Right = 3,
        /// <summary>
        /// 上
        /// </summary>
        Top = 4,
        /// <summary>
        /// 下
        /// </summary>
        Bottom = 5,
        /// <summary>
        /// 下左
        /// </summary>
        BottomLeft = 6,
        /// <summary>
        /// 下右
        /// </summary>
        BottomRight = 7
    }
}
