/*
 * Tests the menu bar view model's commands against the help pool that MainModule's help step
 * creates and the application commands singleton. The first test prepares the menu bar through its
 * non-public OnPrepare. It then checks one help command per help menu entry and the initial
 * enabled states. It also counts CanExecuteChanged refreshes caused by a licence check result and
 * by the authentication dialog flag. The second test runs the same setup in a separate application
 * domain whose configuration turns the help menu off. That domain passes its results back through
 * domain data.
 */
namespace Ident.Tests.MainWindow
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Threading;
    using Ident.Dialogs;
    using Ident.Infrastructure.Events.License;
    using Ident.Infrastructure.InfoObjects;
    using Ident.Tests.Support;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Unity;
    using Qiagen.ApplicationFramework.Foundation.Utility.ContextHelp;
    using Qiagen.ApplicationFramework.Foundation.Utility.Settings;
    using Qiagen.ApplicationFramework.Presentation.Commands;
    using Xunit;

    /// <summary>
    /// Menu bar: one help command per help file of the active pool, enabled only while the licence
    /// check passes (the licence manager refuses here), the licence and about commands enabled while
    /// licensing is on; the command states refresh on a completed licence check and when the
    /// authentication dialog's visibility changes. The menu items themselves are WPF (MenuBarView).
    /// </summary>
    public class MenuBarTests
    {
        [Fact]
        public void Commands_FollowTheHelpPoolAndTheLicenceAndRefresh()
        {
            // The thread's UI culture is switched to the configured culture for the help setup and
            // restored in finally.
            var uiCulture = Thread.CurrentThread.CurrentUICulture;
            Thread.CurrentThread.CurrentUICulture = GlobalApplicationSettings.UserInterfaceCultureInfo;
            try
            {
                var container = TestContainer.Create(new RecordingLogger());
                // Runs MainModule's help initialization step, which registers the help wrapper
                // resolved below.
                TestContainer.RunMainModuleStep(container, "InitializeContextSensitiveHelp");
                // A single application commands instance, so the menu bar and the test share it.
                container.RegisterType<IApplicationCommands, ApplicationCommands>(new ContainerControlledLifetimeManager());
                var menuBar = container.Resolve<MenuBarViewModel>();
                // OnPrepare is non-public, so it is invoked through reflection; the commands are
                // checked after it has run.
                typeof(MenuBarViewModel).GetMethod("OnPrepare", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(menuBar, null);

                // One help command per help menu entry, keyed by the entry.
                Assert.Equal(container.Resolve<IHelpWrapper>().HelpMenuEntries, menuBar.HelpFileCommands.Keys);
                // Single throws unless the pool yields exactly one help command.
                var helpCommand = menuBar.HelpFileCommands.Values.Single();
                // Disabled, since the licence check does not pass in the test environment.
                Assert.False(helpCommand.CanExecute(EmptyCommandArgument.Empty));
                Assert.True(menuBar.ShowLicenseDialog.CanExecute(EmptyCommandArgument.Empty));
                Assert.True(menuBar.ShowAboutDialog.CanExecute(EmptyCommandArgument.Empty));

                int refreshed = 0;
                helpCommand.CanExecuteChanged += (sender, e) => refreshed++;
                // One completed licence check raises exactly one refresh.
                container.Resolve<IEventAggregator>().GetEvent<LicenseCheckCompletedEvent>().Publish(new LicenseCheckCompletedEventArguments(false, true, LicenseFileStatus.NotExist));
                Assert.Equal(1, refreshed);
                menuBar.AuthenticationDialogVisible = true;
                // The second assignment of the same value adds no refresh, so only the change from
                // the previous value counts.
                menuBar.AuthenticationDialogVisible = true;
                Assert.Equal(2, refreshed);
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = uiCulture;
            }
        }

        [Fact]
        public void Commands_WithTheHelpMenuDisabled_StillRefreshTheApplicationCommands()
        {
            // The program's settings with EnableHelpMenu off, in an application domain of their own.
            string config = Path.Combine(Path.GetTempPath(), TestDatabase.UniqueName("helpmenuoff") + ".config");
            // A copy of the current configuration file with the EnableHelpMenu value set to false.
            File.WriteAllText(config, File.ReadAllText(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile).Replace("\"EnableHelpMenu\" value=\"true\"", "\"EnableHelpMenu\" value=\"false\""));
            // The new domain reads this configuration file instead of the test domain's, so the
            // changed setting takes effect there without touching the running tests.
            var domain = AppDomain.CreateDomain("HelpMenuOff", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config });
            try
            {
                // Runs the static method inside the new domain; it cannot return values, so it
                // stores them as domain data.
                domain.DoCallBack(RefreshTheCommandsOnTheAuthenticationDialog);

                // With the help menu off, the about command is not created, and turning the dialog
                // flag on still refreshes the log-on command once.
                Assert.Equal(new object[] { false, 1 }, new[] { domain.GetData("helpMenu"), domain.GetData("refreshed") });
            }
            finally
            {
                // The domain is unloaded before its configuration file is deleted.
                AppDomain.Unload(domain);
                File.Delete(config);
            }
        }

        /// <summary>
        /// Runs inside the help-menu-off domain and stores its results under "helpMenu" and
        /// "refreshed".
        /// </summary>
        private static void RefreshTheCommandsOnTheAuthenticationDialog()
        {
            var container = TestContainer.Create(new RecordingLogger());
            TestContainer.RunMainModuleStep(container, "InitializeContextSensitiveHelp");
            container.RegisterType<IApplicationCommands, ApplicationCommands>(new ContainerControlledLifetimeManager());
            var menuBar = container.Resolve<MenuBarViewModel>();
            int refreshed = 0;
            // Counts refreshes of an application command instead of a help command.
            menuBar.Commands.LogOnCommand.CanExecuteChanged += (sender, e) => refreshed++;

            menuBar.AuthenticationDialogVisible = true;

            // True only if the about command was created.
            AppDomain.CurrentDomain.SetData("helpMenu", menuBar.ShowAboutDialog != null);
            AppDomain.CurrentDomain.SetData("refreshed", refreshed);
        }
    }
}
