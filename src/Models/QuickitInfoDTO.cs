/*
 * Plain data record for one Quickit entry: identifiers, a numeric creation time, a list of panel
 * DTOs, and strings for OS version, app version, running processes and installed software.
 */
using System.Collections.Generic;

namespace ControlaxWin.Models
{
    public class QuickitInfoDTO
    {
        public string Id { get; set; }
        public string InfoId { get; set; }
        public double CreateTime { get; set; }
        /// <summary>
        /// Not initialised here, so it stays null until a caller assigns a list.
        /// </summary>
        public List<QuickitPanelInfoDTO> Panels { get; set; }

        /// <summary>
        /// 操作系统版本
        /// </summary>
        public string OsVersion { get; set; }
        /// <summary>
        /// PC遥控本身的版本
        /// </summary>
        public string PcAppVersion { get; set; }

        /// <summary>
        /// 正在运行的进程
        /// </summary>
        public string RunningProcesses { get; set; }

        /// <summary>
        /// 安装的软件列表
        /// </summary>
        public string InstalledSoftwares { get; set; }
    }
}
