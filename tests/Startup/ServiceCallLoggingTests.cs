namespace Ident.Tests.Startup
{
    using System;
    using System.Reflection;
    using Ident.Infrastructure.Services;
    using Ident.Resources;
    using Ident.Tests.Support;
    using Microsoft.Practices.Unity;
    using Microsoft.Practices.Unity.InterceptionExtension;
    using Qiagen.ApplicationFramework.Foundation.Logging;
    using Qiagen.ApplicationFramework.Foundation.Services;
    using Qiagen.ApplicationFramework.Foundation.Utility.ContextHelp;
    using Xunit;

    /// <summary>
    /// Service-call logging: the bootstrapper's private ServiceCallHandler in the policy that
    /// ConfigureContainer adds, over the services registered for interception (IApplicationIdService
    /// as ConfigureContainer registers it, IHelpWrapper as MainModule registers it). No method of
    /// IdentBootstrapper itself runs under Mono (its base class holds an Application), so the
    /// three statements of ConfigureServiceCallPolicy are repeated here.
    /// </summary>
    public class ServiceCallLoggingTests
    {
        [Fact]
        public void ServiceCallHandler_LogsTaggedCallsWithTypeParametersAndMethodAndPassesTheResultThrough()
        {
            TestDatabase.Initialize();
            var logger = new RecordingLogger();
            var container = TestContainer.Create(logger);
            var handlerType = typeof(IdentBootstrapper).Assembly.GetType("Ident.IdentBootstrapper+ServiceCallHandler", true);
            var handler = (ICallHandler)Activator.CreateInstance(handlerType, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { logger }, null);
            container.Configure<Interception>()
                .AddPolicy("Policies.ServiceLog")
                .AddMatchingRule(new TagAttributeMatchingRule(Tags.Service, false))
                .AddCallHandler(handler);

            Guid id = container.Resolve<IApplicationIdService>().GetApplicationId();
            TestContainer.RunMainModuleStep(container, "InitializeContextSensitiveHelp");

            Assert.Equal(TestDatabase.Scalar("SELECT id FROM application"), id);
            var calls = logger.WithKey(TechnicalMessages.MessageKeys.ServiceCallLogging_LogMessage);
            Assert.All(calls, call => Assert.Equal(QiagenLogLevel.Debug, call.Level));
            Assert.All(calls, call => Assert.Equal(QiagenLogCategory.Diagnostic, call.Category));
            var idCall = Assert.Single(calls, call => call.Text.EndsWith("GetApplicationId", StringComparison.Ordinal));
            Assert.StartsWith(typeof(IApplicationIdService).FullName + ":", idCall.Text);

            // The manual of App.config, added by MainModule through the proxy: its arguments by name.
            var addCall = Assert.Single(calls, call => call.Text.EndsWith("AddGlobalContext", StringComparison.Ordinal));
            Assert.StartsWith(typeof(IHelpWrapper).FullName + ":", addCall.Text);
            Assert.Contains("cultureKey, Call Parameters: en-US", addCall.Text);
            Assert.Contains("defaultTopic, Call Parameters: index", addCall.Text);
            Assert.Single(calls, call => call.Text.EndsWith("CreateHelpFilePool", StringComparison.Ordinal));

            // HelpMenuEntries carries no tag: the call passes, unlogged.
            int logged = logger.Entries.Count;
            Assert.NotNull(container.Resolve<IHelpWrapper>().HelpMenuEntries);
            Assert.Equal(logged, logger.Entries.Count);
        }
    }
}
