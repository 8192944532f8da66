namespace ControlaxWin.Models
{
    /// <summary>
    /// Unlike QuickitCommand, has no Parameter or FromPresetKey; unset strings stay null,
    /// IsNeedConfirm false.
    /// </summary>
    public class QuickitIcon
    {
        /// <summary>
        /// 快捷逻辑名称
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Base64 icon 图标
        /// </summary>
        public string IconImageEncoded { get; set; }

        /// <summary>
        /// 快捷动作类型
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// 是否需要弹窗确认
        /// </summary>
        public bool IsNeedConfirm { get; set; }
    }
}
