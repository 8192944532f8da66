/*
 * Holds a fixed catalog of preset actions and the icons that go with them. GetAllOptions builds
 * the presets, each with a Key, a Title, an optional Command string and an optional IconEncoded
 * value. GetIconPathByPresetName turns a preset Key or a bare icon name into a resource path: it
 * checks IconToPathDictionary first and otherwise builds a path from the name.
 * GetAllAvailableIcons exposes the icon names a user can pick from, which go through that same
 * path builder. None of these calls depends on another, so they can be made in any order.
 */
using System.Collections.Generic;

namespace ControlaxWin.Helpers
{
    /// <summary>
    /// Serves two roles: an instance is one preset record with settable properties, and the static
    /// members act as the catalog that creates and describes those records.
    /// </summary>
    public class PresetOptions
    {
        /// <summary>
        /// Maps each preset Key to its icon file. Every Key created in GetAllOptions has an entry
        /// here, and the order matches. Lookups use the default ordinal, case-sensitive comparer,
        /// so "VolumeUp" misses and falls through to the built path. The values are returned
        /// exactly as written, without a leading slash, so "volumeMute" gives
        /// "Resources/volume_off.png".
        /// </summary>
        private static readonly Dictionary<string, string> IconToPathDictionary = new Dictionary<string, string>()
        {
            {"previousApplication","Resources/previousApplication.png" },
            {"switchWindow","Resources/switchWindow.png" },
            {"maximizeWindow","Resources/screen_expand_3.png" },
            {"applicationWindows","Resources/browser_layout_1.png" },
            {"openDefaultBrowser","Resources/globe.png" },
            {"previousTab","Resources/previousTab.png" },
            {"nextTab","Resources/nextTab.png" },
            {"refresh","Resources/repeat_2.png" },
            {"closeTab","Resources/closeTab.png" },
            {"newTab","Resources/newTab.png" },
            {"volumeUp","Resources/volume_up.png" },
            {"volumeDown","Resources/volume_down.png" },
            {"volumeMute","Resources/volume_off.png" },
            {"lockScreen","Resources/lock.png" },
            {"brightnessUp","Resources/brightness_high.png" },
            {"brightnessDown","Resources/brightness_low.png" },
            {"showDesktop","Resources/imac.png" },
            {"previousDesktop","Resources/previousDesktop.png" },
            {"nextDesktop","Resources/nextDesktop.png" },
            {"shutdown","Resources/power.png" },
            {"reboot","Resources/repeat_1.png" },
            {"sleep","Resources/time.png" },
            {"logout","Resources/logout.png" },
            {"screenSaver","Resources/screenSaver.png" },
            {"quitApplication","Resources/browser_delete.png" },
            {"taskManager","Resources/forceQuit.png" },
            {"screenShot","Resources/camera.png" },
            {"ejectAll","Resources/eject.png" },
            {"wifi","Resources/wifi_3.png" },
            {"searchClipboard","Resources/searchClipboard.png" },
            {"cortana","Resources/microphone.png" },
            {"startMenu","Resources/windows.png" },
            {"openDownloads","Resources/computer_download.png" }
        };

        /// <summary>
        /// Icon names offered for selection, given without a folder or extension. They are meant to
        /// be passed to GetIconPathByPresetName. Most of them are not dictionary keys, so "alarm"
        /// becomes "/Resources/alarm.png". A few, such as "closeTab", are also preset Keys, so the
        /// dictionary path "Resources/closeTab.png" wins.
        /// </summary>
        private static readonly List<string> SelectableIcons = new List<string>
        {
            "alarm",
            "alt",
            "android",
            "apple",
            "appstore",
            "arrow_1",
            "arrow_2",
            "arrow_bottom",
            "arrow_down",
            "arrow_left",
            "arrow_right",
            "arrow_top",
            "arrow_up",
            "arrows",
            "arrows_horizontal",
            "arrows_horizontal_2",
            "arrows_vertical",
            "arrows_vertical_2",
            "bar_chart_1",
            "bar_chart_2",
            "bar_chart_3",
            "bar_graph",
            "basket",
            "basket_add",
            "basket_delete",
            "basket_ok",
            "basket_remove",
            "battery_1_3",
            "battery_2_3",
            "battery_empty",
            "battery_full",
            "behance",
            "bell",
            "bin",
            "block",
            "bluetooth",
            "bluetoothOff",
            "book",
            "book_1",
            "book_2",
            "bookmark",
            "brightness_high",
            "brightness_low",
            "browser",
            "browser_add",
            "browser_delete",
            "browser_layout_1",
            "browser_layout_2",
            "browser_layout_3",
            "browser_ok",
            "browser_remove",
            "bullseye",
            "calendar",
            "calendar_add",
            "calendar_ok",
            "camera",
            "cassette",
            "chart",
            "chart_0_1",
            "chart_1_2",
            "chart_1_4",
            "chart_1_8",
            "chart_3_4",
            "chart_3_8",
            "chart_5_8",
            "chart_7_8",
            "circle_delete",
            "circle_down",
            "circle_fast_forward",
            "circle_left",
            "circle_minus",
            "circle_ok",
            "circle_pause",
            "circle_play",
            "circle_plus",
            "circle_rewind",
            "circle_right",
            "circle_skip_next",
            "circle_skip_previous",
            "circle_stop",
            "circle_up",
            "clip",
            "close",
            "closeTab",
            "cloud",
            "cloud_download",
            "cloud_fail",
            "cloud_ok",
            "cloud_upload",
            "code",
            "cog",
            "columns",
            "command",
            "compass",
            "computer_add",
            "computer_delete",
            "computer_download",
            "computer_ok",
            "computer_remove",
            "computer_upload",
            "copy_1",
            "copy_2",
            "credit_card",
            "crop",
            "diskette",
            "document",
            "document_add",
            "document_delete",
            "document_download",
            "document_ok",
            "document_remove",
            "document_upload",
            "documents",
            "download",
            "dribbble",
            "drop",
            "dropbox",
            "eject",
            "equalizer",
            "facebook_1",
            "facebook_2",
            "fast_forward",
            "first_aid",
            "folder",
            "folder_add",
            "folder_delete",
            "folder_ok",
            "folder_remove",
            "followers",
            "following",
            "font_size_down",
            "font_size_up",
            "forrst",
            "foursquare",
            "frame",
            "globe",
            "google_plus",
            "graph_fall",
            "graph_rise",
            "grid_1",
            "grid_2",
            "hashtag",
            "heart",
            "home",
            "imac",
            "image",
            "inbox",
            "inbox_in",
            "inbox_out",
            "instagram",
            "ipad",
            "iphone",
            "layers",
            "line_graph",
            "line_graph_square",
            "link",
            "linkedin",
            "list",
            "list_2",
            "loading",
            "location",
            "lock",
            "login",
            "logout",
            "macbook",
            "magnifying_glass",
            "magnifying_glass_add",
            "magnifying_glass_remove",
            "mail",
            "mail_incoming",
            "mail_outgoing",
            "map",
            "map_add",
            "map_delete",
            "map_ok",
            "map_remove",
            "microphone",
            "microphone_off",
            "microsoft",
            "minus",
            "more",
            "more_2",
            "moustache",
            "music",
            "notepad",
            "notepad_add",
            "notepad_delete",
            "notepad_ok",
            "notepad_remove",
            "pause",
            "paypal",
            "pen_1",
            "pen_2",
            "pen_3",
            "picture",
            "pie_chart",
            "pill",
            "pin_1",
            "pin_2",
            "pin_zoom_in",
            "pin_zoom_out",
            "pinterest_1",
            "pinterest_2",
            "play",
            "plug",
            "plus",
            "polaroid",
            "polaroids",
            "power",
            "presentation",
            "printer",
            "progress",
            "record",
            "repeat",
            "repeat_1",
            "repeat_2",
            "resize_1",
            "resize_2",
            "resize_3",
            "resize_4",
            "resize_5",
            "resize_6",
            "rewind",
            "rss",
            "screen_expand_1",
            "screen_expand_2",
            "screen_expand_3",
            "share",
            "share_2",
            "shop",
            "shopping_bag",
            "shopping_cart",
            "shopping_cart_add",
            "shopping_cart_delete",
            "shopping_cart_ok",
            "shopping_cart_remove",
            "shuffle",
            "skip_next",
            "skip_previous",
            "skype",
            "slideshow",
            "speech_1",
            "speech_2",
            "speech_3",
            "speech_4",
            "speech_bubble_1",
            "speech_bubble_2",
            "speech_bubbles",
            "spotify",
            "square",
            "square_add",
            "square_dashed",
            "square_delete",
            "square_down",
            "square_left",
            "square_ok",
            "square_remove",
            "square_right",
            "square_up",
            "star",
            "stop",
            "suitcase",
            "tag",
            "tags",
            "target",
            "terminal",
            "text_center",
            "text_justify",
            "text_left",
            "text_right",
            "tick",
            "time",
            "timer",
            "tumblr",
            "twitter",
            "unlock",
            "upload",
            "user",
            "user_add",
            "user_circle",
            "user_delete",
            "user_ok",
            "user_remove",
            "user_square",
            "users",
            "view",
            "view_off",
            "vimeo",
            "voicemail",
            "volume_1",
            "volume_2",
            "volume_3",
            "volume_down",
            "volume_mute",
            "volume_off",
            "volume_up",
            "warning",
            "wifi_1",
            "wifi_2",
            "wifi_3",
            "windows",
            "youtube",
            "zoom_in",
            "zoom_out"
        };

        private string _key;
        private string _title;
        private string _command;
        /// <summary>
        /// Backing field for IconEncoded. Presets that set it use the form "iconName:" followed by
        /// a name, such as "iconName:globe" or "iconName:presetsIcons/forceQuit". Most presets
        /// leave it null.
        /// </summary>
        private string _iconEncoded;

        /// <summary>
        /// Identifier of the preset. It is the same string used as the key in IconToPathDictionary,
        /// so renaming a Key here without renaming it there sends its icon lookup to the fallback
        /// path.
        /// </summary>
        public string Key
        {
            get { return _key; }
            set { _key = value; }
        }

        /// <summary>
        /// Human-readable label. It is stored as given and is not used by any lookup in this class.
        /// </summary>
        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        /// <summary>
        /// For the presets built here, a non-null value is a word, a bar and a payload. With
        /// "sendKey" the payload is one key name, optionally followed by a comma and modifier names
        /// joined by "&amp;", as in "sendKey|TAB,LCONTROL&amp;SHIFT" or just "sendKey|F5". Other
        /// payloads are a comma-separated "processScript" line or a single "presets" name. The
        /// value can also be null.
        /// </summary>
        public string Command
        {
            get { return _command; }
            set { _command = value; }
        }

        /// <summary>
        /// Stored and returned unchanged. GetIconPathByPresetName does not read this value, so
        /// setting it has no effect on the dictionary lookup.
        /// </summary>
        public string IconEncoded
        {
            get { return _iconEncoded; }
            set { _iconEncoded = value; }
        }

        /// <summary>
        /// Creates a new list of new PresetOptions objects on every call. A caller can therefore
        /// change Titles or Commands on its copy without affecting other callers. The list order is
        /// the order written below.
        /// </summary>
        public static List<PresetOptions> GetAllOptions()
        {
            // Six presets have no Command: brightnessUp, brightnessDown, ejectAll, wifi and
            // cortana leave it unset, and taskManager sets it to null explicitly. Code that runs
            // Command must handle null for these.
            return new List<PresetOptions>
            {
                new PresetOptions { Key="previousApplication", Title="Previous Application",Command="sendKey|TAB,MENU" },
                new PresetOptions { Key="switchWindow", Title="Switch Windows", Command="sendKey|TAB,LWIN" },
                new PresetOptions { Key="maximizeWindow", Title="Maximize Window", Command="sendKey|UP,LWIN" },
                new PresetOptions { Key="applicationWindows", Title="Run Window", Command="sendKey|VK_R,LWIN" },
                new PresetOptions { Key="openDefaultBrowser", Title="Default Browser", Command="presets|OpenDefaultBrowser",IconEncoded="iconName:globe" },
                new PresetOptions { Key="previousTab", Title="Previous Tab",Command="sendKey|TAB,LCONTROL&SHIFT" },
                new PresetOptions { Key="nextTab", Title="Next Tab",Command="sendKey|TAB,LCONTROL" },
                new PresetOptions { Key="refresh", Title="Refresh",Command="sendKey|F5" },
                new PresetOptions { Key="closeTab", Title="Close Tab",Command="sendKey|VK_W,LCONTROL" },
                new PresetOptions { Key="newTab", Title="New Tab", Command="sendKey|VK_T,LCONTROL" },
                new PresetOptions { Key="volumeUp", Title="Volume Up", Command="sendKey|VOLUME_UP" },
                new PresetOptions { Key="volumeDown", Title="Volume Down", Command="sendKey|VOLUME_DOWN" },
                new PresetOptions { Key="volumeMute", Title="Volume Mute", Command="sendKey|VOLUME_MUTE" },
                new PresetOptions { Key="lockScreen", Title="Lock Screen",Command="processScript|rundll32.exe,user32.dll,LockWorkStation" },
                new PresetOptions { Key="brightnessUp", Title="Brightness Up" },
                new PresetOptions { Key="brightnessDown", Title="Brightness Down" },
                new PresetOptions { Key="showDesktop", Title="Show Desktop",Command="sendKey|VK_D,LWIN" },
                new PresetOptions { Key="previousDesktop", Title="Previous Desktop",Command="sendKey|LEFT,LCONTROL&LWIN" },
                new PresetOptions { Key="nextDesktop", Title="Next Desktop",Command="sendKey|RIGHT,LCONTROL&LWIN" },
                new PresetOptions { Key="shutdown", Title="Power Off",Command="processScript|shutdown,/s /t 0" },
                new PresetOptions { Key="reboot", Title="Reboot",Command="processScript|shutdown,/r /t 0" },
                new PresetOptions { Key="sleep", Title="Sleep",Command="sendKey|SLEEP" },
                new PresetOptions { Key="logout", Title="Logout",Command="presets|Logout" },
                new PresetOptions { Key="screenSaver", Title="Screen Saver",Command="presets|RunScreenSaver" },
                new PresetOptions { Key="quitApplication", Title="Close Window",Command="sendKey|F4,MENU" },
                new PresetOptions { Key="taskManager", Title="Task Manager", IconEncoded="iconName:presetsIcons/forceQuit", Command=null },
                new PresetOptions { Key="screenShot", Title="Screen Shot", Command="sendKey|SNAPSHOT,LWIN" },
                new PresetOptions { Key="ejectAll", Title="Eject All"},
                new PresetOptions { Key="wifi", Title="WIFI" },
                new PresetOptions { Key="searchClipboard", Title="Search Clipboard",Command="presets|SearchClipboard" },
                new PresetOptions { Key="cortana", Title="Cortana" },
                new PresetOptions { Key="startMenu", Title="Start Menu",Command="sendKey|LWIN",IconEncoded="iconName:windows" },
                new PresetOptions { Key="openDownloads", Title="Downloads Folder",Command="presets|OpenDownload",IconEncoded="iconName:computer_download" },
            };
        }

        /// <summary>
        /// Returns the shared static list itself, not a copy. An Add, Remove or Sort done by any
        /// caller changes what every later caller of this method sees.
        /// </summary>
        public static List<string> GetAllAvailableIcons()
        {
            return SelectableIcons;
        }

        /// <summary>
        /// Resolves an icon path in three steps: null gives null, a known preset Key gives its
        /// mapped path, and any other string gives a path built from the name. For example,
        /// "refresh" returns "Resources/repeat_2.png", while "wifi_3" is not a key and returns
        /// "/Resources/wifi_3.png".
        /// </summary>
        public static string GetIconPathByPresetName(string name)
        {
            // This check must come first because Dictionary.ContainsKey throws
            // ArgumentNullException when given a null key.
            if (name == null) return null;
            // The fallback does not check that the file exists or that the name is in
            // SelectableIcons. Any unknown string, including a misspelled preset Key, still
            // produces a path, and it carries a leading slash that the dictionary values do not.
            if (!IconToPathDictionary.ContainsKey(name)) return $"/Resources/{name}.png";

            // Reached only after ContainsKey has succeeded, so the indexer cannot throw
            // KeyNotFoundException here.
            return IconToPathDictionary[name];
        }
    }
}
