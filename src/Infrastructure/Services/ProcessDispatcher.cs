using System;
using Ident.Infrastructure.Interfaces;
using Qiagen.ApplicationFramework.Foundation.Data;

namespace Ident.Infrastructure.Services
{
    /// <summary>
    /// Looks after the runs in the database (table run): a run whose state is still Running when
    /// nobody runs it was left unfinished.
    /// </summary>
    public class ProcessDispatcher : IProcessDispatcher
    {
        private const string Running = "Running";
        private const string Interrupted = "Interrupted";

        private readonly IUnitOfWorkFactory unitOfWorkFactory;

        /// <summary>
        /// Initializes a new instance of the <see cref="ProcessDispatcher"/> class.
        /// </summary>
        /// <param name="unitOfWorkFactory">Opens the unit of work of each call.</param>
        public ProcessDispatcher(IUnitOfWorkFactory unitOfWorkFactory)
        {
            this.unitOfWorkFactory = unitOfWorkFactory;
        }

        /// <inheritdoc />
        public bool CheckIfRestoreRunRequired()
        {
            using (var unitOfWork = this.unitOfWorkFactory.Create())
            {
                return DatabaseQuery.Run(unitOfWork.Session, "SELECT COUNT(*) FROM run WHERE state = :state", q => Convert.ToInt64(q.UniqueResult()), "state", Running) > 0;
            }
        }

        /// <inheritdoc />
        public void RestoreRun()
        {
            using (var unitOfWork = this.unitOfWorkFactory.Create())
            using (var transaction = unitOfWork.StartTransaction())
            {
                DatabaseQuery.Run(unitOfWork.Session, "UPDATE run SET state = :interrupted WHERE state = :running", q => q.ExecuteUpdate(), "interrupted", Interrupted, "running", Running);
                transaction.Commit();
            }
        }
    }
}
