/*
 * Starts the desktop app: once Avalonia is ready, the shared database context is opened before the
 * main window is built, because the window's view model reads from that context when it is
 * constructed.
 */
using Avalonia;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Markup.Xaml;
using Client_App.Views;
using Models.DBRealization;

namespace Client_App
{
    public class App : Application
    {
        public override void Initialize() => AvaloniaXamlLoader.Load(this);

        public override void OnFrameworkInitializationCompleted()
        {
            // The relative path resolves against the current directory. EnsureCreated builds the
            // schema only when the database is absent.
            StaticConfiguration.DBModel = new DBModel("Reports.db");
            StaticConfiguration.DBModel.Database.EnsureCreated();
            var desktop = (IClassicDesktopStyleApplicationLifetime)ApplicationLifetime;
            desktop.MainWindow = new MainWindow();
            desktop.MainWindow.Show();
            base.OnFrameworkInitializationCompleted();
        }

        public static void Main(string[] args) =>
            AppBuilder.Configure<App>().UsePlatformDetect().StartWithClassicDesktopLifetime(args);
    }
}
