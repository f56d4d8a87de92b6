/*
 * Checks that the cycler status view model builds one preview per cycler row in the database, and
 * how it updates them across repeated calls to ConfigureCyclerStatusIcons. The test inserts two
 * rows at fresh positions and reconfigures after each database change. Mine keeps only the
 * previews at those two positions, so other rows in the shared database do not affect the
 * assertions. RecordingPreview is resolved per preview and logs the lifecycle calls it receives.
 * The static persistence-failure flag and the inserted rows are reset in the finally block, so
 * later tests in the same collection start from the database again.
 */
namespace Ident.Tests.MainWindow
{
    using System.Collections.Generic;
    using System.Linq;
    using Ident.Dialogs;
    using Ident.Infrastructure.Interfaces;
    using Ident.Infrastructure.Services;
    using Ident.Infrastructure.TransferObjects;
    using Ident.Infrastructure.Utility;
    using Ident.Run.Dialogs;
    using Ident.Tests.Support;
    using Microsoft.Practices.Composite.Regions;
    using Microsoft.Practices.Unity;
    using Xunit;

    /// <summary>
    /// Cycler status: one preview per cycler position of the database (through the program's cycler
    /// management), replaced when the serial number at a position changes, renamed otherwise, and
    /// taken from the cache once a persistence failure was flagged. The previews are recording
    /// doubles: their own view is a WPF view.
    /// </summary>
    [Collection(TestCollections.PersistenceAuditFile)]
    public class CyclerStatusTests
    {
        [Fact]
        public void ConfigureCyclerStatusIcons_FollowsTheCyclersByPosition()
        {
            TestDatabase.Initialize();
            var container = TestContainer.Create(new RecordingLogger());
            // A single cycler management instance for the container, so every resolve inside the
            // status view model sees the same one.
            container.RegisterType<IConnectedCyclerManagement, ConnectedCyclerManagement>(new ContainerControlledLifetimeManager());
            // No lifetime manager means Unity builds a new RecordingPreview on each resolve, so
            // keeping or replacing a preview can be told apart by reference.
            container.RegisterType<ICyclerStatusPreviewViewModel, RecordingPreview>();
            // Ticks % 100000 is 0..99999; doubled and offset, first is even in 700000..899998 and
            // second is the odd position after it. For example, a remainder of 12345 gives 724690
            // and 724691.
            int first = 700000 + (int)(System.DateTime.UtcNow.Ticks % 100000) * 2, second = first + 1;
            TestDatabase.Execute("INSERT INTO cycler (position, serial_number, name) VALUES (@a, 'S-1', 'One'), (@b, 'S-2', 'Two')", "@a", first, "@b", second);
            try
            {
                // Resolved after the rows exist; the container supplies the cycler management and
                // the preview type registered above.
                var status = container.Resolve<CyclerStatusViewModel>();
                status.ConfigureCyclerStatusIcons();
                var previews = Mine(status, first, second);
                // The previews come in position order, first then second.
                Assert.Equal(new[] { first, second }, previews.Select(p => p.Cycler.Position));
                // Each new preview is initialized with its row, prepared through one of the
                // Prepare overloads, then activated, in that order.
                Assert.All(previews, p => Assert.Equal(new[] { "Initialize", "Prepare", "Activate" }, p.Calls));

                TestDatabase.Execute("UPDATE cycler SET name = 'Renamed' WHERE position = @a", "@a", first);
                TestDatabase.Execute("UPDATE cycler SET serial_number = 'S-3' WHERE position = @b", "@b", second);
                status.ConfigureCyclerStatusIcons();
                var updated = Mine(status, first, second);
                // Same serial number at the position, so the existing preview object is kept and
                // only its data reflects the new name.
                Assert.Same(previews[0], updated[0]);
                Assert.Equal("Renamed", updated[0].Cycler.CyclerName);
                // The serial number changed, so a new preview takes the place of the old one.
                Assert.NotSame(previews[1], updated[1]);
                // The replaced preview was disposed as its final call.
                Assert.Equal("Dispose", previews[1].Calls.Last());
                Assert.Equal("S-3", updated[1].Cycler.SerialNumber);

                // After a persistence failure the cache is used: database changes are not seen.
                PersistenceExceptionHelper.IsPersistenceExceptionThrown = true;
                TestDatabase.Execute("UPDATE cycler SET name = 'Unseen' WHERE position = @a", "@a", first);
                status.ConfigureCyclerStatusIcons();
                // The name stays "Renamed" because the database change is not read while the flag
                // is set.
                Assert.Equal("Renamed", Mine(status, first, second)[0].Cycler.CyclerName);
            }
            finally
            {
                // The flag is static, so it is cleared even if an assertion failed; otherwise
                // later tests would read the cache.
                PersistenceExceptionHelper.IsPersistenceExceptionThrown = false;
                // Removes only the two rows this test inserted.
                TestDatabase.Execute("DELETE FROM cycler WHERE position IN (@a, @b)", "@a", first, "@b", second);
            }
        }

        /// <summary>
        /// Returns the previews at the two test positions in the group's order. Cast throws on
        /// enumeration if any preview in the group is not a RecordingPreview.
        /// </summary>
        private static List<RecordingPreview> Mine(CyclerStatusViewModel status, int first, int second)
        {
            return status.CyclerEnvironmentsGroup.Cast<RecordingPreview>().Where(p => p.Cycler.Position == first || p.Cycler.Position == second).ToList();
        }

        /// <summary>
        /// Records the calls the cycler status makes on a preview.
        /// </summary>
        public class RecordingPreview : ICyclerStatusPreviewViewModel
        {
            /// <summary>
            /// Each lifecycle call in arrival order, e.g. Initialize, Prepare, Activate, and later
            /// Dispose.
            /// </summary>
            public List<string> Calls { get; } = new List<string>();

            /// <summary>
            /// Set only by Initialize.
            /// </summary>
            public CyclerTO Cycler { get; private set; }

            public void Initialize(CyclerTO cycler)
            {
                this.Cycler = cycler;
                this.Calls.Add("Initialize");
            }

            /// <summary>
            /// All three Prepare overloads record the same entry, so the assertions do not depend
            /// on which one the status view model calls.
            /// </summary>
            public void Prepare(IRegionManager regionManager) => this.Calls.Add("Prepare");

            public void Prepare(IRegionManager regionManager, string regionName) => this.Calls.Add("Prepare");

            public void Prepare(IRegionManager regionManager, string regionName, bool createRegionManagerScope) => this.Calls.Add("Prepare");

            public void Activate() => this.Calls.Add("Activate");

            public void Deactivate() => this.Calls.Add("Deactivate");

            public void Dispose() => this.Calls.Add("Dispose");
        }
    }
}
