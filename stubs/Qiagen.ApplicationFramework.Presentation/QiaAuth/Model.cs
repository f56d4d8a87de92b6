// Stand-in for the sign-in service's user model.
namespace Qiagen.QiaAuth.Model
{
    /// <summary>
    /// A user as the sign-in service knows it.
    /// </summary>
    public class UserInfo
    {
        /// <summary>Gets or sets the user name (log-on name).</summary>
        public string UserName { get; set; }

        /// <summary>Gets or sets the first name.</summary>
        public string FirstName { get; set; }

        /// <summary>Gets or sets the last name.</summary>
        public string LastName { get; set; }

        /// <summary>Gets or sets a value indicating whether the user is a service user.</summary>
        public bool IsServiceUser { get; set; }
    }
}
