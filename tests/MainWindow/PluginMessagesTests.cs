/*
 * Tests the plug-in messages services registered as singletons in the constructor. The theory
 * builds the Plugins folder, either with a copy of this test assembly or without one, and joins a
 * core catalog with the plug-in catalog. It initializes every module and asks the messages service
 * for the gathered message texts. The copied assembly holds FirstPlugin and SecondPlugin, which
 * register themselves as message sources when initialized. The fact uses reflection on the
 * periodic service's private timer field to follow the timer through start, repeated start, stop,
 * restart and Dispose.
 */
namespace Ident.Tests.MainWindow
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Threading;
    using Ident.Infrastructure.Interfaces;
    using Ident.Infrastructure.Interfaces.Plugins.ReusableResults;
    using Ident.ObjectModel.Plugin;
    using Ident.PluginManagement;
    using Ident.Services.ReusableData;
    using Ident.Tests.Support;
    using Microsoft.Practices.Composite.Modularity;
    using Microsoft.Practices.Unity;
    using Qiagen.ApplicationFramework.Internationalization;
    using Xunit;

    /// <summary>
    /// Plug-in messages: the plug-in modules found in the Plugins folder (here a copy of this test
    /// assembly with its two plug-in modules) are loaded through the program's catalogs and plug-in
    /// manager, and the messages service gathers their messages. The periodic polling's ticks show a
    /// dialog (the method names MessageBoxResult) and cannot run under Mono: only its start and stop.
    /// </summary>
    [Collection(TestCollections.PluginsFolder)]
    public class PluginMessagesTests
    {
        /// <summary>
        /// xUnit creates a new instance per test, so the singletons below are fresh in each test.
        /// </summary>
        private readonly IUnityContainer container = TestContainer.Create(new RecordingLogger());

        public PluginMessagesTests()
        {
            // As IdentBootstrapper.RegisterPluginDataServices registers them.
            this.container.RegisterType<IRequestPluginForMessagesService, RequestPluginForMessagesService>(new ContainerControlledLifetimeManager());
            this.container.RegisterType<IRequestPluginForMessagesPeriodicService, RequestPluginForMessagesPeriodicService>(new ContainerControlledLifetimeManager());
        }

        [Theory]
        [InlineData(true, new[] { "first a", "first b", "second" })]
        [InlineData(false, new string[0])]
        public void RequestPluginMessages_GathersTheMessagesOfThePluginsInThePluginsFolder(bool pluginsInstalled, string[] expected)
        {
            string baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
            string folder = Path.Combine(baseDirectory, PluginModuleCatalog.PluginFolderName);
            // Removes a folder left from an earlier run, so each case starts with exactly the
            // plug-ins it copies in.
            if (Directory.Exists(folder))
            {
                Directory.Delete(folder, true);
            }

            if (pluginsInstalled)
            {
                Directory.CreateDirectory(folder);
                // This test assembly is copied in, so the plug-in catalog finds FirstPlugin and
                // SecondPlugin in it.
                File.Copy(Path.Combine(baseDirectory, "Ident.Tests.dll"), Path.Combine(folder, "Ident.Tests.dll"));
            }

            try
            {
                // As ConfigureModuleCatalog joins them: the core modules, then the plug-in catalog.
                var core = new ModuleCatalog();
                core.AddModule(typeof(PluginManagerModule));
                var plugins = new PluginModuleCatalog();
                var catalog = new AggregateModuleCatalog();
                catalog.AddCatalog(core);
                catalog.AddCatalog(plugins);
                // Loads the plug-in modules from the folder into the catalog before the catalog is
                // registered and enumerated.
                plugins.AddModulesToContainerCatalog();
                // Registered so the plug-in manager module resolves this joined catalog.
                this.container.RegisterInstance<IModuleCatalog>(catalog);
                foreach (var module in catalog.Modules)
                {
                    ((IModule)this.container.Resolve(module)).Initialize();
                }

                var messages = this.container.Resolve<IRequestPluginForMessagesService>().RequestPluginMessages();

                // Sorted ordinally so the order in which plug-ins answer does not matter: "first
                // a", "first b", "second", or nothing without plug-ins.
                Assert.Equal(expected, messages.Select(m => m.ToString()).OrderBy(m => m, StringComparer.Ordinal));
            }
            finally
            {
                if (pluginsInstalled)
                {
                    // Deleted only when this test created it.
                    Directory.Delete(folder, true);
                }
            }
        }

        [Fact]
        public void PeriodicPolling_StartIsIdempotentAndStopDisposesTheTimer()
        {
            var service = this.container.Resolve<IRequestPluginForMessagesPeriodicService>();

            // Stopping before any start leaves no timer and does not throw.
            service.StopHeartbeat();
            Assert.Null(Timer(service));

            service.StartHeartbeat();
            var first = Timer(service);
            Assert.NotNull(first);
            // A second start keeps the existing timer.
            service.StartHeartbeat();
            Assert.Same(first, Timer(service));

            service.StopHeartbeat();
            Assert.Null(Timer(service));
            // The stopped timer was disposed, since changing a disposed timer throws
            // ObjectDisposedException.
            Assert.Throws<ObjectDisposedException>(() => first.Change(Timeout.Infinite, Timeout.Infinite));
            // Stopping twice does not throw.
            service.StopHeartbeat();

            service.StartHeartbeat();
            Assert.NotNull(Timer(service));
            // A start after a stop creates a new timer.
            Assert.NotSame(first, Timer(service));
            ((IDisposable)service).Dispose();
            // Dispose also clears the timer.
            Assert.Null(Timer(service));
        }

        private static Timer Timer(IRequestPluginForMessagesPeriodicService service)
        {
            // Reads the service's private "_myTimer" field through reflection; null means no timer
            // is running.
            return (Timer)typeof(RequestPluginForMessagesPeriodicService).GetField("_myTimer", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(service);
        }

        /// <summary>
        /// A plug-in: registers itself as its messages service under its key.
        /// </summary>
        public abstract class TestPlugin : IPluginModule, IPluginReusableDataService
        {
            private readonly IUnityContainer container;
            private readonly string[] messages;

            /// <summary>
            /// The name and version form the key; the remaining arguments are the message texts
            /// this plug-in returns.
            /// </summary>
            protected TestPlugin(IUnityContainer container, string name, string version, params string[] messages)
            {
                this.container = container;
                this.PluginKey = new PluginKey(name, version);
                this.messages = messages;
            }

            public PluginKey PluginKey { get; }

            public void Initialize()
            {
                // A named registration under the key's text, so several plug-ins can be registered
                // for the same interface side by side.
                this.container.RegisterInstance<IPluginReusableDataService>(this.PluginKey.ToString(), this);
            }

            public IEnumerable<QiagenMessageBase> RequestPluginForMessages()
            {
                // One message per stored text; the theory compares the messages' ToString results
                // with these texts.
                return this.messages.Select(text => new FixedValueQiagenMessage(text));
            }
        }

        /// <summary>
        /// Built by Unity with the container injected; returns two messages.
        /// </summary>
        public sealed class FirstPlugin : TestPlugin
        {
            public FirstPlugin(IUnityContainer container)
                : base(container, "First", "1.0", "first a", "first b")
            {
            }
        }

        /// <summary>
        /// Built by Unity with the container injected; returns one message.
        /// </summary>
        public sealed class SecondPlugin : TestPlugin
        {
            public SecondPlugin(IUnityContainer container)
                : base(container, "Second", "2.1", "second")
            {
            }
        }
    }
}
