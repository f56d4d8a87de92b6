/*
 * Chooses which environment key the default screen opens in, from the roles of the user in the
 * active session. Every call resolves its services from the Unity container rather than holding
 * them. There is no active session: it throws. The user has no roles: the session is ended and the
 * user is sent back to log on. None of the roles is recognised: the application is terminated. In
 * both failure cases it returns an empty string after logging a warning and showing an error
 * dialog.
 */
namespace Ident.Utility
{
	using Ident.Infrastructure;
	using Ident.Infrastructure.Services;
	using Ident.Resources;
	using Microsoft.Practices.Composite.Events;
	using Microsoft.Practices.Unity;
	using Qiagen.ApplicationFramework.Foundation.Exceptions;
	using Qiagen.ApplicationFramework.Foundation.Logging;
	using Qiagen.ApplicationFramework.Foundation.Security;
	using Qiagen.ApplicationFramework.Foundation.Services;
	using Qiagen.ApplicationFramework.Internationalization;
	using Qiagen.ApplicationFramework.Presentation.Commands;
	using Qiagen.ApplicationFramework.Presentation.Dialogs;
	using Qiagen.ApplicationFramework.Presentation.MVVM;
	using Qiagen.QiaAuth.Services;
	using System.Linq;

	public class DefaultScreenSelectorService : ServiceBase, IDefaultScreenSelectorService
	{
		private readonly IUnityContainer container_;

		public DefaultScreenSelectorService( IEventAggregator eventAggregator, IQiagenLoggerFacade logger, IUnityContainer container ) : base( eventAggregator, logger )
		{
			container_ = container;
		}

		/// <summary>
		/// Goes through the roles in a fixed precedence, and the first match wins. For example, a
		/// user holding both Approver and Administrator gets the Approver result, and a user
		/// holding Operator plus AssayDeveloper gets the Operator result.
		/// </summary>
		public string GetDefaultEnvironmentKey()
		{
			var sessionController = container_.Resolve<ISessionController>();
			// Assigned only on the active-session path, because the else branch throws. It is
			// therefore never null when the role checks below run.
			var roles = default( System.Collections.Generic.IList<string> );
			if( sessionController.IsSessionActive )
			{
				var user = sessionController.CurrentSession.CurrentUser;
				var userManagementService = container_.Resolve<IUserManagementService>();
				// Service users are not looked up in user management; they get only the Service
				// role, so the checks below send them to the Service environment.
				if( user.IsServiceUser )
				{
					roles = new System.Collections.Generic.List<string>();
					roles.Add( Ident.Infrastructure.Resources.Roles.MessageKeys.Service.Key );
				}
				else
				{
					roles = userManagementService.GetRoles( user.UserName ).ToList();
				}
                // An empty role list is handled here, before the precedence checks, so that it is
                // not reported as a role mismatch at the end.
                if( roles.Count() == 0 )
                {
					var qiagenMessage = new QiagenMessage( ErrorMessages.MessageKeys.DefaultScreenSelector_NoRolesAssigned, user.UserName );
					container_.Resolve<IQiagenLoggerFacade>().Log( QiagenLogCategory.Warning, new QiagenException( qiagenMessage ) );
					container_.Resolve<IErrorDialogViewModel>().ShowError( qiagenMessage, Labels.Menu_File_Login );
					// The session is ended before the log-on command runs, so the user logs on
					// again from a clean state.
					sessionController.EndSession();
					container_.Resolve<IApplicationCommands>().LogOnCommand.Execute( EmptyCommandArgument.Empty );
					return string.Empty;
				}
			}
			else
			{
				throw new QiagenException( new QiagenMessage( ErrorMessages.MessageKeys.DefaultScreenSelector_NoActiveSession ) );
			}

			if( roles.Contains( Ident.Infrastructure.Resources.Roles.MessageKeys.Operator.Key ) )
			{
				return DefaultAssayProfileSelectorViewModel.ClosedEnvironment;
			}
			else if( roles.Contains( Ident.Infrastructure.Resources.Roles.MessageKeys.Approver.Key ) )
			{
				return DefaultAssayProfileSelectorViewModel.OpenEnvironment;
			}
			else if( roles.Contains( Ident.Infrastructure.Resources.Roles.MessageKeys.AssayDeveloper.Key ) )
			{
				var identEditionService = container_.Resolve<IIdentEditionService>();
				var sessionMode = container_.Resolve<ISessionController>().CurrentSession.Mode;

				// AssayDeveloper gets the open environment only when the edition service reports
				// no edition installed and the session mode is Closed. Any other combination gets
				// the development environment.
				if( !identEditionService.ISQiagenEditionInstalled() && ( sessionMode == ApplicationModes.Closed ) )
				{
					return DefaultAssayProfileSelectorViewModel.OpenEnvironment;
				}
				else
				{
					return DefaultAssayProfileSelectorViewModel.DevelopmentEnvironment;
				}
			}
			else if( roles.Contains( Ident.Infrastructure.Resources.Roles.MessageKeys.Administrator.Key ) )
			{
				return DefaultAssayProfileSelectorViewModel.OpenEnvironment;
			}
			else if( roles.Contains( Ident.Infrastructure.Resources.Roles.MessageKeys.Service.Key ) )
			{
				return DefaultAssayProfileSelectorViewModel.ServiceEnvironment;
			}
			else if( roles.Contains( Ident.Infrastructure.Resources.Roles.MessageKeys.SuperUser.Key ) )
			{
				return DefaultAssayProfileSelectorViewModel.OpenEnvironment;
			}
			else
			{
				// The role names are passed as message arguments so that the log and dialog show
				// which values were not recognised. A value is still returned after the abnormal
				// termination call.
				var qiagenMessage = new QiagenMessage( ErrorMessages.MessageKeys.DefaultScreenSelector_RoleDatabaseValuesDiffer, roles.ToArray() );
				container_.Resolve<IQiagenLoggerFacade>().Log( QiagenLogCategory.Warning, new QiagenException( qiagenMessage ) );
				container_.Resolve<IErrorDialogViewModel>().ShowError( qiagenMessage, Labels.Menu_File_Login );
				container_.Resolve<IQiagenBootstrapper>().TerminateAbnormal();
				return string.Empty;
			}
		}
	}
}
