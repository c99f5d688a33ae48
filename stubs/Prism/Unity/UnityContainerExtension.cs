// Stand-in for Prism (not served here): only what this project calls.
using System;
using Prism.Ioc;
using Unity;
using Unity.Lifetime;

namespace Prism.Unity
{
    /// <summary>
    /// IContainerRegistry and IContainerProvider over one Unity container. Views registered for
    /// navigation are Unity registrations of object under the navigation name.
    /// </summary>
    public class UnityContainerExtension : IContainerRegistry, IContainerProvider
    {
        private readonly IUnityContainer m_Container = new UnityContainer();

        public IContainerRegistry RegisterSingleton<T>()
        {
            m_Container.RegisterSingleton<T>();
            return this;
        }

        public IContainerRegistry RegisterSingleton<TFrom, TTo>() where TTo : TFrom
        {
            m_Container.RegisterSingleton<TFrom, TTo>();
            return this;
        }

        public IContainerRegistry Register<TFrom, TTo>() where TTo : TFrom
        {
            m_Container.RegisterType<TFrom, TTo>();
            return this;
        }

        public IContainerRegistry RegisterInstance<T>(T instance)
        {
            m_Container.RegisterInstance(instance);
            return this;
        }

        public IContainerRegistry RegisterForNavigation<TView>(string name = null)
        {
            m_Container.RegisterType(typeof(object), typeof(TView), name ?? typeof(TView).Name, new TransientLifetimeManager());
            return this;
        }

        public T Resolve<T>()
        {
            return m_Container.Resolve<T>();
        }

        public object Resolve(Type type)
        {
            return m_Container.Resolve(type);
        }
    }
}
