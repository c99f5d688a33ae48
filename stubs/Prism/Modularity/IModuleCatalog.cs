// Stand-in for Prism (not served here): only what this project calls.
namespace Prism.Modularity
{
    /// <summary>Handed to PrismApplication.ConfigureModuleCatalog; this project loads no modules.</summary>
    public interface IModuleCatalog
    {
    }
}
