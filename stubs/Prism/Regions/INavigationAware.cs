// Stand-in for Prism (not served here): only what this project calls.
namespace Prism.Regions
{
    /// <summary>Implemented by a view or its DataContext to take part in region navigation.</summary>
    public interface INavigationAware
    {
        /// <summary>Called after the view has become the region's content.</summary>
        void OnNavigatedTo(NavigationContext navigationContext);

        /// <summary>Asked of a kept-alive view: true to reuse it for this navigation.</summary>
        bool IsNavigationTarget(NavigationContext navigationContext);

        /// <summary>Called on the current view before another view replaces it.</summary>
        void OnNavigatedFrom(NavigationContext navigationContext);
    }
}
