using System.Windows;

namespace ControlaxWin
{
    /// <summary>
    /// Opens the command dialog; an optional first argument is the index of the command in the
    /// first stored panel to edit.
    /// </summary>
    public partial class App : Application
    {
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            var window = new NewQuickitInfoWindow();
            if (e.Args.Length > 0)
                window.StoredCommandIndex = int.Parse(e.Args[0]);
            window.ShowDialog();
            Shutdown();
        }
    }
}
