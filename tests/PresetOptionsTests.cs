using ControlaxWin.Helpers;
using System.Collections;
using System.Linq;
using System.Resources;
using Xunit;

namespace ControlaxWin.Tests
{
    public class PresetOptionsTests
    {
        [Fact]
        public void IconPathComesFromThePresetKeyOrTheBareName()
        {
            // A preset key maps to its own file; any other name becomes /Resources/<name>.png,
            // case kept.
            Assert.Equal("Resources/volume_up.png", PresetOptions.GetIconPathByPresetName("volumeUp"));
            Assert.Equal("/Resources/alarm.png", PresetOptions.GetIconPathByPresetName("alarm"));
            Assert.Equal("/Resources/VolumeUp.png", PresetOptions.GetIconPathByPresetName("VolumeUp"));
            Assert.Null(PresetOptions.GetIconPathByPresetName(null));
        }

        [Fact]
        public void EveryReachableIconIsAResourceOfTheAssembly()
        {
            var assembly = typeof(PresetOptions).Assembly;
            using (var reader = new ResourceReader(assembly.GetManifestResourceStream("ControlaxWin.g.resources")))
            {
                var resources = reader.Cast<DictionaryEntry>().Select(e => (string)e.Key).ToList();
                var names = PresetOptions.GetAllOptions().Select(o => o.Key).Concat(PresetOptions.GetAllAvailableIcons());
                foreach (var name in names)
                    Assert.Contains(PresetOptions.GetIconPathByPresetName(name).TrimStart('/').ToLowerInvariant(), resources);
            }
        }
    }
}
