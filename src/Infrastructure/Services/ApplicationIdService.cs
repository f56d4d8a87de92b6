using System;
using Microsoft.Practices.Unity.InterceptionExtension;
using Qiagen.ApplicationFramework.Foundation.Data;
using Qiagen.ApplicationFramework.Foundation.Services;

namespace Ident.Infrastructure.Services
{
    /// <summary>
    /// Keeps the id of this installation in the database (table application), so that every
    /// instance of the service returns the same id.
    /// </summary>
    public class ApplicationIdService : IApplicationIdService
    {
        private static readonly object SyncRoot = new object();
        private static Guid? applicationId;
        private readonly IUnitOfWorkFactory unitOfWorkFactory;

        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicationIdService"/> class.
        /// </summary>
        /// <param name="unitOfWorkFactory">The unit of work factory.</param>
        public ApplicationIdService(IUnitOfWorkFactory unitOfWorkFactory)
        {
            this.unitOfWorkFactory = unitOfWorkFactory;
        }

        /// <inheritdoc />
        [Tag(Tags.Service)]
        public void Initialize()
        {
            // Runs at start-up before the persistence layer is initialised: the id is read from
            // the database on its first use and then kept for the run.
            lock (SyncRoot)
            {
                applicationId = null;
            }
        }

        /// <inheritdoc />
        [Tag(Tags.Service)]
        public Guid GetApplicationId()
        {
            lock (SyncRoot)
            {
                if (!applicationId.HasValue)
                {
                    using (var unitOfWork = this.unitOfWorkFactory.Create())
                    using (var transaction = unitOfWork.StartTransaction())
                    {
                        DatabaseQuery.Run(unitOfWork.Session, "INSERT INTO application (id) SELECT :id WHERE NOT EXISTS (SELECT 1 FROM application)", q => q.ExecuteUpdate(), "id", Guid.NewGuid());
                        applicationId = DatabaseQuery.Run(unitOfWork.Session, "SELECT id FROM application", q => q.UniqueResult<Guid>());
                        transaction.Commit();
                    }
                }

                return applicationId.Value;
            }
        }
    }
}
