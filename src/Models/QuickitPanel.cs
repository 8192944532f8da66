/*
 * Data holder pairing a panel name with its ordered, editable command list.
 */
using System.Collections.Generic;

namespace ControlaxWin.Models
{
    public class QuickitPanel
    {
        public string PanelName { get; set; }

        public List<QuickitCommand> QuickitCommands { get; set; }
    }
}
