/*
 * WPF dialog that creates a new quick command, or edits an existing one, in the first stored
 * panel. Tab 0 sends a key press, tab 1 launches a path, tab 2 opens a URL and tab 3 picks a
 * preset. When the window loads, it filters the presets and binds the key list. If
 * StoredCommandIndex is 0 or more, it also copies that command into the matching tab. OK, or a
 * double-click on a preset, builds a command from the active tab, appends it or replaces it at
 * that index, and saves all panels. Icon names move between the picker, the preview images and the
 * stored encoding through the "iconName:" prefixes.
 */
using ControlaxWin.Helpers;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Form = System.Windows.Forms;

namespace ControlaxWin
{
    /// <summary>
    /// NewQuickitInfoWindow.xaml 的交互逻辑
    /// </summary>
    public partial class NewQuickitInfoWindow : Window
    {
        /// <summary>
        /// Index of the edited command in the first stored panel's list, where -1 means a new
        /// command is appended. It must be set before the window loads, because Window_Loaded reads
        /// it only there.
        /// </summary>
        public int StoredCommandIndex { get; set; } = -1;

        /// <summary>
        /// Icon chosen for the send-key tab. It holds either a bare name from the picker or a full
        /// prefixed value loaded from a stored command, and GenerateImageEncode accepts both.
        /// </summary>
        private string _shortcutKeyIconName = null;
        private string _openUrlIconName = null;
        /// <summary>
        /// Presets that have a non-blank command, kept in list order; an index into this list
        /// equals the matching LbxPresetsItems index.
        /// </summary>
        private List<PresetOptions> _presetOptions = null;
        /// <summary>
        /// PresetPrefix itself begins with DefaultPrefix, so any code that strips a prefix must
        /// test PresetPrefix first.
        /// </summary>
        private const string PresetPrefix = "iconName:presetsIcons/";
        private const string DefaultPrefix = "iconName:";
        /// <summary>
        /// With no icon chosen, the stored value becomes "iconName:documents".
        /// </summary>
        private const string DefaultIconWithoutSelection = "documents";

        public NewQuickitInfoWindow()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Blank-command presets are dropped because CreatePresetItemCommand splits the
                // command text.
                _presetOptions = PresetOptions.GetAllOptions().FindAll(o => !string.IsNullOrWhiteSpace(o.Command));
                // The list box shows this same filtered list in the same order, so its selected
                // index maps straight into _presetOptions.
                LbxPresetsItems.ItemsSource = _presetOptions.Select(o => new BindingImage()
                {
                    ImagePath = PresetOptions.GetIconPathByPresetName(o.Key),
                    Title = o.Title
                });

                // The combo box shows the dictionary's values, but code maps its index back
                // through Keys, which relies on Keys and Values enumerating in the same order.
                CbbShortcutKeyMain.ItemsSource = KeyboardPressHelper.GetAvailableKeys().Values;

                // Editing always targets the first stored panel; an out-of-range index throws here
                // and is logged and rethrown below.
                if (StoredCommandIndex >= 0)
                {
                    var quickitInfo = QuickitInfoHelper.GetInstance().GetStoredQuickitPanels()[0];
                    var command = quickitInfo.QuickitCommands[StoredCommandIndex];
                    LoadValuesForStoredCommand(command);
                }
            }
            catch (Exception ex)
            {
                // Logs the message, inner exception and stack trace, then rethrows so the failure
                // still surfaces.
                Logger.GetInstance().Info("Fatal Error: {0} \r\n{1} \r\n{2}", ex.Message, ex.InnerException, ex.StackTrace);
                throw;
            }
        }

        /// <summary>
        /// Selects the tab for the command's type and fills that tab's controls, using the same tab
        /// numbers as NewOrUpdateQuickitInfoItem and GetValidationMessage. An unrecognized type
        /// leaves the tab unchanged but still sets the confirm box.
        /// </summary>
        private void LoadValuesForStoredCommand(Models.QuickitCommand command)
        {
            if (command == null)
                return;

            // A preset key takes priority over the stored type, so a preset whose command is,
            // e.g., sendKey still reopens on the preset tab.
            if (!string.IsNullOrWhiteSpace(command.FromPresetKey) || string.Equals(command.CommandType, "presets"))
            {
                TabQuickitInfo.SelectedIndex = 3;
                // With no matching preset the index is -1 and nothing is selected.
                LbxPresetsItems.SelectedIndex = GetPresetIndexByCommand(command);
                LbxPresetsItems.ScrollIntoView(LbxPresetsItems.SelectedItem);
            }
            else if (string.Equals(command.CommandType, "sendKey"))
            {
                TabQuickitInfo.SelectedIndex = 0;

                TxtShortcutKeyName.Text = command.Name;
                // The parameter has the form "MAINKEY,MOD1&MOD2", as built by
                // CreateSendKeyCommand. For example, "A,SHIFT&LCONTROL" gives key A with Shift and
                // Ctrl checked. Modifiers are found by substring, not by splitting on '&'.
                var keyPressArr = command.Parameter.Split(',');
                var mainKey = keyPressArr[0];
                var supportKeys = keyPressArr.Length > 1 ? keyPressArr[1] : "";
                // An unknown key name yields -1, leaving the combo box empty.
                CbbShortcutKeyMain.SelectedIndex = GetKeyIndexInStrings(mainKey, KeyboardPressHelper.GetAvailableKeys().Keys.ToList());
                CbxShortcutKeyShift.IsChecked = supportKeys.Contains("SHIFT");
                CbxShortcutKeyAlt.IsChecked = supportKeys.Contains("MENU");
                CbxShortcutKeyCtrl.IsChecked = supportKeys.Contains("LCONTROL");
                CbxShortcutKeyWin.IsChecked = supportKeys.Contains("LWIN");

                // The stored prefixed value is kept as is, and GenerateImageEncode returns it
                // unchanged on save.
                _shortcutKeyIconName = command.IconImageEncoded;
                ImgShortcutKeyIcon.Source = GetImageSourceFromIconName(_shortcutKeyIconName);
            }
            else if (string.Equals(command.CommandType, "launchApp"))
            {
                TabQuickitInfo.SelectedIndex = 1;

                // Only the path is restored, because the name and icon are recomputed from it on
                // save.
                TxtPath.Text = command.Parameter;
            }
            else if (string.Equals(command.CommandType, "openUrl"))
            {
                TabQuickitInfo.SelectedIndex = 2;

                TxtOpenUrlName.Text = command.Name;
                TxtOpenUrlValue.Text = command.Parameter;

                _openUrlIconName = command.IconImageEncoded;
                ImgOpenUrlIcon.Source = GetImageSourceFromIconName(_openUrlIconName);
            }

            CbxNeedConfirm.IsChecked = command.IsNeedConfirm;
        }

        /// <summary>
        /// Looks up the preset by trying, in order, FromPresetKey, then Parameter (only for type
        /// "presets"), then the last segment of the encoded icon. For example,
        /// "iconName:presetsIcons/foo" gives "foo". Returns -1 if none of these match.
        /// </summary>
        private int GetPresetIndexByCommand(Models.QuickitCommand command)
        {
            var index = GetPresetIndexByKey(command.FromPresetKey);

            if (index < 0 && string.Equals(command.CommandType, "presets"))
                index = GetPresetIndexByKey(command.Parameter);

            if (index < 0)
            {
                // LastIndexOf gives -1 when there is no '/', so the whole string becomes the key.
                var key = command.IconImageEncoded.Substring(command.IconImageEncoded.LastIndexOf('/') + 1);
                index = GetPresetIndexByKey(key);
            }
            return index;
        }

        /// <summary>
        /// Case-insensitive linear search where the first match wins; returns -1 if the key is
        /// absent.
        /// </summary>
        private int GetPresetIndexByKey(string key)
        {
            var index = 0;
            foreach (var item in _presetOptions)
            {
                if (string.Equals(item.Key, key, StringComparison.OrdinalIgnoreCase))
                    return index;
                index++;
            }
            return -1;
        }

        /// <summary>
        /// Same search as GetPresetIndexByKey, run over any string list.
        /// </summary>
        private int GetKeyIndexInStrings(string key, IList<string> list)
        {
            int index = 0;
            foreach (var item in list)
            {
                if (string.Equals(item, key, StringComparison.OrdinalIgnoreCase))
                {
                    return index;
                }
                index++;
            }
            return -1;
        }

        /// <summary>
        /// Builds a command from the active tab, then appends it or replaces the entry at
        /// StoredCommandIndex, and saves every panel. Nothing is saved if no panels are stored or
        /// if the builder returns null (no preset selected, or a blank URL).
        /// </summary>
        private void NewOrUpdateQuickitInfoItem()
        {
            var storedQuickitPanels = QuickitInfoHelper.GetInstance().GetStoredQuickitPanels();
            if (storedQuickitPanels != null && storedQuickitPanels.Count > 0)
            {
                Models.QuickitCommand newQuickItCommand = null;
                if (TabQuickitInfo.SelectedIndex == 0)
                {
                    newQuickItCommand = CreateSendKeyCommand();
                }
                else if (TabQuickitInfo.SelectedIndex == 1)
                {
                    newQuickItCommand = CreateLaunchAppCommand();
                }
                else if (TabQuickitInfo.SelectedIndex == 2)
                {
                    newQuickItCommand = CreateOpenUrlCommand();
                }
                else if (TabQuickitInfo.SelectedIndex == 3)
                {
                    newQuickItCommand = CreatePresetItemCommand();
                }
                if (newQuickItCommand != null)
                {
                    if (StoredCommandIndex < 0)
                    {
                        storedQuickitPanels[0].QuickitCommands.Add(newQuickItCommand);
                    }
                    else
                    {
                        // Removing and then inserting at the same index keeps the command in its
                        // original position.
                        storedQuickitPanels[0].QuickitCommands.RemoveAt(StoredCommandIndex);
                        storedQuickitPanels[0].QuickitCommands.Insert(StoredCommandIndex, newQuickItCommand);
                    }
                    // The whole panel list is saved, not only the changed command.
                    QuickitInfoHelper.GetInstance().SaveQuickitPanels(storedQuickitPanels);
                }
            }
        }

        /// <summary>
        /// Returns null when no preset is selected or the index falls outside the filtered list.
        /// </summary>
        private Models.QuickitCommand CreatePresetItemCommand()
        {
            var index = LbxPresetsItems.SelectedIndex;
            if (index < 0 || index > _presetOptions.Count - 1)
                return null;
            var presetItem = _presetOptions[index];
            // Preset commands are stored as "type|value". For example, "sendKey|A,SHIFT" gives
            // type sendKey and parameter "A,SHIFT".
            var commandInfo = presetItem.Command.Split('|');
            var type = commandInfo[0];
            var value = commandInfo[1];

            return new Models.QuickitCommand()
            {
                Name = presetItem.Title,
                CommandType = type,
                IsNeedConfirm = CbxNeedConfirm.IsChecked == true,
                Parameter = value,
                IconImageEncoded = string.IsNullOrWhiteSpace(presetItem.IconEncoded) ? (PresetPrefix + presetItem.Key) : presetItem.IconEncoded,
                FromPresetKey = presetItem.Key
            };
        }

        private Models.QuickitCommand CreateSendKeyCommand()
        {
            // Maps the combo box index back to a key name in the same order that filled the box;
            // BtnOk_Click has already checked the index is 0 or more.
            var mainKey = KeyboardPressHelper.GetAvailableKeys().Keys.ToList()[CbbShortcutKeyMain.SelectedIndex];
            // Modifiers are joined with '&' in the fixed order Shift, Ctrl, Alt, Win, and the
            // trailing '&' is removed. With none checked, the parameter ends in a bare comma, e.g.
            // "A,".
            var supportKeys = "";
            if (CbxShortcutKeyShift.IsChecked == true)
                supportKeys += "SHIFT&";
            if (CbxShortcutKeyCtrl.IsChecked == true)
                supportKeys += "LCONTROL&";
            if (CbxShortcutKeyAlt.IsChecked == true)
                supportKeys += "MENU&";
            if (CbxShortcutKeyWin.IsChecked == true)
                supportKeys += "LWIN&";
            if (supportKeys.Length > 0)
                supportKeys = supportKeys.Substring(0, supportKeys.Length - 1);

            return new Models.QuickitCommand()
            {
                Name = TxtShortcutKeyName.Text,
                CommandType = "sendKey",
                IsNeedConfirm = CbxNeedConfirm.IsChecked == true,
                Parameter = $"{mainKey},{supportKeys}",
                IconImageEncoded = GenerateImageEncode(_shortcutKeyIconName)
            };
        }

        private Models.QuickitCommand CreateLaunchAppCommand()
        {
            var path = TxtPath.Text.Trim();
            // The name is the text after the last backslash.
            var name = GetNameFromPath(path);
            // A path without an extension gets the folder icon; any other path gets the generic
            // icon.
            var icon = string.IsNullOrWhiteSpace(Path.GetExtension(path)) ? "iconName:folder" : "iconName:browser_layout_1";

            return new Models.QuickitCommand()
            {
                Name = name,
                CommandType = "launchApp",
                IsNeedConfirm = CbxNeedConfirm.IsChecked == true,
                Parameter = path,
                IconImageEncoded = icon
            };
        }

        private Models.QuickitCommand CreateOpenUrlCommand()
        {
            // Only a blank URL yields null, and validation normally rejects that case first.
            var url = GenerateAvailableUrl(TxtOpenUrlValue.Text);
            if (url == null)
                return null;

            return new Models.QuickitCommand()
            {
                Name = TxtOpenUrlName.Text,
                CommandType = "openUrl",
                IsNeedConfirm = CbxNeedConfirm.IsChecked == true,
                Parameter = url,
                IconImageEncoded = GenerateImageEncode(_openUrlIconName)
            };
        }
        /// <summary>
        /// Normalizes an icon name to the stored encoding. A blank name becomes the default icon,
        /// an already prefixed value is kept, and a bare name gets DefaultPrefix, e.g. "star"
        /// becomes "iconName:star".
        /// </summary>
        private string GenerateImageEncode(string iconName)
        {
            if (string.IsNullOrWhiteSpace(iconName))
            {
                return DefaultPrefix + DefaultIconWithoutSelection;
            }
            else if (iconName.StartsWith(PresetPrefix) || iconName.StartsWith(DefaultPrefix))
            { return iconName; }
            return DefaultPrefix + iconName;
        }

        /// <summary>
        /// Returns the last backslash-separated segment. A trailing backslash gives an empty
        /// string, and a path with no backslash gives null.
        /// </summary>
        private string GetNameFromPath(string path)
        {
            if (string.IsNullOrWhiteSpace(path))
                return null;
            path = path.Trim();
            if (!path.Contains("\\"))
                return null;
            return path.Substring(path.LastIndexOf("\\") + 1);
        }

        private string GenerateAvailableUrl(string originalUrl)
        {
            if (string.IsNullOrWhiteSpace(originalUrl))
                return null;
            originalUrl = originalUrl.Trim();
            if (originalUrl.StartsWith("http://") || originalUrl.StartsWith("https://"))
                return originalUrl;
            return $"http://{originalUrl}";
        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = null;
            Close();
        }

        private void BtnOk_Click(object sender, RoutedEventArgs e)
        {
            // Only the active tab is validated, and on failure the window stays open for
            // correction.
            var validationMessage = GetValidationMessage();
            if (!string.IsNullOrWhiteSpace(validationMessage))
            {
                MessageBox.Show(validationMessage);
                return;
            }

            NewOrUpdateQuickitInfoItem();

            // DialogResult is true even if nothing was saved, for example when no panels are
            // stored.
            DialogResult = true;
            Close();
        }

        private void ImgShortcutKeyIcon_MouseUp(object sender, MouseButtonEventArgs e)
        {
            // A cancelled picker returns null, which leaves the current icon unchanged.
            var iconName = SelectIconFromIconWindow();
            Console.WriteLine("Selected icon name: {0}", iconName);
            if (string.IsNullOrWhiteSpace(iconName))
                return;

            _shortcutKeyIconName = iconName;
            ImgShortcutKeyIcon.Source = GetImageSourceFromIconName(_shortcutKeyIconName);
        }

        private void ImgOpenUrlIcon_MouseUp(object sender, MouseButtonEventArgs e)
        {
            // Same flow as the send-key icon, but for the URL tab.
            var iconName = SelectIconFromIconWindow();
            Console.WriteLine("Selected icon name: {0}", iconName);
            if (string.IsNullOrWhiteSpace(iconName))
                return;

            _openUrlIconName = iconName;
            ImgOpenUrlIcon.Source = GetImageSourceFromIconName(_openUrlIconName);
        }

        /// <summary>
        /// Strips PresetPrefix or DefaultPrefix to get the bare name, resolves it to a path through
        /// PresetOptions, and loads it as a pack URI resource of the ControlaxWin assembly. Returns
        /// null for a null or blank name, leaving the image empty.
        /// </summary>
        private ImageSource GetImageSourceFromIconName(string iconName)
        {
            var originalIconName = iconName;
            if (iconName != null)
            {
                // This test runs first because PresetPrefix also starts with "iconName:". In the
                // reverse order, "presetsIcons/foo" would be resolved instead of "foo".
                if (iconName.StartsWith(PresetPrefix))
                {
                    originalIconName = iconName.Substring(iconName.LastIndexOf(PresetPrefix) + PresetPrefix.Length);
                }
                else if (iconName.StartsWith(DefaultPrefix))
                {
                    originalIconName = iconName.Substring(iconName.LastIndexOf(DefaultPrefix) + DefaultPrefix.Length);
                }
            }
            if (string.IsNullOrWhiteSpace(originalIconName))
            {
                return null;
            }
            var iconPath = PresetOptions.GetIconPathByPresetName(originalIconName);
            var fullName = $"pack://application:,,,/ControlaxWin;component/{iconPath}";
            return new ImageSourceConverter().ConvertFromString(fullName) as ImageSource;
        }

        /// <summary>
        /// Returns the picked icon name only when the picker closes with a true result; otherwise
        /// it returns null.
        /// </summary>
        private string SelectIconFromIconWindow()
        {
            var window = new SelectIconWindow();
            var result = window.ShowDialog();
            if (result == true)
            {
                return window.SelectedIconName;
            }
            return null;
        }

        private void BtnPathBrowse_Click(object sender, RoutedEventArgs e)
        {
            // Opens in the folder of the current path text, with its file name preselected.
            var dialog = new OpenFileDialog
            {
                Multiselect = false,
                InitialDirectory = GetFileDirectory(TxtPath.Text),
                FileName = Path.GetFileName(TxtPath.Text)
            };
            if (dialog.ShowDialog() == true)
            {
                TxtPath.Text = dialog.FileName;
            }
        }

        private void BtnFolderBrowse_Click(object sender, RoutedEventArgs e)
        {
            var dialog = new Form.FolderBrowserDialog()
            {
                SelectedPath = TxtPath.Text
            };
            if (dialog.ShowDialog() == Form.DialogResult.OK)
            {
                TxtPath.Text = dialog.SelectedPath;
            }
        }

        private string GetFileDirectory(string fileName)
        {
            // Blank input gives null, so no initial directory is set.
            if (string.IsNullOrWhiteSpace(fileName))
                return null;
            return Path.GetDirectoryName(fileName);
        }

        /// <summary>
        /// Returns the first problem found on the active tab, or null if the tab passes.
        /// </summary>
        private string GetValidationMessage()
        {
            switch (TabQuickitInfo.SelectedIndex)
            {
                case 0:
                    {
                        if (string.IsNullOrWhiteSpace(TxtShortcutKeyName.Text))
                            return "Please input the name!";
                        if (CbbShortcutKeyMain.SelectedIndex < 0)
                            return "Please select a key!";
                        break;
                    }
                case 1:
                    {
                        if (string.IsNullOrWhiteSpace(TxtPath.Text))
                            return "Please select a path!";
                        // Accepts either an existing file or an existing directory, matching the
                        // two browse buttons.
                        if (!File.Exists(TxtPath.Text) && !Directory.Exists(TxtPath.Text))
                            return "The path does not exist!";
                        break;
                    }
                case 2:
                    {
                        if (string.IsNullOrWhiteSpace(TxtOpenUrlName.Text))
                            return "Please input the name!";
                        if (string.IsNullOrWhiteSpace(TxtOpenUrlValue.Text))
                            return "Please input the url you want to open!";
                        break;
                    }
                case 3:
                    {
                        if (LbxPresetsItems.SelectedIndex < 0)
                            return "Please select a preset item!";
                        break;
                    }
            }
            return null;
        }

        /// <summary>
        /// Saves at once without GetValidationMessage. A double-click that leaves no selection
        /// makes CreatePresetItemCommand return null, so nothing is saved.
        /// </summary>
        private void LbxPresetsItems_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            NewOrUpdateQuickitInfoItem();

            DialogResult = true;
            Close();
        }

        private void CbbShortcutKeyMain_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Win is disabled and cleared when the main key itself is LWIN. If LWIN is not in the
            // list, IndexOf gives -1, which matches only an empty selection.
            var isSupportWinKey = CbbShortcutKeyMain.SelectedIndex != KeyboardPressHelper.GetAvailableKeys().Keys.ToList().IndexOf("LWIN");
            CbxShortcutKeyWin.IsEnabled = isSupportWinKey;
            if (!isSupportWinKey)
            {
                CbxShortcutKeyWin.IsChecked = false;
            }
        }

        /// <summary>
        /// Item bound in the preset list box, holding an icon path and a title.
        /// </summary>
        public class BindingImage
        {
            public string ImagePath { get; set; }

            public string Title { get; set; }
        }
    }
}
