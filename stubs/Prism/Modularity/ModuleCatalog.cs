// Stand-in for Prism (not served here): only what this project calls.
namespace Prism.Modularity
{
    /// <summary>An empty module catalog.</summary>
    public class ModuleCatalog : IModuleCatalog
    {
    }
}
