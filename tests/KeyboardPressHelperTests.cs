using ControlaxWin.Helpers;
using System.Linq;
using Xunit;

namespace ControlaxWin.Tests
{
    public class KeyboardPressHelperTests
    {
        [Fact]
        public void EverySendKeyPresetMainKeyCanBeChosen()
        {
            var keys = KeyboardPressHelper.GetAvailableKeys().Keys.ToList();
            var mainKeys = PresetOptions.GetAllOptions()
                .Where(o => o.Command != null && o.Command.StartsWith("sendKey|"))
                .Select(o => o.Command.Substring("sendKey|".Length).Split(',')[0]);

            Assert.All(mainKeys.Concat(new[] { "LWIN", "VK_A", "VK_Z", "VK_0", "VK_9", "F1", "F12" }), k => Assert.Contains(k, keys));
            // A second call must return the same names in the same order.
            Assert.Equal(keys, KeyboardPressHelper.GetAvailableKeys().Keys.ToList());
        }
    }
}
