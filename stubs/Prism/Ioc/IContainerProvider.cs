// Stand-in for Prism (not served here): only what this project calls.
using System;

namespace Prism.Ioc
{
    /// <summary>Resolves instances from the container; unregistered concrete types are built with their constructor.</summary>
    public interface IContainerProvider
    {
        T Resolve<T>();

        object Resolve(Type type);
    }
}
