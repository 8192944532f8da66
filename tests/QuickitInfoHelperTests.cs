using ControlaxWin.Helpers;
using ControlaxWin.Models;
using Xunit;

namespace ControlaxWin.Tests
{
    public class QuickitInfoHelperTests
    {
        [Fact]
        public void AddedThenReplacedCommandIsReadBackInPlace()
        {
            var helper = QuickitInfoHelper.GetInstance();
            // Kept so the finally block can restore the stored file whatever happens.
            var original = helper.GetStoredQuickitPanels();
            try
            {
                // Read separately so edits never touch the copy kept for restoring; needs at least
                // one stored panel.
                var panels = helper.GetStoredQuickitPanels();
                panels[0].QuickitCommands.Add(new QuickitCommand { Name = "Run", CommandType = "sendKey", Parameter = "VK_R,LWIN", IconImageEncoded = "iconName:documents", IsNeedConfirm = true, FromPresetKey = "applicationWindows" });
                helper.SaveQuickitPanels(panels);

                panels = helper.GetStoredQuickitPanels();
                // The added command is the last in the first panel.
                var index = panels[0].QuickitCommands.Count - 1;
                var added = panels[0].QuickitCommands[index];
                Assert.Equal(new[] { "Run", "sendKey", "VK_R,LWIN", "iconName:documents", "applicationWindows" }, new[] { added.Name, added.CommandType, added.Parameter, added.IconImageEncoded, added.FromPresetKey });
                Assert.True(added.IsNeedConfirm);

                // Removing and inserting at one index edits in place; the count must stay the
                // same.
                panels[0].QuickitCommands.RemoveAt(index);
                panels[0].QuickitCommands.Insert(index, new QuickitCommand { Name = "Site", CommandType = "openUrl", Parameter = "http://example.com" });
                helper.SaveQuickitPanels(panels);

                panels = helper.GetStoredQuickitPanels();
                Assert.Equal(index + 1, panels[0].QuickitCommands.Count);
                Assert.Equal("Site", panels[0].QuickitCommands[index].Name);
                Assert.Equal("http://example.com", panels[0].QuickitCommands[index].Parameter);
            }
            finally
            {
                helper.SaveQuickitPanels(original);
            }
        }
    }
}
