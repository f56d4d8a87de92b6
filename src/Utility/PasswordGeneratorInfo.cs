/*
 * Supplies password-generation details. The application ID is read once at construction and kept
 * as a string. A user may request a password by mail only when the permissions of their roles
 * include the reset-passwords key.
 */
namespace Ident.Utility
{
	using Ident.Infrastructure.Services;
	using Microsoft.Practices.Unity;
	using Qiagen.ApplicationFramework.Foundation.Security;
	using Qiagen.QiaAuth.Services;
	using System.Collections.Generic;
	using System.Linq;

	public class PasswordGeneratorInfo : IPasswordGeneratorInfo
	{
		private string applicationId_;
		private IUnityContainer container_;

		public PasswordGeneratorInfo( IUnityContainer container )
		{
			container_ = container;
			applicationId_ = container.Resolve<IApplicationIdService>().GetApplicationId().ToString();
		}

		public string ApplicationID
		{
			get
			{
				return this.applicationId_;
			}
		}

		public bool CanRequestPasswordViaMail( string userName )
		{
			var roles = new List<string>();
			// Roles come fresh from user management on each call; an unknown user simply yields
			// whatever roles that service returns.
			roles.AddRange( container_.Resolve<IUserManagementService>().GetRoles( userName ) );

			if( container_.Resolve<IPermissionProvider>().GetPermissions( roles ).Contains( Resources.AssayPermissionCheckingKey.ResetPasswords ) )
			{
				return true;
			}
			return false;
		}
	}
}
