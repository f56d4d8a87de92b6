using System;
using System.Collections.ObjectModel;
using System.Configuration;
using System.Globalization;
using System.Windows;
using Ident.Infrastructure.Interfaces;
using Ident.ObjectModel.Plugin;
using Microsoft.Practices.Unity;
using Qiagen.ApplicationFramework.Foundation.Utility.Wrappers;
using Qiagen.ApplicationFramework.Internationalization;
using Qiagen.ApplicationFramework.Presentation.MVVM;

namespace Ident.Dialogs.AboutDialog
{
	/// <summary>
	/// This class is the AboutDialog's ViewModel.
	/// </summary>
	public class AboutDialogViewModel : ModalDialogViewModelBase, IAboutDialogViewModel
	{
		/// <summary>
		/// Set once by the static constructor and shared by all instances.
		/// </summary>
		private static readonly Uri _applicationNameIcon;
		private readonly ObservableCollection<PluginKey> _pluginKeys;
		private readonly IPluginManager _pluginManager;

		/// <summary>
		/// Constructor for <see cref="AboutDialogViewModel"/>.
		/// </summary>
		/// <param name="container">Unity container instance.</param>
		/// <param name="dispatcher">The Dispatcher to access.</param>
		/// <param name="componentDispatcher">ComponentDispatcher to access.</param>
		/// <param name="pluginManager">PluginManager instance.</param>
		public AboutDialogViewModel(IUnityContainer container, IDispatcher dispatcher, IComponentDispatcher componentDispatcher, IPluginManager pluginManager)
				: base(container,dispatcher,componentDispatcher)
		{
			base.DisplayName = ProtectedStrings.Get(16020);
			// The same collection instance is kept for the dialog's lifetime and refilled in
			// place, so bindings to PluginKeys remain valid.
			_pluginKeys = new ObservableCollection<PluginKey>();
			_pluginManager = pluginManager;
		}

		#region Overrides of ModalDialogViewModelBase

		/// <summary>
		/// Executes the CloseCommand which is closing the dialog.
		/// </summary>
		/// <param name="result">MessageBoxResult to be returned from the modal dialog</param>
		protected override void OnCloseCommandExecute(MessageBoxResult result)
		{
			// Closes the dialog whatever result is passed in.
			base.Close();
		}

		/// <summary>
		/// Determines whether the CommandExecute can be executed or not.
		/// </summary>
		/// <param name="result">MessageBoxResult to be returned from the modal dialog</param>
		/// <returns>true if the CommandExecute can be executed, else false.</returns>
		protected override bool OnCloseCommandCanExecute(MessageBoxResult result)
		{
			return true;
		}

		/// <summary>
		/// This method is triggered whenever an instance should display its content to the user.
		/// </summary>
		protected override void OnActivate()
		{
			base.OnActivate();
			// The list is rebuilt on each activation, so reopening the dialog shows the plugins
			// loaded at that moment.
			FillPluginList();
		}

		#endregion


		/// <summary>
		/// Displayed plugins information
		/// </summary>
		public ObservableCollection<PluginKey> PluginKeys
		{
			get { return _pluginKeys; }
		}

		/// <summary>
		/// Gets an image which shows the ApplicationName in an icon-format
		/// </summary>
		public static Uri ApplicationNameIcon
		{
			get { return _applicationNameIcon; }
		}

		/// <summary>
		/// Gets the ApplicationVersion.
		/// </summary>
		public String DisplayedVersion
		{
			get { return ProtectedStrings.Get(682); }
		}

		/// <summary>
		/// Gets the AdditionalInformation.
		/// </summary>
		public string AdditionalInformation
		{
			// Formatted with the installed UI culture, not the current UI culture.
			get { return StringFormatter.Format(CultureInfo.InstalledUICulture, Resources.Labels.AboutDialog_AdditionalInformation_lbl, ProtectedStrings.Get(16064)); }
		}

		/// <summary>
		/// Gets the edition of the RGQ Software.
		/// </summary>
		public string InstalledEdition
		{
			get
			{
				// The configured edition name is upper-cased with the invariant culture before the
				// comparison, so casing in the config file does not matter. The cast and member
				// access assume the section exists and is of this type.
				if (((Infrastructure.ApplicationConfiguration.IdentSoftwareEditionConfigurationSection)ConfigurationManager.GetSection(Resources.Labels.IdentSoftwareEditionConfigurationSection_lbl)).EditionName.ToUpper(CultureInfo.InvariantCulture).Equals(Resources.Labels.QIAGENEditon_lbl))
				{
					return Resources.Labels.AboutDialog_QIAGENEditionDisplay_lbl;
				}
				// Any other edition shows no edition text.
				return string.Empty;
			}
		}
		
		/// <summary>
		/// Displays the 'About' dialog
		/// </summary>
		public void Show()
		{
			base.ShowModal();
		}

		private void FillPluginList()
		{
			// Clearing first keeps repeated activations from adding the same plugins twice.
			PluginKeys.Clear();
			foreach (IPluginModule plugin in _pluginManager.AllPlugins)
			{
				PluginKeys.Add(plugin.PluginKey);
			}
		}

		#region Static Constructors

		static AboutDialogViewModel()
		{
			// Runs once per application domain; if the string is not a valid absolute URI, the Uri
			// constructor throws and the type cannot be initialized.
			_applicationNameIcon = new Uri(ProtectedStrings.Get(1670));
		}
		#endregion
	}
}
