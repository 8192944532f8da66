/*
 * Data holder pairing a panel name with a list of its icons.
 */
using System.Collections.Generic;

namespace ControlaxWin.Models
{
    public class QuickitPanelInfoDTO
    {
        public string PanelName { get; set; }

        public List<QuickitIcon> Icons { get; set; }
    }
}
