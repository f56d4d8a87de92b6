// Stand-in for the application framework's in-memory test doubles of the user and application-mode stores.
namespace Qiagen.ApplicationFramework.TestSupport.Mocks
{
    using System.Collections.Generic;
    using Qiagen.ApplicationFramework.Foundation.Security;
    using Qiagen.QiaAuth.Services;

    /// <summary>
    /// The in-memory user store; it holds no users.
    /// </summary>
    public class UserRepositoryMock : IUserRepository
    {
    }

    /// <summary>
    /// The fixed modes Closed and UDT.
    /// </summary>
    public class ApplicationModeRepositoryMock : IApplicationModeRepository
    {
        /// <inheritdoc />
        public IEnumerable<ApplicationMode> GetAll()
        {
            return new[] { ApplicationModes.Closed, ApplicationModes.UDT };
        }
    }
}
