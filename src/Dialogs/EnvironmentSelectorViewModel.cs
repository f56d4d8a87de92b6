/*
 * Supplies the environment selector dialog with two groups of environments, standard and cycler,
 * both filtered from the view models the base class has registered and rebuilt on every read, and
 * tracks whether the license is valid. Between OnPrepare and OnRelease it listens for
 * license-check completion events and copies their result into IsLicenseValid. When the base class
 * reports that its view model collection changed, both group properties are announced again so
 * bound views re-query them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Qiagen.ApplicationFramework.Foundation.Security;
using Qiagen.ApplicationFramework.Presentation.Environments;
using Ident.Infrastructure;
using Ident.Infrastructure.Events.License;
using Ident.Infrastructure.Services;
using Qiagen.ApplicationFramework.Internationalization;

namespace Ident.Dialogs
{
    public class EnvironmentSelectorViewModel : EnvironmentSelectorViewModelBase, IEnvironmentSelectorViewModel
    {
        private bool _isLicenseValid;

        public bool IsLicenseValid
        {
            get { return _isLicenseValid; }
            // Raises the change notification on every assignment, even when the value is
            // unchanged.
            private set
            {
                if (_isLicenseValid != value)
                {
                    _isLicenseValid = value;
                }
                base.OnPropertyChanged(ExternalResources.ISApplicationEnvironment_License);
            }
        }

        public EnvironmentSelectorViewModel(IUnityContainer container, IEnvironmentRegistry environmentRegistry)
            : base(container, environmentRegistry)
        {
            // The license counts as valid until the first license-check event says otherwise; the
            // field is set directly, so no notification fires during construction.
            _isLicenseValid = true;
            DisplayName = ExternalResources.AssayManager_StatusBar_Connect;
        }

        public IEnumerable<IEnvironmentViewModel> StandardEnvironmentsGroup
        {
            get
            {
                var identEditionService = Container.Resolve<IIdentEditionService>(); 

                // The standard setup environment is left out only when the Qiagen edition is not
                // installed and the current session mode is Closed; otherwise every standard-group
                // view model is returned. Both services are resolved again on each read.
                return !identEditionService.ISQiagenEditionInstalled() && Container.Resolve<ISessionController>().CurrentSession.Mode == ApplicationModes.Closed
                        ? GetAllRegisteredViewModels(ApplicationEnvironment.EnvironmentGroupNameTest).Cast<IEnvironmentViewModel>().Where(viewModel =>
                            viewModel.ApplicationEnvironment.GroupName ==
                            ApplicationEnvironment.EnvironmentGroupNameStandard &&
                            viewModel.ApplicationEnvironment.EnvironmentKey != ApplicationEnvironment.EnvironmentKeyStandardSetup)
                        : GetAllRegisteredViewModels(ApplicationEnvironment.EnvironmentGroupNameTest).Cast<IEnvironmentViewModel>().Where(viewModel =>
                            viewModel.ApplicationEnvironment.GroupName == ApplicationEnvironment.EnvironmentGroupNameStandard);
            }
        }
        
        public IEnumerable<IEnvironmentViewModel> CyclerEnvironmentsGroup
        {
            get {
                // Unlike the standard group, cycler environments are sorted by their Position.
                return GetAllRegisteredViewModels(ApplicationEnvironment.EnvironmentGroupNameTest)
                    .Cast<IEnvironmentViewModel>().Where(viewModel =>
                        viewModel.ApplicationEnvironment.GroupName == ApplicationEnvironment.EnvironmentGroupNameCycler).OrderBy(viewModel => viewModel.ApplicationEnvironment.Position);
            }
        }
        
        protected override void OnEnvironmentViewModelsCollectionChanged()
        {
            // The groups are computed on each read and never stored, so bound views only see new
            // contents after these notifications.
            base.OnPropertyChanged(BindingConstants.StandardEnvironmentsGroup);
            base.OnPropertyChanged(BindingConstants.CyclerEnvironmentsGroup);
        }

        protected override void OnPrepare()
        {
            base.OnPrepare();
            Container.Resolve<IEventAggregator>()
                .GetEvent<LicenseCheckCompletedEvent>().Subscribe(OnLicenseCheckCompletedEvent);
        }

        /// <summary>
        /// Mirrors OnPrepare so the handler stops receiving license events once the dialog is
        /// released.
        /// </summary>
        protected override void OnRelease()
        {
            base.OnRelease();
            Container.Resolve<IEventAggregator>()
                .GetEvent<LicenseCheckCompletedEvent>().Unsubscribe(OnLicenseCheckCompletedEvent);
        }

        void OnLicenseCheckCompletedEvent(LicenseCheckCompletedEventArguments obj)
        {
            IsLicenseValid = obj.IsLicenseValid;
        }


        /// <summary>
        /// Explicit implementation so callers holding only the interface can reach the base class's
        /// activation by key.
        /// </summary>
        void IEnvironmentSelectorViewModel.ActivateEnvironmentByKey(string environmentKey)
        {
            base.ActivateEnvironmentByKey(environmentKey);
        }
    }
}
