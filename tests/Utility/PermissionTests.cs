/*
 * Resolves the permission provider and the password generator info from a fresh test container.
 * The tests check three things: role names map to permissions regardless of case, duplicates
 * collapse to one entry, and roles without permissions give an empty list. For the password rule,
 * a user and their role rows are written to the test database, the answer is read back, and the
 * user is removed afterwards.
 */
namespace Ident.Tests.Utility
{
    using System;
    using System.Linq;
    using Ident.Infrastructure.Services;
    using Ident.Resources;
    using Ident.Tests.Support;
    using Microsoft.Practices.Unity;
    using Qiagen.ApplicationFramework.Foundation.Security;
    using Qiagen.QiaAuth.Services;
    using Xunit;

    /// <summary>
    /// The role-to-permission assignment (embedded PermissionAssignment.xml) and the password reset rule built on it.
    /// </summary>
    public class PermissionTests
    {
        /// <summary>
        /// xUnit builds a new instance of the class for each test, so every test gets its own
        /// container.
        /// </summary>
        private readonly IUnityContainer container = TestContainer.Create(new RecordingLogger());

        [Fact]
        public void GetPermissions_IgnoresRoleCaseAndListsEachPermissionOnce()
        {
            var provider = this.container.Resolve<IPermissionProvider>();

            // Only the case differs from "Administrator", yet the permission is still found.
            Assert.Equal(new[] { AssayPermissionCheckingKey.ResetPasswords }, provider.GetPermissions(new[] { "aDMINISTRATOR" }));
            // Administrator appears twice with different case and Operator adds nothing, yet the
            // result holds ResetPasswords exactly once.
            Assert.Equal(new[] { AssayPermissionCheckingKey.ResetPasswords }, provider.GetPermissions(new[] { "Administrator", "SUPERUSER", "Operator", "administrator" }));
        }

        [Theory]
        [InlineData("")]
        [InlineData("Operator,Service")]
        [InlineData("NoSuchRole")]
        public void GetPermissions_GivesNothingForNoRolesOrRolesWithoutPermissions(string roles)
        {
            // The empty InlineData splits into zero roles, so this case passes an empty array
            // rather than one empty name.
            Assert.Empty(this.container.Resolve<IPermissionProvider>().GetPermissions(Split(roles)));
        }

        [Theory]
        [InlineData("", false)]
        [InlineData("Operator,Approver", false)]
        [InlineData("Operator,SuperUser", true)]
        public void CanRequestPasswordViaMail_OnlyWhenARoleOfTheUserCarriesResetPasswords(string roles, bool expected)
        {
            TestDatabase.Initialize();
            // A unique name keeps rows from this run apart from other runs sharing the database.
            string user = TestDatabase.UniqueName("user");
            // The hash is just 64 '0' characters so the row can be inserted; it is never checked
            // here.
            TestDatabase.Execute("INSERT INTO users (user_name, password_hash) VALUES (@user, @hash)", "user", user, "hash", new string('0', 64));
            // The finally removes the user row even when an assertion fails.
            try
            {
                foreach (string role in Split(roles))
                {
                    TestDatabase.Execute("INSERT INTO user_roles (user_name, role_name) VALUES (@user, @role)", "user", user, "role", role);
                }

                var info = this.container.Resolve<IPasswordGeneratorInfo>();

                // Operator,SuperUser gives true while Operator,Approver gives false, so the answer
                // depends on whether any of the user's roles carries ResetPasswords.
                Assert.Equal(expected, info.CanRequestPasswordViaMail(user));
                // ApplicationID is a string and must parse to the same Guid the application id
                // service returns.
                Assert.Equal(this.container.Resolve<IApplicationIdService>().GetApplicationId(), Guid.Parse(info.ApplicationID));
            }
            finally
            {
                TestDatabase.Execute("DELETE FROM users WHERE user_name = @user", "user", user);
            }
        }

        private static string[] Split(string roles)
        {
            // RemoveEmptyEntries makes "" yield no roles instead of a single empty role name.
            return roles.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
        }
    }
}
