// Stand-in for the sign-in service: users, roles and passwords in the database tables users, roles and user_roles.
namespace Qiagen.QiaAuth.Services
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Security.Cryptography;
    using System.Text;
    using NHibernate;
    using Qiagen.ApplicationFramework.Foundation.Data;
    using Qiagen.ApplicationFramework.Foundation.Exceptions;
    using Qiagen.ApplicationFramework.Internationalization;
    using Qiagen.QiaAuth.Model;

    /// <summary>
    /// User management over the tables users (password_hash: SHA-256 of the password, lower-case hex),
    /// roles and user_roles. Each call runs in its own unit of work; database failures are thrown as
    /// <see cref="PersistenceException"/>.
    /// </summary>
    public class UserManagementService : IUserManagementService
    {
        private readonly IUnitOfWorkFactory unitOfWorkFactory;

        /// <summary>
        /// Creates the service.
        /// </summary>
        public UserManagementService(IUnitOfWorkFactory unitOfWorkFactory)
        {
            this.unitOfWorkFactory = unitOfWorkFactory;
        }

        /// <inheritdoc />
        public IEnumerable<string> AllRoles
        {
            get { return this.Query(session => session.CreateSQLQuery("SELECT name FROM roles ORDER BY name").List<string>()); }
        }

        /// <inheritdoc />
        public IEnumerable<string> GetRoles(string userName)
        {
            return this.Query(session => session.CreateSQLQuery("SELECT role_name FROM user_roles WHERE user_name = :userName ORDER BY role_name")
                .SetParameter("userName", userName)
                .List<string>());
        }

        /// <inheritdoc />
        public UserInfo LogOn(string userName, string password)
        {
            return this.Query(session => FindUser(session, userName, password));
        }

        /// <inheritdoc />
        public void ChangePassword(string userName, string oldPassword, string newPassword)
        {
            this.Query(session =>
            {
                if (FindUser(session, userName, oldPassword) == null)
                {
                    throw new QiagenException(new QiagenMessage(FrameworkMessages.WrongPassword));
                }

                session.CreateSQLQuery("UPDATE users SET password_hash = :passwordHash WHERE user_name = :userName")
                    .SetParameter("passwordHash", Hash(newPassword))
                    .SetParameter("userName", userName)
                    .ExecuteUpdate();
                return true;
            });
        }

        /// <summary>
        /// Returns the lower-case hex SHA-256 of the UTF-8 password.
        /// </summary>
        internal static string Hash(string password)
        {
            using (var sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(password ?? string.Empty));
                return string.Concat(hash.Select(b => b.ToString("x2")));
            }
        }

        private static UserInfo FindUser(ISession session, string userName, string password)
        {
            var row = session.CreateSQLQuery("SELECT user_name, first_name, last_name, is_service_user FROM users WHERE user_name = :userName AND password_hash = :passwordHash")
                .SetParameter("userName", userName)
                .SetParameter("passwordHash", Hash(password))
                .List<object[]>()
                .FirstOrDefault();
            if (row == null)
            {
                return null;
            }

            return new UserInfo { UserName = (string)row[0], FirstName = (string)row[1], LastName = (string)row[2], IsServiceUser = (bool)row[3] };
        }

        private T Query<T>(Func<ISession, T> query)
        {
            using (IUnitOfWork unitOfWork = this.unitOfWorkFactory.Create())
            using (IGenericTransaction transaction = unitOfWork.StartTransaction())
            {
                T result = Persistence.Run(() => query(unitOfWork.Session));
                transaction.Commit();
                return result;
            }
        }
    }
}
