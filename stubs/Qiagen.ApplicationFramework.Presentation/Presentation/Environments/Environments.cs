// Stand-in for the application framework's environments (Qiagen.ApplicationFramework.Presentation.Environments): the application's work areas, their registry and selector.
namespace Qiagen.ApplicationFramework.Presentation.Environments
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Microsoft.Practices.Unity;
    using Qiagen.ApplicationFramework.Presentation.MVVM;

    /// <summary>
    /// An environment: a work area of the application shown in the environment selector.
    /// </summary>
    public class ApplicationEnvironment
    {
        /// <summary>The group of the test environments.</summary>
        public const string EnvironmentGroupNameTest = "Test";

        /// <summary>The group of the standard environments.</summary>
        public const string EnvironmentGroupNameStandard = "Standard";

        /// <summary>The group of the cycler environments (one per cycler).</summary>
        public const string EnvironmentGroupNameCycler = "Cycler";

        /// <summary>The key of the standard setup environment.</summary>
        public const string EnvironmentKeyStandardSetup = "Standard.Setup";

        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicationEnvironment"/> class.
        /// </summary>
        /// <param name="groupName">The group (one of the EnvironmentGroupName constants).</param>
        /// <param name="environmentKey">The unique key.</param>
        /// <param name="displayName">The label shown.</param>
        /// <param name="position">The position in its group.</param>
        /// <param name="enabledIconUri">The icon when enabled.</param>
        /// <param name="disabledIconUri">The icon when disabled.</param>
        /// <param name="activeIconUri">The icon when active.</param>
        public ApplicationEnvironment(string groupName, string environmentKey, string displayName, int position, Uri enabledIconUri, Uri disabledIconUri, Uri activeIconUri)
        {
            this.GroupName = groupName;
            this.EnvironmentKey = environmentKey;
            this.DisplayName = displayName;
            this.Position = position;
            this.EnabledIconUri = enabledIconUri;
            this.DisabledIconUri = disabledIconUri;
            this.ActiveIconUri = activeIconUri;
        }

        /// <summary>Gets the group.</summary>
        public string GroupName { get; private set; }

        /// <summary>Gets the unique key.</summary>
        public string EnvironmentKey { get; private set; }

        /// <summary>Gets the label shown.</summary>
        public string DisplayName { get; private set; }

        /// <summary>Gets the position in the group.</summary>
        public int Position { get; private set; }

        /// <summary>Gets the icon when enabled.</summary>
        public Uri EnabledIconUri { get; private set; }

        /// <summary>Gets the icon when disabled.</summary>
        public Uri DisabledIconUri { get; private set; }

        /// <summary>Gets the icon when active.</summary>
        public Uri ActiveIconUri { get; private set; }
    }

    /// <summary>
    /// The view model of an environment.
    /// </summary>
    public interface IEnvironmentViewModel
    {
        /// <summary>
        /// Gets the environment.
        /// </summary>
        ApplicationEnvironment ApplicationEnvironment { get; }
    }

    /// <summary>
    /// An environment view model that only carries its environment.
    /// </summary>
    public class EnvironmentViewModel : IEnvironmentViewModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EnvironmentViewModel"/> class.
        /// </summary>
        public EnvironmentViewModel(ApplicationEnvironment applicationEnvironment)
        {
            this.ApplicationEnvironment = applicationEnvironment;
        }

        /// <inheritdoc />
        public ApplicationEnvironment ApplicationEnvironment { get; private set; }
    }

    /// <summary>
    /// The registered environments.
    /// </summary>
    public interface IEnvironmentRegistry
    {
        /// <summary>
        /// Raised after the registered environments changed.
        /// </summary>
        event EventHandler Changed;

        /// <summary>
        /// Gets the registered environment view models, in order of registration.
        /// </summary>
        IEnumerable<IEnvironmentViewModel> RegisteredViewModels { get; }

        /// <summary>
        /// Registers an environment view model; one with the same environment key is replaced.
        /// </summary>
        void Register(IEnvironmentViewModel environmentViewModel);
    }

    /// <summary>
    /// The registered environments (thread-safe: environments are registered in the background).
    /// </summary>
    public class EnvironmentRegistry : IEnvironmentRegistry
    {
        private readonly List<IEnvironmentViewModel> viewModels = new List<IEnvironmentViewModel>();

        /// <inheritdoc />
        public event EventHandler Changed;

        /// <inheritdoc />
        public IEnumerable<IEnvironmentViewModel> RegisteredViewModels
        {
            get
            {
                lock (this.viewModels)
                {
                    return this.viewModels.ToList();
                }
            }
        }

        /// <inheritdoc />
        public void Register(IEnvironmentViewModel environmentViewModel)
        {
            lock (this.viewModels)
            {
                int index = this.viewModels.FindIndex(v => v.ApplicationEnvironment.EnvironmentKey == environmentViewModel.ApplicationEnvironment.EnvironmentKey);
                if (index >= 0)
                {
                    this.viewModels[index] = environmentViewModel;
                }
                else
                {
                    this.viewModels.Add(environmentViewModel);
                }
            }

            var handler = this.Changed;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>
    /// The base of the environment selector: lists the registered environments and activates one.
    /// </summary>
    public class EnvironmentSelectorViewModelBase : ViewModelBase
    {
        private readonly IEnvironmentRegistry environmentRegistry;
        private IEnvironmentViewModel activeEnvironment;

        /// <summary>
        /// Initializes a new instance of the <see cref="EnvironmentSelectorViewModelBase"/> class.
        /// </summary>
        public EnvironmentSelectorViewModelBase(IUnityContainer container, IEnvironmentRegistry environmentRegistry)
            : base(container)
        {
            this.environmentRegistry = environmentRegistry;
        }

        /// <summary>
        /// Gets the active environment, or null.
        /// </summary>
        public IEnvironmentViewModel ActiveEnvironment
        {
            get
            {
                return this.activeEnvironment;
            }

            private set
            {
                this.activeEnvironment = value;
                this.OnPropertyChanged("ActiveEnvironment");
            }
        }

        /// <summary>
        /// Gets the registered environment view models except those of the excluded group.
        /// </summary>
        /// <param name="excludedGroupName">The group to leave out (e.g. the test environments).</param>
        protected IEnumerable<IEnvironmentViewModel> GetAllRegisteredViewModels(string excludedGroupName)
        {
            return this.environmentRegistry.RegisteredViewModels.Where(v => v.ApplicationEnvironment.GroupName != excludedGroupName).ToList();
        }

        /// <summary>
        /// Makes the registered environment with that key the active one; an unknown key leaves none active.
        /// </summary>
        protected void ActivateEnvironmentByKey(string environmentKey)
        {
            this.ActiveEnvironment = this.environmentRegistry.RegisteredViewModels.FirstOrDefault(v => v.ApplicationEnvironment.EnvironmentKey == environmentKey);
        }

        /// <summary>
        /// Called when the registered environments changed.
        /// </summary>
        protected virtual void OnEnvironmentViewModelsCollectionChanged()
        {
        }

        /// <inheritdoc />
        protected override void OnPrepare()
        {
            base.OnPrepare();
            this.environmentRegistry.Changed += this.OnRegistryChanged;
        }

        /// <inheritdoc />
        protected override void OnRelease()
        {
            this.environmentRegistry.Changed -= this.OnRegistryChanged;
            base.OnRelease();
        }

        private void OnRegistryChanged(object sender, EventArgs e)
        {
            this.OnEnvironmentViewModelsCollectionChanged();
        }
    }
}
