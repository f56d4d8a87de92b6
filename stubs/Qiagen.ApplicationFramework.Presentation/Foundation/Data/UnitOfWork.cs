// Stand-in for the application framework's data access: unit of work and transactions over NHibernate.
namespace Qiagen.ApplicationFramework.Foundation.Data
{
    using System;
    using System.Data.Common;
    using NHibernate;
    using Qiagen.ApplicationFramework.Foundation.Exceptions;
    using Qiagen.ApplicationFramework.Internationalization;

    /// <summary>
    /// Opens units of work.
    /// </summary>
    public interface IUnitOfWorkFactory
    {
        /// <summary>
        /// Opens a unit of work (an NHibernate session) that becomes the current one of this thread until disposed.
        /// </summary>
        IUnitOfWork Create();
    }

    /// <summary>
    /// An open NHibernate session.
    /// </summary>
    public interface IUnitOfWork : IDisposable
    {
        /// <summary>Gets the session.</summary>
        ISession Session { get; }

        /// <summary>
        /// Begins a transaction; disposing it without <see cref="IGenericTransaction.Commit"/> rolls it back.
        /// </summary>
        IGenericTransaction StartTransaction();
    }

    /// <summary>
    /// A database transaction.
    /// </summary>
    public interface IGenericTransaction : IDisposable
    {
        /// <summary>
        /// Commits the transaction.
        /// </summary>
        void Commit();
    }

    /// <summary>
    /// Opens units of work from the session factory that <see cref="PersistenceInitializationService"/> built.
    /// Database failures surface as <see cref="PersistenceException"/>.
    /// </summary>
    public class UnitOfWorkFactory : IUnitOfWorkFactory
    {
        [ThreadStatic]
        private static UnitOfWork current;

        /// <summary>
        /// Gets the unit of work open on this thread (the most recently created one), or null.
        /// </summary>
        public static IUnitOfWork Current
        {
            get { return current; }
        }

        /// <summary>
        /// Gets or sets the session factory; set by <see cref="PersistenceInitializationService.Initialize"/>.
        /// </summary>
        internal static ISessionFactory SessionFactory { get; set; }

        /// <inheritdoc />
        public IUnitOfWork Create()
        {
            ISessionFactory factory = SessionFactory;
            if (factory == null)
            {
                throw new PersistenceException(new QiagenMessage(FrameworkMessages.PersistenceNotInitialized), null);
            }

            ISession session = Persistence.Run(() => factory.OpenSession());
            current = new UnitOfWork(session, current);
            return current;
        }

        /// <summary>
        /// A session that is the thread's current unit of work while open.
        /// </summary>
        private sealed class UnitOfWork : IUnitOfWork
        {
            private readonly UnitOfWork previous;
            private bool disposed;

            public UnitOfWork(ISession session, UnitOfWork previous)
            {
                this.Session = session;
                this.previous = previous;
            }

            public ISession Session { get; private set; }

            public IGenericTransaction StartTransaction()
            {
                return new GenericTransaction(Persistence.Run(() => this.Session.BeginTransaction()));
            }

            public void Dispose()
            {
                if (this.disposed)
                {
                    return;
                }

                this.disposed = true;
                if (current == this)
                {
                    current = this.previous;
                }

                this.Session.Dispose();
            }
        }

        /// <summary>
        /// A transaction that rolls back when disposed uncommitted.
        /// </summary>
        private sealed class GenericTransaction : IGenericTransaction
        {
            private readonly ITransaction transaction;
            private bool committed;

            public GenericTransaction(ITransaction transaction)
            {
                this.transaction = transaction;
            }

            public void Commit()
            {
                Persistence.Run(() => this.transaction.Commit());
                this.committed = true;
            }

            public void Dispose()
            {
                try
                {
                    if (!this.committed && this.transaction.IsActive)
                    {
                        Persistence.Run(() => this.transaction.Rollback());
                    }
                }
                finally
                {
                    this.transaction.Dispose();
                }
            }
        }
    }

    /// <summary>
    /// Turns database failures into <see cref="PersistenceException"/>.
    /// </summary>
    internal static class Persistence
    {
        /// <summary>
        /// True for NHibernate and ADO.NET failures.
        /// </summary>
        internal static bool IsDatabaseFailure(Exception exception)
        {
            return exception is HibernateException || exception is DbException;
        }

        /// <summary>
        /// Wraps a failure into a <see cref="PersistenceException"/> that names its cause.
        /// </summary>
        internal static PersistenceException Wrap(Exception exception)
        {
            return new PersistenceException(new QiagenMessage(FrameworkMessages.PersistenceFailure, exception.Message), exception);
        }

        /// <summary>
        /// Runs an action; database failures are rethrown as <see cref="PersistenceException"/>.
        /// </summary>
        internal static void Run(Action action)
        {
            Run<object>(() =>
            {
                action();
                return null;
            });
        }

        /// <summary>
        /// Runs a function; database failures are rethrown as <see cref="PersistenceException"/>.
        /// </summary>
        internal static T Run<T>(Func<T> function)
        {
            try
            {
                return function();
            }
            catch (Exception exception) when (IsDatabaseFailure(exception))
            {
                throw Wrap(exception);
            }
        }
    }
}
