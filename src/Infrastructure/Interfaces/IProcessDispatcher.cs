namespace Ident.Infrastructure.Interfaces
{
    /// <summary>
    /// Looks after the runs recorded in the database.
    /// </summary>
    public interface IProcessDispatcher
    {
        /// <summary>
        /// True when a run was left unfinished, for example by a crash or a power cut.
        /// </summary>
        bool CheckIfRestoreRunRequired();

        /// <summary>
        /// Restores the runs left unfinished: they are marked interrupted.
        /// </summary>
        void RestoreRun();
    }
}
