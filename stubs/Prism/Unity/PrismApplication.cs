// Stand-in for Prism (not served here): only what this project calls.
using System.Windows;
using Prism.Events;
using Prism.Ioc;
using Prism.Modularity;
using Prism.Mvvm;
using Prism.Regions;

namespace Prism.Unity
{
    /// <summary>
    /// Application that builds a Unity container on startup, lets the derived class register its
    /// types, creates the shell window and shows it.
    /// </summary>
    public abstract class PrismApplication : Application
    {
        public IContainerProvider Container { get; private set; }

        /// <summary>
        /// Order: base.OnStartup, container, RegisterRequiredTypes, ConfigureModuleCatalog,
        /// view models from the container, CreateShell (becomes MainWindow), OnInitialized.
        /// </summary>
        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);

            var container = new UnityContainerExtension();
            Container = container;
            RegisterRequiredTypes(container);
            ConfigureModuleCatalog(new ModuleCatalog());
            ViewModelLocationProvider.SetDefaultViewModelFactory(type => container.Resolve(type));

            Window shell = CreateShell();
            if (shell != null)
                MainWindow = shell;
            OnInitialized();
        }

        /// <summary>Registers the event aggregator and region manager (singletons) and the container itself.</summary>
        protected virtual void RegisterRequiredTypes(IContainerRegistry containerRegistry)
        {
            containerRegistry.RegisterInstance(Container);
            containerRegistry.RegisterInstance(containerRegistry);
            containerRegistry.RegisterSingleton<IEventAggregator, EventAggregator>();
            containerRegistry.RegisterSingleton<IRegionManager, RegionManager>();
        }

        protected virtual void ConfigureModuleCatalog(IModuleCatalog moduleCatalog)
        {
        }

        protected abstract Window CreateShell();

        /// <summary>Shows the main window.</summary>
        protected virtual void OnInitialized()
        {
            MainWindow?.Show();
        }
    }
}
