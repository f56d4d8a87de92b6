/*
 * Tests the service that records a database failure in two steps: Generate serialises an audit
 * entry to a fixed file in the temp directory, and Save later writes it to the audit_trail table
 * and deletes the file. The constructor and Dispose delete the file so no test sees another's
 * entry. The xUnit collection keeps the tests that share the file from running in parallel. Audit
 * rows are deleted in Dispose only when a test used the database.
 */
namespace Ident.Tests.Utility
{
    using System;
    using System.IO;
    using Ident.Infrastructure.Services;
    using Ident.ObjectModel.AuditTrail;
    using Ident.Resources;
    using Ident.Tests.Support;
    using Ident.Utility;
    using Microsoft.Practices.Unity;
    using NHibernate;
    using Qiagen.ApplicationFramework.Foundation.Data;
    using Qiagen.ApplicationFramework.Foundation.Security;
    using Qiagen.ApplicationFramework.Internationalization;
    using Qiagen.QiaAuth.Model;
    using Xunit;

    /// <summary>
    /// The audit entry of a database failure: kept in the temp file, saved to the audit trail at the next start.
    /// </summary>
    [Collection(TestCollections.PersistenceAuditFile)]
    public sealed class PersistenceExceptionLoggerServiceTests : IDisposable
    {
        /// <summary>
        /// Tests assume the service writes to this exact path; they check and delete it directly.
        /// </summary>
        private static readonly string AuditFile = Path.Combine(Path.GetTempPath(), "PersistenceExceptionLog.log");
        private readonly IUnityContainer container = TestContainer.Create(new RecordingLogger());
        /// <summary>
        /// Each test instance gets its own user, so audit rows can be selected and deleted by user
        /// name.
        /// </summary>
        private readonly string user = TestDatabase.UniqueName("user");
        /// <summary>
        /// Set by InitializeDatabase; it tells Dispose whether audit rows need deleting.
        /// </summary>
        private bool usesDatabase;

        public PersistenceExceptionLoggerServiceTests()
        {
            // File.Delete does nothing when the file is missing, so a clean start needs no
            // existence check.
            File.Delete(AuditFile);
        }

        public void Dispose()
        {
            File.Delete(AuditFile);
            if (this.usesDatabase)
            {
                TestDatabase.Execute("DELETE FROM audit_trail WHERE user_name = @user", "user", this.user);
            }
        }

        [Fact]
        public void GenerateThenSave_WritesTheSessionUsersEntryToTheAuditTrailOnceAndRemovesTheFile()
        {
            this.InitializeDatabase();
            // Starting a session under the test user makes the saved entry carry that user name;
            // the second argument is passed as null.
            this.container.Resolve<ISessionController>().StartSession(new UserInfo { UserName = this.user }, null);
            var service = this.container.Resolve<IPersistenceExceptionLoggerService>();
            // The window starts one second early and AuditRows ends it one second after the query,
            // so small clock or rounding differences still count as now.
            DateTime from = DateTime.UtcNow.AddSeconds(-1);

            service.GenerateAuditTrailForPersistenceException();
            Assert.True(File.Exists(AuditFile));
            // Generating only writes the file; no row may exist yet.
            Assert.Null(this.AuditRows(from));

            service.SaveAuditTrailForPersistenceException();
            // After a successful save the file is gone.
            Assert.False(File.Exists(AuditFile));
            // A second save with no file must not add a row; the single expected row, with no ';',
            // proves this.
            service.SaveAuditTrailForPersistenceException();

            string message = new QiagenMessage(Messages.MessageKeys.PersistenceException_AuditTrailMessage).ToString();
            Guid applicationId = this.container.Resolve<IApplicationIdService>().GetApplicationId();
            // Expected row: the localized message, context ErrorMessage, the application id, then
            // true for the timestamp lying inside the window.
            Assert.Equal(message + "|ErrorMessage|" + applicationId + "|true", this.AuditRows(from));
        }

        [Fact]
        public void Generate_WithoutSession_KeepsTheEntryOfNoUserInTheFile()
        {
            this.InitializeDatabase();
            this.container.Resolve<IPersistenceExceptionLoggerService>().GenerateAuditTrailForPersistenceException();

            // The file is read back with the same XML serialization service, so its content is an
            // AuditTrailMessage.
            var entry = this.container.Resolve<IXmlSerializationService>().Deserialize<AuditTrailMessage>(AuditFile);
            // With no session the user name is the localized no-user text.
            Assert.Equal(Messages.PersistenceException_AuditTrailMessage_NoUserLoggedIn, entry.UserName);
            Assert.Equal(AuditTrailContext.ErrorMessage, entry.Context);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void Save_KeepsTheFileWhenTheEntryOrItsCommitFails(bool commitFails)
        {
            this.InitializeDatabase();
            this.container.Resolve<IPersistenceExceptionLoggerService>().GenerateAuditTrailForPersistenceException();
            // With commitFails false the entry write throws; with true the write succeeds and only
            // the commit throws.
            var database = new UnstableDatabase(commitFails);
            this.container.RegisterInstance<IIdentAuditTrailLogger>(database);
            if (commitFails)
            {
                // Only the commit case needs the fake unit of work, because only then does Log get
                // past the write.
                this.container.RegisterInstance<IUnitOfWorkFactory>(database);
            }

            // The service is resolved after the registrations, and the exception is expected to
            // surface from Save.
            Assert.Throws<InvalidOperationException>(() => this.container.Resolve<IPersistenceExceptionLoggerService>().SaveAuditTrailForPersistenceException());

            // In both failure paths the file must remain so the entry can be saved at a later
            // start.
            Assert.True(File.Exists(AuditFile));
        }

        private void InitializeDatabase()
        {
            this.usesDatabase = true;
            TestDatabase.Initialize();
        }

        /// <summary>
        /// Returns the user's audit rows as "message|context|application id|time is UTC now", joined by ";" (null for none).
        /// </summary>
        private object AuditRows(DateTime from)
        {
            // PostgreSQL string_agg joins all of the user's rows with ';' and gives null when
            // there are none; the BETWEEN result is rendered as true or false.
            const string Sql = "SELECT string_agg(message || '|' || context || '|' || application_id || '|' || (time_stamp BETWEEN @from AND @to), ';')"
                + " FROM audit_trail WHERE user_name = @user";
            return TestDatabase.Scalar(Sql, "user", this.user, "from", from, "to", DateTime.UtcNow.AddSeconds(1));
        }

        /// <summary>
        /// A database that fails while the entry is written, or, with commitFails, when it is committed.
        /// </summary>
        private sealed class UnstableDatabase : IIdentAuditTrailLogger, IUnitOfWorkFactory, IUnitOfWork, IGenericTransaction
        {
            private readonly bool commitFails;

            public UnstableDatabase(bool commitFails) => this.commitFails = commitFails;

            /// <summary>
            /// No NHibernate session is given out, since the fake never writes anything.
            /// </summary>
            public ISession Session => null;

            /// <summary>
            /// Create and StartTransaction both return this instance, so a commit on the
            /// transaction reaches the Commit below.
            /// </summary>
            public IUnitOfWork Create() => this;

            public IGenericTransaction StartTransaction() => this;

            public void Commit()
            {
                if (this.commitFails)
                {
                    throw new InvalidOperationException();
                }
            }

            public void Dispose()
            {
            }

            /// <summary>
            /// This overload forwards to the other one, so either Log call fails in the same way.
            /// </summary>
            public void Log(AuditTrailContext context, QiagenMessageBase message) => this.Log((AuditTrailMessage)null);

            public void Log(AuditTrailMessage message)
            {
                // When commitFails is true the write succeeds, leaving the commit as the only
                // failure.
                if (!this.commitFails)
                {
                    throw new InvalidOperationException();
                }
            }
        }
    }
}
