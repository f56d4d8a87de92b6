// Stand-in for the sign-in service's contracts: user management, security configuration, password reset, repositories, events.
namespace Qiagen.QiaAuth.Services
{
    using System;
    using System.Collections.Generic;
    using Microsoft.Practices.Composite.Presentation.Events;
    using Qiagen.ApplicationFramework.Foundation.Events;
    using Qiagen.QiaAuth.Model;

    /// <summary>
    /// Users, roles, log-on and passwords.
    /// </summary>
    public interface IUserManagementService
    {
        /// <summary>Gets the names of all roles.</summary>
        IEnumerable<string> AllRoles { get; }

        /// <summary>
        /// Returns the role names of the user (none for an unknown user).
        /// </summary>
        IEnumerable<string> GetRoles(string userName);

        /// <summary>
        /// Checks the user's name and password; returns the user, or null when refused.
        /// </summary>
        UserInfo LogOn(string userName, string password);

        /// <summary>
        /// Replaces the user's password; throws a QiagenException when the old password is wrong.
        /// </summary>
        void ChangePassword(string userName, string oldPassword, string newPassword);
    }

    /// <summary>
    /// Security settings of the application.
    /// </summary>
    public interface ISecurityConfiguration
    {
        /// <summary>Gets how long a password stays valid.</summary>
        TimeSpan PasswordExpirationRange { get; }

        /// <summary>Gets the inactivity span after which a session locks.</summary>
        TimeSpan AutoLockTimeSpan { get; }

        /// <summary>Gets the application name.</summary>
        string ApplicationName { get; }

        /// <summary>Gets the icon shown with the application name.</summary>
        Uri ApplicationNameIcon { get; }

        /// <summary>Gets a value indicating whether the CLIA-compliant password rules apply.</summary>
        bool UseCLIACompliantPasswordRules { get; }

        /// <summary>Gets the application version "major.minor[.build[.revision]]".</summary>
        string ApplicationVersion { get; }

        /// <summary>Gets a value indicating whether the licence check passes.</summary>
        bool LicenseCheckPassed { get; }
    }

    /// <summary>
    /// What password generation needs.
    /// </summary>
    public interface IPasswordGeneratorInfo
    {
        /// <summary>Gets the application id.</summary>
        string ApplicationID { get; }

        /// <summary>
        /// True when the user may request a new password by mail.
        /// </summary>
        bool CanRequestPasswordViaMail(string userName);
    }

    /// <summary>
    /// Published after a successful log-on.
    /// </summary>
    public class AuthenticationSuccessfulEvent : CompositePresentationEvent<EmptyEventArgument>
    {
    }
}
