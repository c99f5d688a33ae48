// Stand-in for Prism (not served here): only what this project calls.
namespace Prism.Regions
{
    /// <summary>Implemented by a view or its DataContext: KeepAlive false makes the region drop the view instead of keeping it for reuse.</summary>
    public interface IRegionMemberLifetime
    {
        bool KeepAlive { get; }
    }
}
