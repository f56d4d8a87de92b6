namespace Ident.Tests.Support
{
    using System;
    using Npgsql;
    using Qiagen.ApplicationFramework.Foundation.Data;

    /// <summary>
    /// The test database named by IDENT_CONNECTION_STRING (CI sets it): initialises the program's
    /// persistence layer once and runs parameterised SQL to arrange and read back data.
    /// </summary>
    public static class TestDatabase
    {
        private static readonly object SyncRoot = new object();
        private static bool initialized;

        /// <summary>
        /// Gets the connection string; throws with a clear message when the variable is missing.
        /// </summary>
        public static string ConnectionString
        {
            get
            {
                string value = Environment.GetEnvironmentVariable(PersistenceInitializationService.ConnectionStringVariable);
                if (string.IsNullOrEmpty(value))
                {
                    throw new InvalidOperationException("This test needs a PostgreSQL database with src/Database/Schema.sql applied: set "
                        + PersistenceInitializationService.ConnectionStringVariable + " (e.g. Host=127.0.0.1;Port=5432;Database=ident;Username=ident;Password=ident).");
                }

                return value;
            }
        }

        /// <summary>
        /// Initialises the persistence layer through the program's PersistenceInitializationService (once per test run).
        /// </summary>
        public static void Initialize()
        {
            lock (SyncRoot)
            {
                if (!initialized)
                {
                    GC.KeepAlive(ConnectionString);
                    new PersistenceInitializationService().Initialize();
                    initialized = true;
                }
            }
        }

        /// <summary>
        /// Runs a statement with parameters as name/value pairs ("@name" in the SQL); returns the rows affected.
        /// </summary>
        public static int Execute(string sql, params object[] parameters)
        {
            return (int)Run(sql, parameters, command => command.ExecuteNonQuery());
        }

        /// <summary>
        /// Runs a query with parameters as name/value pairs; returns the first column of the first row (null for none).
        /// </summary>
        public static object Scalar(string sql, params object[] parameters)
        {
            object value = Run(sql, parameters, command => command.ExecuteScalar());
            return value is DBNull ? null : value;
        }

        /// <summary>
        /// Returns a name unique to this call, for the rows and files a test owns.
        /// </summary>
        public static string UniqueName(string prefix)
        {
            return prefix + "_" + Guid.NewGuid().ToString("N").Substring(0, 12);
        }

        private static object Run(string sql, object[] parameters, Func<NpgsqlCommand, object> run)
        {
            using (var connection = new NpgsqlConnection(ConnectionString))
            using (var command = new NpgsqlCommand(sql, connection))
            {
                for (int i = 0; i + 1 < parameters.Length; i += 2)
                {
                    command.Parameters.AddWithValue((string)parameters[i], parameters[i + 1] ?? DBNull.Value);
                }

                connection.Open();
                return run(command);
            }
        }
    }
}
