// Stand-in for Prism (not served here): only what this project calls.
namespace Prism.Regions
{
    /// <summary>Implemented by a view or its DataContext: KeepAlive true makes the region keep the view for reuse.</summary>
    public interface IRegionMemberLifetime
    {
        bool KeepAlive { get; }
    }
}
