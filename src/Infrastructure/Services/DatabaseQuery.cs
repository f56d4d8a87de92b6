using System;
using System.Data.Common;
using Ident.Resources;
using NHibernate;
using Qiagen.ApplicationFramework.Foundation.Exceptions;
using Qiagen.ApplicationFramework.Internationalization;

namespace Ident.Infrastructure.Services
{
    /// <summary>
    /// Runs SQL in a session; database failures become <see cref="PersistenceException"/>.
    /// </summary>
    internal static class DatabaseQuery
    {
        /// <summary>
        /// Creates the query, binds its parameters and runs it.
        /// </summary>
        /// <param name="session">The session of the unit of work.</param>
        /// <param name="sql">The SQL, with named parameters.</param>
        /// <param name="run">Runs the query and gives its result.</param>
        /// <param name="namesAndValues">The parameters, as name, value, name, value...</param>
        public static T Run<T>(ISession session, string sql, Func<ISQLQuery, T> run, params object[] namesAndValues)
        {
            try
            {
                var query = session.CreateSQLQuery(sql);
                for (var i = 0; i < namesAndValues.Length; i += 2)
                {
                    query.SetParameter((string)namesAndValues[i], namesAndValues[i + 1]);
                }

                return run(query);
            }
            catch (Exception exception) when (exception is HibernateException || exception is DbException)
            {
                throw new PersistenceException(new QiagenMessage(ErrorMessages.MessageKeys.DatabaseConnectionError), exception);
            }
        }
    }
}
