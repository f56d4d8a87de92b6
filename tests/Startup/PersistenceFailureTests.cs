/*
 * Drives the bootstrapper's private unhandled-exception handler with a persistence exception while
 * a log-on view is active in the main dialog region, and checks what it leaves behind. The
 * bootstrapper is created without running any constructor, and only its container and logger
 * properties are set by reflection. The container holds the setup module's services, including the
 * worklist auto-import service, whose heartbeat is running. Afterwards the audit file must exist,
 * the import's private timer must be null and the persistence failure flag must read false. The
 * test collection keeps other users of the audit file and the flag from running alongside.
 */
namespace Ident.Tests.Startup
{
    using System.IO;
    using System.Reflection;
    using System.Runtime.Serialization;
    using Ident.Configuration;
    using Ident.Infrastructure.Interfaces;
    using Ident.Infrastructure.Utility;
    using Ident.Setup.Services.WorklistImportExport;
    using Ident.Tests.Support;
    using Microsoft.Practices.Composite.Regions;
    using Microsoft.Practices.Unity;
    using Qiagen.ApplicationFramework.Foundation.Exceptions;
    using Qiagen.ApplicationFramework.Internationalization;
    using Qiagen.ApplicationFramework.Presentation.Dialogs.Security;
    using Qiagen.ApplicationFramework.Presentation.MVVM;
    using Xunit;

    /// <summary>
    /// A persistence failure at run time reaching the bootstrapper's central handler while the log-on
    /// dialog shows: the audit entry goes to the temp file and the worklist auto-import stops; the
    /// error dialog and the session end are skipped (their path shows WPF dialogs).
    /// </summary>
    [Collection(TestCollections.PersistenceAuditFile)]
    public sealed class PersistenceFailureTests
    {
        private static readonly string AuditFile = Path.Combine(Path.GetTempPath(), "PersistenceExceptionLog.log");

        [Fact]
        public void OnHandleUnhandledException_WhileLogOnShows_WritesTheAuditFileAndStopsTheImport()
        {
            TestDatabase.Initialize();
            // Deleting first means only this run's handler call can make the File.Exists check
            // pass.
            File.Delete(AuditFile);
            var container = TestContainer.Create(new RecordingLogger());
            container.Resolve<QIAsymphonySetupModule>().Initialize();
            // The cast to the concrete type is needed to read its private timer field after the
            // handler has run.
            var import = (AutoImportQIAsymphonyWorklistService)container.Resolve<IAutoImportQIAsymphonyWorklistService>();
            import.StartHeartbeat();
            // A main dialog region with the log-on view active is the state the test sets up; the
            // manager is registered in the container so it can be resolved from there.
            var regionManager = new RegionManager();
            var dialogs = new Region(RegionNames.MainDialogRegion);
            regionManager.Regions.Add(dialogs);
            var logOn = new LogOnView();
            dialogs.Add(logOn);
            dialogs.Activate(logOn);
            container.RegisterInstance<IRegionManager>(regionManager);
            // GetUninitializedObject skips every constructor, so no bootstrapper start-up runs and
            // the two properties set next are the only state the handler has.
            var bootstrapper = (IdentBootstrapper)FormatterServices.GetUninitializedObject(typeof(IdentBootstrapper));
            // These properties are non-public members of the base bootstrapper type, so they are
            // looked up on that type rather than the derived one.
            typeof(QiagenBootstrapper).GetProperty("Container", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(bootstrapper, container);
            typeof(QiagenBootstrapper).GetProperty("QiagenLogger", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(bootstrapper, container.Resolve<Qiagen.ApplicationFramework.Foundation.Logging.IQiagenLoggerFacade>());
            try
            {
                // Invoke wraps any exception the handler throws in a TargetInvocationException, so
                // a failure in the handler surfaces in that form.
                typeof(IdentBootstrapper).GetMethod("OnHandleUnhandledException", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(bootstrapper, new object[] { new PersistenceException(new QiagenMessage(Resources.ErrorMessages.MessageKeys.DatabaseConnectionError), null) });

                Assert.True(File.Exists(AuditFile));
                // A null timer field is taken as the auto-import having stopped.
                Assert.Null(typeof(AutoImportQIAsymphonyWorklistService).GetField("timer", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(import));
                Assert.False(PersistenceExceptionHelper.IsPersistenceExceptionThrown);
            }
            finally
            {
                import.StopHeartbeat();
                // Deleting in finally keeps the file from affecting later tests of the same
                // collection.
                File.Delete(AuditFile);
            }
        }

        /// <summary>
        /// The log-on dialog's view as the region holds it.
        /// </summary>
        private sealed class LogOnView : IAuthenticationDialogView
        {
            public IViewModel ViewModel => null;
        }
    }
}
