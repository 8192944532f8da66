using ControlaxWin.Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;

namespace ControlaxWin.Helpers
{
    /// <summary>
    /// Reads and writes the stored panels, kept as JSON in the program's folder.
    /// </summary>
    public class QuickitInfoHelper
    {
        private static readonly QuickitInfoHelper Instance = new QuickitInfoHelper();
        private static readonly string StoreFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "QuickitPanels.json");

        public static QuickitInfoHelper GetInstance()
        {
            return Instance;
        }

        /// <summary>
        /// Returns null when there is no stored file.
        /// </summary>
        public List<QuickitPanel> GetStoredQuickitPanels()
        {
            if (!File.Exists(StoreFilePath))
                return null;
            return JsonConvert.DeserializeObject<List<QuickitPanel>>(File.ReadAllText(StoreFilePath));
        }

        public void SaveQuickitPanels(List<QuickitPanel> panels)
        {
            File.WriteAllText(StoreFilePath, JsonConvert.SerializeObject(panels, Formatting.Indented));
        }
    }
}
