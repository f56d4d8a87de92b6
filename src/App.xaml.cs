using System.Windows;

namespace Ident
{
    /// <summary>
    /// The application; its start runs the bootstrapper.
    /// </summary>
    public partial class App : Application
    {
        private void OnStartup(object sender, StartupEventArgs e)
        {
            new IdentBootstrapper(this).Run();
        }
    }
}
