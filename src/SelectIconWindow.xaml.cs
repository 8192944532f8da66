/*
 * Dialog that lists the preset icons and returns the one the user double-clicks. A double-click
 * stores the name in SelectedIconName, sets DialogResult to true and closes, so a caller reads
 * SelectedIconName after ShowDialog returns true.
 */
using ControlaxWin.Helpers;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace ControlaxWin
{
    /// <summary>
    /// SelectIconWindow.xaml 的交互逻辑
    /// </summary>
    public partial class SelectIconWindow : Window
    {
        public string SelectedIconName { get; set; }

        List<string> _defaultIcons;

        public SelectIconWindow()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            _defaultIcons = PresetOptions.GetAllAvailableIcons();
            // Select keeps the order, so each list index matches the same index in _defaultIcons,
            // which the double-click handler uses to map the selection back to a name.
            LbxPresetsIcons.ItemsSource = _defaultIcons.Select(i => new NewQuickitInfoWindow.BindingImage { ImagePath = $"/Resources/{i}.png", Title = i });
        }

        private void LbxPresetsIcons_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // With nothing selected the index is -1, and the window stays open.
            if (LbxPresetsIcons.SelectedIndex < 0)
                return;

            SelectedIconName = _defaultIcons[LbxPresetsIcons.SelectedIndex];
            DialogResult = true;
            Close();
        }
    }
}
