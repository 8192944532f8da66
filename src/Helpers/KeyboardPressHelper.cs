using System.Collections.Generic;

namespace ControlaxWin.Helpers
{
    /// <summary>
    /// The keys a shortcut may press, by Windows virtual-key name, with the label shown for each.
    /// </summary>
    public class KeyboardPressHelper
    {
        private static readonly Dictionary<string, string> AvailableKeys = CreateAvailableKeys();

        /// <summary>
        /// Returns the same dictionary on every call, so its order never changes.
        /// </summary>
        public static Dictionary<string, string> GetAvailableKeys()
        {
            return AvailableKeys;
        }

        private static Dictionary<string, string> CreateAvailableKeys()
        {
            var keys = new Dictionary<string, string>();
            for (var c = 'A'; c <= 'Z'; c++)
                keys.Add("VK_" + c, c.ToString());
            for (var c = '0'; c <= '9'; c++)
                keys.Add("VK_" + c, c.ToString());
            for (var i = 1; i <= 12; i++)
                keys.Add("F" + i, "F" + i);
            keys.Add("LWIN", "Win");
            keys.Add("TAB", "Tab");
            keys.Add("UP", "Up");
            keys.Add("LEFT", "Left");
            keys.Add("RIGHT", "Right");
            keys.Add("SNAPSHOT", "Print Screen");
            keys.Add("SLEEP", "Sleep");
            keys.Add("VOLUME_UP", "Volume Up");
            keys.Add("VOLUME_DOWN", "Volume Down");
            keys.Add("VOLUME_MUTE", "Volume Mute");
            return keys;
        }
    }
}
