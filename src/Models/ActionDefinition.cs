/*
 * Holds one quick action as plain mutable properties with no validation or defaults, so each value
 * stays exactly what the caller assigns.
 */
using System;

namespace ControlaxWin.Models
{
    class ActionDefinition
    {
        public int Index { get; set; }
        public string Name { get; set; }
        //执行的快捷动作
        public string Action { get; set; }
        public bool RequireConfirm { get; set; }
        public string IconPath { get; set; }
        public string ExecuteAction { get; set; }
        /// <summary>
        /// Not set automatically; it stays DateTime.MinValue until assigned.
        /// </summary>
        public DateTime CreatedTime { get; set; }
    }
}
