/*
 * Drives the periodic licence check service through its public StartHeartbeat and StopHeartbeat
 * calls and, by reflection, through its private timer field, timer callback and power-mode
 * handler, to show when checks run and when they are skipped. Each test resolves the service from
 * a container whose licence check is the counting double below and whose check frequency the test
 * chooses. xUnit builds a new instance of this class per test, so the logger and the counter start
 * fresh. Resetting the double's Block holds a check open, which lets a second tick overlap a
 * running one.
 */
namespace Ident.Tests.Licence
{
    using System;
    using System.Diagnostics;
    using System.Reflection;
    using System.Threading;
    using System.Threading.Tasks;
    using Ident.Infrastructure.InfoObjects;
    using Ident.Infrastructure.Resources;
    using Ident.Infrastructure.Services;
    using Ident.Services;
    using Ident.Tests.Support;
    using Microsoft.Practices.Unity;
    using Microsoft.Win32;
    using Xunit;

    /// <summary>
    /// The periodic licence check. Its licence check is a counter that reports valid: a refused
    /// check opens the error dialog, which needs WPF.
    /// </summary>
    public class LicensePeriodicCheckServiceTests
    {
        /// <summary>
        /// Matches the service's private instance members, which the helpers below reach by name.
        /// </summary>
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
        private readonly RecordingLogger logger = new RecordingLogger();
        private readonly CountingLicenseCheck check = new CountingLicenseCheck();

        [Fact]
        public void Heartbeat_StartIsIdempotentStopIsHarmlessAndRestartCreatesANewTimer()
        {
            // With int.MaxValue as the frequency no tick arrives during the test, so only the
            // timer field changes; the final assert confirms no check ran.
            var service = this.Create(int.MaxValue);

            // Stopping before any start must leave the timer null without throwing.
            service.StopHeartbeat();
            Assert.Null(Timer(service));

            service.StartHeartbeat();
            var first = Timer(service);
            Assert.NotNull(first);
            // A second start keeps the same timer rather than adding one.
            service.StartHeartbeat();
            Assert.Same(first, Timer(service));

            service.StopHeartbeat();
            Assert.Null(Timer(service));
            service.StopHeartbeat();

            // After a stop, a start builds a fresh timer, shown by NotSame against the first.
            service.StartHeartbeat();
            Assert.NotNull(Timer(service));
            Assert.NotSame(first, Timer(service));
            service.StopHeartbeat();
            Assert.Equal(0, this.check.Calls);
        }

        [Fact]
        public void Heartbeat_ChecksEveryIntervalSilentlyAndStopsWithStop()
        {
            var service = this.Create(20);

            service.StartHeartbeat();
            // The test waits for two checks so the timer is seen firing repeatedly, not just once.
            WaitUntil(() => this.check.Calls >= 2);
            service.StopHeartbeat();
            // Lets any tick that began before StopHeartbeat finish, so that tick is not counted as
            // a late one.
            Thread.Sleep(100);
            int calls = this.check.Calls;
            Thread.Sleep(200);

            // No check may run in the 200 ms after the count is taken.
            Assert.Equal(calls, this.check.Calls);
            Assert.True(this.check.AllSilent);
            // The service hands its own LicenseFileInfo instance to each check, so the same
            // reference is seen.
            Assert.Same(service.LicenseFileInfo, this.check.LastInfo);
            // A valid result is written to the log under the LicenseFile_Valid key.
            Assert.NotEmpty(this.logger.WithKey(LogMessages.MessageKeys.LicenseFile_Valid));
        }

        [Fact]
        public async Task Tick_IsSkippedWhileACheckRunsOrTheSystemIsSuspended()
        {
            var service = this.Create(int.MaxValue);
            // With Block reset, the first tick's check stays blocked inside IsLicenseValid until
            // the finally block sets Block again.
            this.check.Block.Reset();
            var running = Task.Run(() => Tick(service));
            try
            {
                WaitUntil(() => this.check.Calls == 1);
                var skipped = Task.Run(() => Tick(service));
                // If the second tick waited on the blocked check instead of returning, the 5 s
                // delay would win and the assert would fail rather than hang the test.
                Assert.True(await Task.WhenAny(skipped, Task.Delay(TimeSpan.FromSeconds(5))) == skipped, "A tick waited for the running check.");
                Assert.Equal(1, this.check.Calls);
            }
            finally
            {
                this.check.Block.Set();
                // Awaiting the first tick surfaces any exception it threw and ensures it finished
                // before the power-mode steps. Block is set from here on, so later checks return
                // at once.
                await running;
            }

            // While suspended, a tick runs no check and Calls stays 1. After resume, the next tick
            // runs one and Calls becomes 2.
            PowerModeChanged(service, PowerModes.Suspend);
            Tick(service);
            Assert.Equal(1, this.check.Calls);

            PowerModeChanged(service, PowerModes.Resume);
            Tick(service);
            Assert.Equal(2, this.check.Calls);
        }

        private static object Timer(LicensePeriodicCheckService service)
        {
            return typeof(LicensePeriodicCheckService).GetField("_LicenseFileCheckTimer", Private).GetValue(service);
        }

        /// <summary>Runs the timer's callback.</summary>
        private static void Tick(LicensePeriodicCheckService service)
        {
            // The null is the state argument of the timer callback.
            typeof(LicensePeriodicCheckService).GetMethod("VerficationCheck", Private).Invoke(service, new object[] { null });
        }

        private static void PowerModeChanged(LicensePeriodicCheckService service, PowerModes mode)
        {
            typeof(LicensePeriodicCheckService).GetMethod("OnPowerModeChanged", Private).Invoke(service, new object[] { null, new PowerModeChangedEventArgs(mode) });
        }

        private static void WaitUntil(Func<bool> condition)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                // Polls every 10 ms and fails once 10 s have passed, so a check that never comes
                // ends the test.
                Assert.True(watch.Elapsed < TimeSpan.FromSeconds(10), "The licence check did not run in time.");
                Thread.Sleep(10);
            }
        }

        private LicensePeriodicCheckService Create(int frequency)
        {
            var container = TestContainer.Create(this.logger);
            // These registrations go in before the service is resolved, so the service gets this
            // counter and the test's frequency.
            container.RegisterInstance<ILicenseCheckService>(this.check);
            container.RegisterInstance<ISystemConstantsService>(new Frequency { LicenseVerificationCheckFrequency = frequency });
            return (LicensePeriodicCheckService)container.Resolve<ILicensePeriodicCheckService>();
        }

        private sealed class Frequency : ISystemConstantsService
        {
            public int LicenseVerificationCheckFrequency { get; set; }

            public int PluginMessagesVerificationCheckFrequency => int.MaxValue;
        }

        /// <summary>
        /// A licence check that counts its calls and can be held open. It returns true on each
        /// call.
        /// </summary>
        private sealed class CountingLicenseCheck : ILicenseCheckService
        {
            private int calls;

            /// <summary>
            /// Block starts set, so checks return at once unless a test resets it.
            /// </summary>
            public ManualResetEventSlim Block { get; } = new ManualResetEventSlim(true);

            /// <summary>
            /// Ticks call IsLicenseValid on other threads, so the count is raised with Interlocked
            /// and read with Volatile.Read.
            /// </summary>
            public int Calls => Volatile.Read(ref this.calls);

            public bool AllSilent { get; private set; } = true;

            public LicenseFileInfo LastInfo { get; private set; }

            public bool IsLicenseValid(LicenseFileInfo licenseFileInfo, bool silent)
            {
                this.LastInfo = licenseFileInfo;
                // AllSilent stays true only if every call so far passed silent as true.
                this.AllSilent &= silent;
                Interlocked.Increment(ref this.calls);
                this.Block.Wait();
                return true;
            }

            public void Dispose()
            {
            }
        }
    }
}
