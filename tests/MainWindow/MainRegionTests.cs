/*
 * Tests how the main region view model reacts as the session controller starts, locks, unlocks and
 * ends sessions. Every part the main region resolves is a Part recorder registered as an instance,
 * and all of them write into one shared list as "name.Member argument". Assertions can therefore
 * check the exact order of calls across parts. The constructor adds the two regions the main
 * region works with, registers the recorders, then resolves the session controller and the main
 * region. Dispose ends any session a test leaves open. The tests compare the recorded calls for
 * start and end of a session, for lock and unlock with dialogs in the active dialogs region, and
 * for Activate followed by log-off and log-on.
 */
namespace Ident.Tests.MainWindow
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Ident.Configuration;
    using Ident.Dialogs;
    using Ident.Infrastructure;
    using Ident.Infrastructure.Interfaces;
    using Ident.Services.ReusableData;
    using Ident.Tests.Support;
    using Ident.Utility;
    using Microsoft.Practices.Composite.Modularity;
    using Microsoft.Practices.Composite.Regions;
    using Microsoft.Practices.Unity;
    using Qiagen.ApplicationFramework.Foundation.Security;
    using Qiagen.ApplicationFramework.Presentation.Dialogs.Security;
    using Qiagen.ApplicationFramework.Presentation.MVVM;
    using Qiagen.QiaAuth.Model;
    using Xunit;

    /// <summary>
    /// The main region as the session controller (MainModule's) drives it through
    /// SessionStateChangedEvent. The parts it shows and the services it starts are recorders: their
    /// own classes are views (WPF) or are tested apart; the default screen service cannot run under
    /// Mono (it calls the error dialog, whose method returns MessageBoxResult), nor can the
    /// log-on branch of activation (licence check dialog) or the missing-plug-in dialog.
    /// </summary>
    public sealed class MainRegionTests : IDisposable
    {
        /// <summary>
        /// Shared by all Part instances, so it holds the calls of every recorder in one ordered
        /// list.
        /// </summary>
        private readonly List<string> calls = new List<string>();
        private readonly IUnityContainer container = TestContainer.Create(new RecordingLogger());
        private readonly RegionManager regionManager = new RegionManager();
        private readonly UserInfo user = new UserInfo { UserName = "user" };
        private readonly ISessionController session;
        private readonly MainRegionViewModel mainRegion;

        public MainRegionTests()
        {
            // The active dialogs and cycler status regions exist before the main region is
            // resolved, since the tests drive and inspect them.
            this.regionManager.Regions.Add(new Region(RegionNames.ActiveDialogsRegion));
            this.regionManager.Regions.Add(new Region(RegionNames.CyclerStatusRegion));
            // The main region gets this region manager, so the test can reach the same regions.
            this.container.RegisterInstance<IRegionManager>(this.regionManager);
            this.Register<IStatusBarViewModel>("StatusBar");
            this.Register<IMenuBarViewModel>("MenuBar");
            this.Register<ICyclerStatusViewModel>("Cyclers");
            this.Register<IEnvironmentSelectorViewModel>("Selector");
            this.Register<ILockedSessionDialogViewModel>("Lock");
            this.Register<IDefaultScreenSelectorService>("Screen");
            this.Register<IAutoImportQIAsymphonyWorklistService>("Import");
            this.Register<IRequestPluginForMessagesPeriodicService>("Polling");
            // Resolved before the main region, and both come from the same container.
            this.session = this.container.Resolve<ISessionController>();
            // The main region is resolved once here, before any session starts, so it is in place
            // for every session change in the tests.
            this.mainRegion = this.container.Resolve<MainRegionViewModel>();
        }

        public void Dispose()
        {
            // Ends a session a test left running, so the session is not carried over into the next
            // test.
            if (this.session.IsSessionActive)
            {
                this.session.EndSession();
            }
        }

        [Theory]
        [InlineData("Closed", true)]
        [InlineData("UDT", false)]
        public void Running_ShowsTheSelectorAtTheDefaultEnvironment_Closed_ShowsTheCyclerIconsAndStopsTheServices(string mode, bool importStarts)
        {
            // Starting the session drives the main region through the running state.
            this.session.StartSession(this.user, mode == "Closed" ? ApplicationModes.Closed : ApplicationModes.UDT);

            // Expected order while running: prepare the selector in its region, activate it, ask
            // the default screen service for the key, then activate that key on the selector.
            var running = new List<string> { "Selector.Prepare EnvironmentSelectorRegion", "Selector.Activate", "Screen.GetDefaultEnvironmentKey", "Selector.ActivateEnvironmentByKey " + DefaultAssayProfileSelectorViewModel.OpenEnvironment };
            if (importStarts)
            {
                // Only the Closed case starts the import heartbeat.
                running.Add("Import.StartHeartbeat");
            }

            // Exact order, not just membership.
            Assert.Equal(running, this.calls);
            this.calls.Clear();

            this.session.EndSession();
            // Ending the session shows the cycler icons, disposes the selector and stops both
            // services, whatever the mode.
            Assert.Equal(new[] { "Cyclers.Prepare CyclerStatusRegion", "Cyclers.Activate", "Selector.Dispose", "Import.StopHeartbeat", "Polling.StopHeartbeat" }, this.calls);
        }

        [Fact]
        public void Timeout_DeactivatesTheActiveDialogsUnderTheLockScreen_Unlock_ReactivatesThem()
        {
            this.session.StartSession(this.user, ApplicationModes.UDT);
            var dialogs = this.regionManager.Regions[RegionNames.ActiveDialogsRegion];
            // Two dialogs in the active dialogs region: one added and activated, one only added.
            var active = new Part("Active", this.calls);
            var inactive = new Part("Inactive", this.calls);
            dialogs.Add(active);
            dialogs.Activate(active);
            dialogs.Add(inactive);
            // Clears the setup calls so only the lock and unlock calls are compared.
            this.calls.Clear();

            this.session.Lock();
            // Locking deactivates only the active dialog, then shows the cycler icons, then shows
            // the lock screen.
            Assert.Equal(new[] { "Active.Deactivate", "Cyclers.Prepare CyclerStatusRegion", "Cyclers.Activate", "Lock.Show" }, this.calls);
            this.calls.Clear();

            this.session.Unlock();
            // Unlocking reactivates only the dialog that was active before the lock, then closes
            // the lock screen.
            Assert.Equal(new[] { "Active.Activate", "Lock.Close" }, this.calls);
        }

        [Fact]
        public void Activate_ShowsTheBars_ThenTheActiveDialogsRegionDrivesTheMenuBarAndLogOnRemovesTheCyclerIcons()
        {
            // The installed plug-ins (none) are compared with those of the database.
            TestDatabase.Initialize();
            // An empty module catalog means no plug-ins are installed.
            this.container.RegisterInstance<IModuleCatalog>(new ModuleCatalog());
            // The plug-in manager module is initialized for the main region's activation path.
            new PluginManagerModule(this.container).Initialize();
            // The session is started before Activate, and the calls it causes are cleared.
            this.session.StartSession(this.user, ApplicationModes.UDT);
            this.calls.Clear();

            this.mainRegion.Activate();
            // The first four calls prepare and activate the status bar, then the menu bar, in that
            // order.
            Assert.Equal(new[] { "StatusBar.Prepare StatusBarRegion", "StatusBar.Activate", "MenuBar.Prepare MenuBarRegion", "MenuBar.Activate" }, this.calls.Take(4));
            // The selector is activated somewhere after the bars.
            Assert.Contains("Selector.Activate", this.calls.Skip(4));

            // Log-off shows the cycler icons; the log-on dialog comes and goes with the log-on.
            this.session.EndSession();
            // The log-on dialog is a Part put into the active dialogs region before the log-on and
            // removed after it.
            var dialogs = this.regionManager.Regions[RegionNames.ActiveDialogsRegion];
            var logOn = new Part("LogOn", this.calls);
            this.calls.Clear();
            dialogs.Add(logOn);
            this.session.StartSession(this.user, ApplicationModes.UDT);
            dialogs.Remove(logOn);

            // Only menu bar and cycler status calls are compared. Adding the dialog sets the menu
            // bar's flag to true, the log-on disposes the cycler icons, and removing the dialog
            // sets the flag back to false.
            Assert.Equal(
                new[] { "MenuBar.AuthenticationDialogVisible True", "Cyclers.Dispose", "MenuBar.AuthenticationDialogVisible False" },
                this.calls.Where(call => call.StartsWith("MenuBar.", StringComparison.Ordinal) || call.StartsWith("Cyclers.", StringComparison.Ordinal)));
        }

        private void Register<T>(string name)
        {
            // The cast through object works because Part implements every registered interface.
            // Each interface gets its own named recorder.
            this.container.RegisterInstance<T>((T)(object)new Part(name, this.calls));
        }

        /// <summary>
        /// Records each call as "name.Member argument".
        /// </summary>
        private sealed class Part : IStatusBarViewModel, IMenuBarViewModel, ICyclerStatusViewModel, IEnvironmentSelectorViewModel, ILockedSessionDialogViewModel,
            IDefaultScreenSelectorService, IAutoImportQIAsymphonyWorklistService, IRequestPluginForMessagesPeriodicService, IView
        {
            private readonly string name;
            private readonly List<string> calls;

            public Part(string name, List<string> calls)
            {
                this.name = name;
                this.calls = calls;
            }

            /// <summary>
            /// The part is its own view model, so the region can use it as a view.
            /// </summary>
            public IViewModel ViewModel => this;

            public bool AuthenticationDialogVisible
            {
                get { return false; }
                // The getter always returns false; only assignments are recorded, with the value,
                // e.g. "MenuBar.AuthenticationDialogVisible True".
                set { this.Record("AuthenticationDialogVisible " + value); }
            }

            public void Prepare(IRegionManager regionManager) => this.Record("Prepare");

            /// <summary>
            /// The region name is recorded so the tests can check which region a part was prepared
            /// for.
            /// </summary>
            public void Prepare(IRegionManager regionManager, string regionName) => this.Record("Prepare " + regionName);

            public void Prepare(IRegionManager regionManager, string regionName, bool createRegionManagerScope) => this.Record("Prepare " + regionName);

            public void Activate() => this.Record("Activate");

            public void Deactivate() => this.Record("Deactivate");

            public void Dispose() => this.Record("Dispose");

            public void Show() => this.Record("Show");

            public void Close() => this.Record("Close");

            public void StartHeartbeat() => this.Record("StartHeartbeat");

            public void StopHeartbeat() => this.Record("StopHeartbeat");

            public void ActivateEnvironmentByKey(string environmentKey) => this.Record("ActivateEnvironmentByKey " + environmentKey);

            public string GetDefaultEnvironmentKey()
            {
                this.Record("GetDefaultEnvironmentKey");
                // Returns the same key the tests expect in "Selector.ActivateEnvironmentByKey".
                return DefaultAssayProfileSelectorViewModel.OpenEnvironment;
            }

            private void Record(string call)
            {
                // Format "name.call", e.g. "Selector.Activate".
                this.calls.Add(this.name + "." + call);
            }
        }
    }
}
