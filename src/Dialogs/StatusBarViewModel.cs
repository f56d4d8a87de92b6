using System;
using System.Globalization;
using System.Windows.Media;
using System.Windows.Threading;
using Ident.Controls.Icons;
using Ident.Infrastructure;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Qiagen.ApplicationFramework.Foundation.Security;
using Qiagen.ApplicationFramework.Internationalization;
using Qiagen.ApplicationFramework.Presentation.Commands;
using Qiagen.ApplicationFramework.Presentation.MVVM;
using Qiagen.QiaAuth.Model;
using Qiagen.QiaAuth.Services;

namespace Ident.Dialogs 
{
	/// <summary>
	/// View model is responsible for providing the date, user name (logged-on user), type of login (USER, SERVICE) and current roles the user has.
	/// </summary>
	public class StatusBarViewModel : ViewModelBase, IStatusBarViewModel
	{
		/// <summary>
		/// Only read, never replaced, so every refresh reflects whatever session the controller
		/// holds at that moment.
		/// </summary>
		private readonly ISessionController _sessionController;
		private readonly DispatcherTimer _dateTimer;
		private DateTime _currentDate;
		private String _currentUserInformation;
		private ApplicationMode _logOnMode;
		private String _displayLogOnMode;
		private ImageSource _logOnModeImage;
		private String _roles;
		private Boolean _isStatusBarVisible;

		/// <summary>
		/// Constructor for <see cref="StatusBarViewModel"/>.
		/// </summary>
		/// <param name="container">IUnityContainer instance to access.</param>
		/// <param name="sessionController">ISessionController instance to access.</param>
		public StatusBarViewModel(IUnityContainer container, ISessionController sessionController) : base(container)
		{
			base.DisplayName = ProtectedStrings.Get(15634);
			_sessionController = sessionController;
			// The timer runs only while the view is active: OnActivate starts it and OnDeactivate
			// stops it.
			_dateTimer = new DispatcherTimer();
			_dateTimer.Tick += DateTimer_Tick;
			// The date is refreshed every 50 seconds, so the displayed time can lag the clock by
			// up to 50 seconds.
			_dateTimer.Interval = TimeSpan.FromSeconds(50);
		}

		#region Overrides of ViewModelBase

		/// <summary>
		/// This method is triggered when this instance is prepared.
		/// </summary>
		protected override void OnPrepare()
		{
			base.OnPrepare();
			// Refreshes the bar on every session change; OnRelease removes this subscription
			// again.
			Container.Resolve<IEventAggregator>().GetEvent<SessionStateChangedEvent>().Subscribe(OnSessionStateChanged);
		}

		/// <summary>
		/// This method is triggered when this instance is released from the container.
		/// </summary>
		protected override void OnRelease()
		{
			base.OnRelease();
			Container.Resolve<IEventAggregator>().GetEvent<SessionStateChangedEvent>().Unsubscribe(OnSessionStateChanged);
		}

		/// <summary>
		/// This method is triggered whenever an instance should display its content to the user.
		/// </summary>
		protected override void OnActivate()
		{
			base.OnActivate();
			// Properties are refreshed before the timer starts, so the bar is filled at once and
			// does not wait for the first tick.
			InitializeProperties();
			_dateTimer.Start();
		}

		/// <summary>
		/// This method is triggered whenever an instance should hide its content from the user.
		/// </summary>
		protected override void OnDeactivate()
		{
			base.OnDeactivate();
			_dateTimer.Stop();
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets a boolean value indicating if status bar is visible.
		/// </summary>
		public Boolean IsStatusBarVisible
		{
			get { return _isStatusBarVisible; }
			private set
			{
				if (_isStatusBarVisible != value)
				{
					_isStatusBarVisible = value;
					OnPropertyChanged(ProtectedStrings.Get(15674));
				}
			}
		}

		/// <summary>
		/// Gets a value indicating the current date.
		/// </summary>
		public DateTime CurrentDate
		{
			get { return _currentDate; }
			private set
			{
				if (_currentDate != value)
				{
					_currentDate = value;
					OnPropertyChanged(ProtectedStrings.Get(15714));
				}
			}
		}

		/// <summary>
		/// Gets a value indicating information about current user.
		/// </summary>
		public String CurrentUserInformation
		{
			get { return _currentUserInformation; }
			private set
			{
				if (_currentUserInformation != value)
				{
					_currentUserInformation = value;
					OnPropertyChanged(ProtectedStrings.Get(15740));
				}
			}
		}

		/// <summary>
		/// Sets a value indicating logged on mode.
		/// </summary>
		private ApplicationMode LogOnMode
		{
			// Write-only; the caller sets the mode and this setter derives the label and icon from
			// it.
			set
			{
				// Label and icon are rebuilt only when the mode changes, so repeated refreshes in
				// the same mode cost nothing.
				if (_logOnMode != value)
				{
					_logOnMode = value;
					DisplayLogOnMode = StringFormatter.Format(CultureInfo.CurrentCulture, Resources.Labels.StatusBar_LoginMode_lbl, _logOnMode.DisplayName);
					// Closed mode gets its own icon, and every other mode shares the UDT icon.
					LogOnModeImage = (_logOnMode == ApplicationModes.Closed) ? IdentControlIcons.LogOnModeClosed : IdentControlIcons.LogOnModeUDT;
				}
			}
		}

		/// <summary>
		/// Gets the display string for logged on mode.
		/// </summary>
		public String DisplayLogOnMode
		{
			get { return _displayLogOnMode; }
			set
			{
				if (_displayLogOnMode != value)
				{
					_displayLogOnMode = value;
					OnPropertyChanged(ProtectedStrings.Get(15788));
				}
			}
		}

		/// <summary>
		/// Gets the image for logged on mode.
		/// </summary>
		public ImageSource LogOnModeImage
		{
			get { return _logOnModeImage; }
			set
			{
				if (_logOnModeImage != value)
				{
					_logOnModeImage = value;
					OnPropertyChanged(ProtectedStrings.Get(15824));
				}
			}
		}

		/// <summary>
		/// Gets the user roles.
		/// </summary>
		public String Roles
		{
			get { return _roles; }
			set
			{
				if (_roles != value)
				{
					_roles = value;
					OnPropertyChanged(ProtectedStrings.Get(15856));
				}
			}
		}
		
		/// <summary>
		/// Gets the application commands.
		/// </summary>
		public IApplicationCommands Commands
		{
			get { return Container.Resolve<IApplicationCommands>(); }
		}

		#endregion

		private void OnSessionStateChanged(SessionStateChangedEventArgument obj)
		{
			InitializeProperties();
		}

		private void InitializeProperties()
		{
			// When this check fails, nothing is updated at all, not even the date, and the bar
			// keeps its last values.
			if (ProtectedStrings.Check(116))
			{
				// Visibility follows the session state directly, so the bar is hidden whenever no
				// session is active.
				IsStatusBarVisible = _sessionController.IsSessionActive;
				if (_sessionController.IsSessionActive)
				{
					UserInfo currentUser = _sessionController.CurrentSession.CurrentUser;
					LogOnMode = _sessionController.CurrentSession.Mode;
					// The role names are joined with a separator into one display string.
					this.Roles = string.Join(ProtectedStrings.Get(15292), Container.Resolve<IUserManagementService>().GetRoles(currentUser.UserName));
					// A service user is shown by user name, and any other user by first and last
					// name.
					if (currentUser.IsServiceUser)
					{
						CurrentUserInformation = StringFormatter.Format(CultureInfo.CurrentUICulture, Resources.Labels.StatusBar_InformationStringForServiceUser, currentUser.UserName);
					}
					else
					{
						CurrentUserInformation = StringFormatter.Format(CultureInfo.CurrentUICulture, Resources.Labels.StatusBar_InformationString, currentUser.FirstName, currentUser.LastName);
					}
				}
				else
				{
					// Without a session only the user text is cleared; mode, icon and roles keep
					// their last values but are hidden along with the bar.
					CurrentUserInformation = string.Empty;
				}

				// The date is also set on each session change, not only on timer ticks.
				CurrentDate = DateTime.Now;
			}
		}

		private void DateTimer_Tick(object sender, EventArgs e)
		{
			CurrentDate = DateTime.Now;
		}
	}
}
