/*
 * Carries one command's data as plain settable properties with no logic, so interpreting each
 * string is left to the code that reads it.
 */
namespace ControlaxWin.Models
{
    public class QuickitCommand
    {
        // 指令名称
        public string Name { get; set; }

        // 指令类型
        public string CommandType { get; set; }

        /// <summary>
        /// Stored as free text with no format checked.
        /// </summary>
        public string Parameter { get; set; }

        // 图标
        public string IconImageEncoded { get; set; }

        // 是否需要弹出确认
        public bool IsNeedConfirm { get; set; }

        // 依赖的逻辑 PresetKey
        public string FromPresetKey { get; set; }
    }
}
