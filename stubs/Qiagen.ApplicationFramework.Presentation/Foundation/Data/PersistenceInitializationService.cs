// Stand-in for the application framework's persistence start-up: builds the NHibernate session factory from App.config.
namespace Qiagen.ApplicationFramework.Foundation.Data
{
    using System;
    using NHibernate;
    using NHibernate.Cfg;
    using Qiagen.ApplicationFramework.Foundation.Exceptions;

    /// <summary>
    /// Initializes the persistence layer.
    /// </summary>
    public interface IPersistenceInitializationService
    {
        /// <summary>
        /// Builds the session factory and checks that the database is reached.
        /// </summary>
        void Initialize();
    }

    /// <summary>
    /// Builds the session factory from the hibernate-configuration section of App.config; the
    /// environment variable IDENT_CONNECTION_STRING, when set, replaces the configured connection string.
    /// </summary>
    public class PersistenceInitializationService : IPersistenceInitializationService
    {
        /// <summary>
        /// The environment variable that replaces the configured connection string.
        /// </summary>
        public const string ConnectionStringVariable = "IDENT_CONNECTION_STRING";

        /// <summary>
        /// Builds the session factory for <see cref="UnitOfWorkFactory"/> and opens and closes one
        /// connection; any failure is thrown as <see cref="PersistenceException"/>.
        /// </summary>
        public void Initialize()
        {
            try
            {
                Configuration configuration = new Configuration().Configure();
                string connectionString = System.Environment.GetEnvironmentVariable(ConnectionStringVariable);
                if (!string.IsNullOrEmpty(connectionString))
                {
                    configuration.Properties.Remove(NHibernate.Cfg.Environment.ConnectionStringName);
                    configuration.SetProperty(NHibernate.Cfg.Environment.ConnectionString, connectionString);
                }

                ISessionFactory factory = configuration.BuildSessionFactory();
                using (ISession session = factory.OpenSession())
                {
                    // One round trip proves that the database is reached; disposing the session closes the connection.
                    session.CreateSQLQuery("SELECT 1").UniqueResult();
                }

                UnitOfWorkFactory.SessionFactory = factory;
            }
            catch (Exception exception) when (!(exception is PersistenceException))
            {
                throw Persistence.Wrap(exception);
            }
        }
    }
}
