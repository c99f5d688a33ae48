// Stand-in for Prism (not served here): only what this project calls.
namespace Prism.Ioc
{
    /// <summary>Registers types with the container. Each method returns the registry itself.</summary>
    public interface IContainerRegistry
    {
        /// <summary>T is created once, on first resolve, and shared.</summary>
        IContainerRegistry RegisterSingleton<T>();

        /// <summary>TFrom resolves to one shared TTo, created on first resolve.</summary>
        IContainerRegistry RegisterSingleton<TFrom, TTo>() where TTo : TFrom;

        /// <summary>TFrom resolves to a new TTo each time.</summary>
        IContainerRegistry Register<TFrom, TTo>() where TTo : TFrom;

        /// <summary>T resolves to the given instance.</summary>
        IContainerRegistry RegisterInstance<T>(T instance);

        /// <summary>
        /// Makes TView a target of IRegionManager.RequestNavigate under name, or under
        /// typeof(TView).Name when name is null. A new view is made for each navigation unless a kept-alive one is reused.
        /// </summary>
        IContainerRegistry RegisterForNavigation<TView>(string name = null);
    }
}
