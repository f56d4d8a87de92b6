// Stand-in for the sign-in service's user and application-mode stores (contracts).
namespace Qiagen.QiaAuth.Services
{
    using System.Collections.Generic;
    using Qiagen.ApplicationFramework.Foundation.Security;

    /// <summary>
    /// A store of users (the program registers one; nothing reads from it).
    /// </summary>
    public interface IUserRepository
    {
    }

    /// <summary>
    /// The application modes a session can run in.
    /// </summary>
    public interface IApplicationModeRepository
    {
        /// <summary>
        /// Returns all modes.
        /// </summary>
        IEnumerable<ApplicationMode> GetAll();
    }
}
