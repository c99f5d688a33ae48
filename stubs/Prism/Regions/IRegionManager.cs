// Stand-in for Prism (not served here): only what this project calls.
using System;

namespace Prism.Regions
{
    /// <summary>Shows views, by the name they were registered for navigation under, in named regions.</summary>
    public interface IRegionManager
    {
        /// <summary>Navigates like the overload with a callback; the result is not reported.</summary>
        void RequestNavigate(string regionName, string source);

        /// <summary>Shows the view registered under source in the region and reports the result to navigationCallback.</summary>
        void RequestNavigate(string regionName, string source, Action<NavigationResult> navigationCallback);
    }
}
