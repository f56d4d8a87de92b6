/*
 * Tests steps of the bootstrapper that run without WPF by calling its non-public methods through
 * reflection. The instance is created without running any constructor, so every field starts at
 * its default. Each test first sets the base class properties a step reads, such as Container,
 * QiagenLogger or ModuleCatalog, through Set, then calls the step through Invoke. Invoke rethrows
 * the step's own exception, so Assert.Throws sees it directly. The tests cover the role check, the
 * log levels applied to a file logger, the module order, the shutdown of the licence heartbeat and
 * cycler management, and the service call logging policy.
 */
namespace Ident.Tests.Startup
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.ExceptionServices;
    using System.Runtime.Serialization;
    using System.Threading;
    using Ident.Infrastructure.Interfaces;
    using Ident.Infrastructure.Services;
    using Ident.Resources;
    using Ident.Services;
    using Ident.Tests.Support;
    using Microsoft.Practices.Composite.Modularity;
    using Microsoft.Practices.Unity;
    using Qiagen.ApplicationFramework.Foundation.Exceptions;
    using Qiagen.ApplicationFramework.Foundation.Logging;
    using Qiagen.ApplicationFramework.Foundation.Utility.ContextHelp;
    using Qiagen.ApplicationFramework.Internationalization;
    using Qiagen.ApplicationFramework.Presentation.MVVM;
    using Qiagen.QiaAuth.Model;
    using Qiagen.QiaAuth.Services;
    using Xunit;

    /// <summary>
    /// The bootstrapper's own steps that run without WPF: the role check in both directions, the
    /// configured log levels, the module catalog, the service-call logging policy and the shutdown of the services. The instance is
    /// made without its constructor, which takes the WPF application.
    /// </summary>
    [Collection(TestCollections.PluginsFolder)]
    public sealed class BootstrapperTests : IDisposable
    {
        /// <summary>
        /// GetUninitializedObject runs no constructor, so any property a step reads must be set
        /// before that step is invoked.
        /// </summary>
        private readonly IdentBootstrapper bootstrapper = (IdentBootstrapper)FormatterServices.GetUninitializedObject(typeof(IdentBootstrapper));
        /// <summary>
        /// Captured when xUnit creates the instance for each test and restored in Dispose after the
        /// test.
        /// </summary>
        private readonly CultureInfo uiCulture = Thread.CurrentThread.CurrentUICulture;

        public void Dispose()
        {
            Thread.CurrentThread.CurrentUICulture = this.uiCulture;
        }

        [Fact]
        public void CheckUserRoles_AcceptsTheRolesOfTheDatabase()
        {
            TestDatabase.Initialize();
            this.Set("Container", TestContainer.Create(new RecordingLogger()));

            // Passes if the check throws nothing for the roles stored in the test database.
            this.Invoke("CheckUserRoles");
        }

        [Theory]
        [InlineData("Approver", null, nameof(ErrorMessages.MessageKeys.DefaultScreenSelector_CouldNotFindRole))]
        [InlineData(null, "Extra", nameof(ErrorMessages.MessageKeys.DefaultScreenSelector_RoleDatabaseValuesDiffer))]
        public void CheckUserRoles_RejectsARoleMissingInTheDatabaseOrAnExtraOne(string missing, string extra, string expectedKey)
        {
            // The five standard roles plus the extra one, minus the missing one. Missing
            // "Approver" gives four roles; extra "Extra" gives six.
            var roles = new[] { "Administrator", "Approver", "AssayDeveloper", "Operator", "SuperUser", extra }.Where(role => role != null && role != missing);
            // A plain container holding only the user management, so the check reads its roles
            // from RoleSet.
            var container = new UnityContainer();
            container.RegisterInstance<IUserManagementService>(new RoleSet(roles.ToList()));
            this.Set("Container", container);

            var exception = Assert.Throws<QiagenException>(() => this.Invoke("CheckUserRoles"));

            // The message key tells the two failures apart: a role not found, or database values
            // that differ.
            Assert.Equal(expectedKey, ((QiagenMessage)exception.MessageWrapper).Key.Key);
        }

        [Fact]
        public void OnApplyCustomLoggerSettings_AppliesTheConfiguredLevels()
        {
            // App.config: MainLogLevel Info, HardwareLogLevel Debug.
            string path = Path.Combine(Path.GetTempPath(), TestDatabase.UniqueName("levels") + ".log");
            // A file logger writing to a fresh temporary path.
            var adapter = new EnterpriseLibraryLoggerAdapter(path);
            try
            {
                this.Invoke("OnApplyCustomLoggerSettings", adapter);
                // Logged, since the hardware level is Debug.
                adapter.Log(QiagenLogLevel.Debug, QiagenLogCategory.Hardware, new FixedValueQiagenMessage("hardware debug"));
                // Dropped, since the main level is Info.
                adapter.Log(QiagenLogLevel.Debug, QiagenLogCategory.Misc, new FixedValueQiagenMessage("main debug"));
                adapter.Log(QiagenLogLevel.Info, QiagenLogCategory.Misc, new FixedValueQiagenMessage("main info"));

                string log = File.ReadAllText(path);
                Assert.Contains("hardware debug", log);
                Assert.Contains("main info", log);
                Assert.DoesNotContain("main debug", log);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void ConfigureModuleCatalog_JoinsMainModuleAndInitializesTheResultExplorerLast()
        {
            // The catalog the bootstrapper creates is stored in its ModuleCatalog property first,
            // because ConfigureModuleCatalog fills that property's catalog.
            this.Set("ModuleCatalog", this.Invoke("CreateModuleCatalog"));

            this.Invoke("ConfigureModuleCatalog");

            var modules = ((IModuleCatalog)this.Get("ModuleCatalog")).Modules.ToList();
            // The utility logger module comes first and the result explorer module comes last,
            // with MainModule somewhere in the list.
            Assert.Equal(typeof(UtilityLogger), modules.First());
            Assert.Contains(typeof(MainModule), modules);
            Assert.Equal(typeof(QIAsymphonyResultExplorerModule), modules.Last());
        }

        [Fact]
        public void OnShutdownApplicationServices_StopsTheLicenceHeartbeatAndClosesTheCyclers()
        {
            var logger = new RecordingLogger();
            var container = TestContainer.Create(logger);
            // Initializing the device controller module provides the cycler management that
            // shutdown closes.
            container.Resolve<RGQDeviceControllerModule>().Initialize();
            var heartbeat = container.Resolve<ILicensePeriodicCheckService>();
            // Started so the shutdown has a running timer to stop.
            heartbeat.StartHeartbeat();
            this.Set("Container", container);
            this.Set("QiagenLogger", logger);

            // The step runs with false as its single argument.
            this.Invoke("OnShutdownApplicationServices", false);

            // The heartbeat's private timer field is null after shutdown.
            Assert.Null(typeof(LicensePeriodicCheckService).GetField("_LicenseFileCheckTimer", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(heartbeat));
            // Exactly one log entry for shutting down the cycler management.
            Assert.Single(logger.WithKey(TechnicalMessages.MessageKeys.IdentBootstrapper_OnShutdownApplicationServices_ShuttingDownCyclerManagement));
        }

        [Fact]
        public void ConfigureServiceCallPolicy_LogsTaggedServiceCallsWithTypeParametersAndMethod()
        {
            TestDatabase.Initialize();
            var logger = new RecordingLogger();
            var container = TestContainer.Create(logger);
            this.Set("Container", container);

            // The policy is configured before the services are resolved and called, so those calls
            // are logged.
            this.Invoke("ConfigureServiceCallPolicy");
            Guid id = container.Resolve<IApplicationIdService>().GetApplicationId();
            // Runs MainModule's help step after the policy, so its help wrapper calls are logged
            // too.
            TestContainer.RunMainModuleStep(container, "InitializeContextSensitiveHelp");

            // IApplicationIdService as ConfigureContainer registers it, IHelpWrapper as MainModule does.
            Assert.Equal(TestDatabase.Scalar("SELECT id FROM application"), id);
            var calls = logger.WithKey(TechnicalMessages.MessageKeys.ServiceCallLogging_LogMessage);
            // Every service call entry is logged at Debug level in the Diagnostic category.
            Assert.All(calls, call => Assert.Equal(QiagenLogLevel.Debug, call.Level));
            Assert.All(calls, call => Assert.Equal(QiagenLogCategory.Diagnostic, call.Category));
            var idCall = Assert.Single(calls, call => call.Text.EndsWith("GetApplicationId", StringComparison.Ordinal));
            // An entry reads as the interface's full name, a colon, any parameters, and ends with
            // the method name.
            Assert.StartsWith(typeof(IApplicationIdService).FullName + ":", idCall.Text);
            var addCall = Assert.Single(calls, call => call.Text.EndsWith("AddGlobalContext", StringComparison.Ordinal));
            Assert.StartsWith(typeof(IHelpWrapper).FullName + ":", addCall.Text);
            // Each parameter appears with its name and value, e.g. "cultureKey, Call Parameters:
            // en-US".
            Assert.Contains("cultureKey, Call Parameters: en-US", addCall.Text);
            Assert.Contains("defaultTopic, Call Parameters: index", addCall.Text);
            // Exactly one entry for CreateHelpFilePool.
            Assert.Single(calls, call => call.Text.EndsWith("CreateHelpFilePool", StringComparison.Ordinal));
        }

        private object Invoke(string method, params object[] arguments)
        {
            try
            {
                // Looks up the non-public instance method by name; arguments must match its
                // parameters.
                return typeof(IdentBootstrapper).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this.bootstrapper, arguments);
            }
            catch (TargetInvocationException exception)
            {
                // Rethrows the step's own exception with its stack trace instead of the reflection
                // wrapper. The throw after it never runs and only gives the catch block an ending.
                ExceptionDispatchInfo.Capture(exception.InnerException).Throw();
                throw;
            }
        }

        private object Get(string property)
        {
            // Non-public properties are declared on the base bootstrapper type, so they are looked
            // up there.
            return typeof(QiagenBootstrapper).GetProperty(property, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(this.bootstrapper);
        }

        private void Set(string property, object value)
        {
            typeof(QiagenBootstrapper).GetProperty(property, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(this.bootstrapper, value);
        }

        /// <summary>
        /// A user management whose database holds the given role set.
        /// </summary>
        private sealed class RoleSet : IUserManagementService
        {
            public RoleSet(IEnumerable<string> roles)
            {
                this.AllRoles = roles;
            }

            public IEnumerable<string> AllRoles { get; }

            public IEnumerable<string> GetRoles(string userName) => throw new NotSupportedException();

            public UserInfo LogOn(string userName, string password) => throw new NotSupportedException();

            public void ChangePassword(string userName, string oldPassword, string newPassword) => throw new NotSupportedException();
        }
    }
}
