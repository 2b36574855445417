/*
 * On startup, ExampleWindow is registered with the window manager under its type name, and that
 * same name then creates it as the main window, so registration must come first.
 */
using System.Windows;
using CmContract;

namespace MControlsExample
{
    /// <summary>
    /// Opens the example window through CmContract's window manager.
    /// </summary>
    public partial class App : Application
    {
        private readonly IWindowManger windowManger = new WindowManger();

        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            windowManger.Register<ExampleWindow>(nameof(ExampleWindow));
            windowManger.CreateAndSetMain(nameof(ExampleWindow));
        }
    }
}
