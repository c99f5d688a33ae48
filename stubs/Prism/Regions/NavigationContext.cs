// Stand-in for Prism (not served here): only what this project calls.
namespace Prism.Regions
{
    /// <summary>Describes one navigation request: the name the target view was registered under.</summary>
    public class NavigationContext
    {
        public NavigationContext(string source)
        {
            Source = source;
        }

        public string Source { get; }
    }
}
