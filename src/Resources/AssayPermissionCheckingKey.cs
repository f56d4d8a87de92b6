namespace Ident.Resources
{
    /// <summary>
    /// Names of the permissions that the code checks; each equals a PermissionName in the embedded
    /// PermissionAssignment.xml.
    /// </summary>
    public static class AssayPermissionCheckingKey
    {
        /// <summary>
        /// Permission that lets a user request a new password by mail.
        /// </summary>
        public const string ResetPasswords = "ResetPasswords";
    }
}
