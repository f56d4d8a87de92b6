namespace Ident.Infrastructure.Utility
{
    /// <summary>
    /// The application-wide flag of a database failure.
    /// </summary>
    public static class PersistenceExceptionHelper
    {
        private static volatile bool isPersistenceExceptionThrown;

        /// <summary>
        /// Gets or sets a value indicating whether a database failure is being handled; while it is
        /// set, the cyclers are read from the cache instead of the database.
        /// </summary>
        public static bool IsPersistenceExceptionThrown
        {
            get { return isPersistenceExceptionThrown; }
            set { isPersistenceExceptionThrown = value; }
        }
    }
}
