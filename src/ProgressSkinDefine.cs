namespace ProgressBarControl
{
    /// <summary>
    /// 进度条皮肤定义
    /// </summary>
    public class ProgressSkinDefine
    {
        /// <summary>
        /// 背景
        /// </summary>
        public string Background => "ProgressBackground";

        /// <summary>
        /// 前景
        /// </summary>
        public string Fill => "ProgressFill";
    }
}
