// Stand-in for Prism (not served here): only what this project calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Unity;

namespace Prism.Regions
{
    /// <summary>
    /// Regions are ContentControls named with the attached property RegionName (kept in a static
    /// registry). Navigating resolves the view registered for navigation under the source name
    /// (see IContainerRegistry.RegisterForNavigation) and makes it the host's Content.
    /// A view is kept and reused for later navigations to the same source, unless its view or
    /// DataContext is IRegionMemberLifetime with KeepAlive false, or INavigationAware.IsNavigationTarget says false.
    /// </summary>
    public class RegionManager : IRegionManager
    {
        public static readonly DependencyProperty RegionNameProperty =
            DependencyProperty.RegisterAttached("RegionName", typeof(string), typeof(RegionManager),
                new PropertyMetadata(null, OnRegionNameChanged));

        // Region hosts by name. Typed DependencyObject (not ContentControl) so that the type loads, and
        // can be created by the container, where PresentationFramework is missing (Mono); only navigating needs WPF.
        private static readonly Dictionary<string, DependencyObject> s_Hosts = new Dictionary<string, DependencyObject>();

        private readonly IUnityContainer m_Container;

        // Kept-alive views per region, each with the source name it was navigated to under.
        private readonly Dictionary<string, List<KeyValuePair<string, object>>> m_KeptViews =
            new Dictionary<string, List<KeyValuePair<string, object>>>();

        public RegionManager(IUnityContainer container)
        {
            m_Container = container;
        }

        public static string GetRegionName(DependencyObject obj)
        {
            return (string)obj.GetValue(RegionNameProperty);
        }

        public static void SetRegionName(DependencyObject obj, string value)
        {
            obj.SetValue(RegionNameProperty, value);
        }

        private static void OnRegionNameChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (!(d is ContentControl host))
                throw new InvalidOperationException("RegionManager.RegionName can only be set on a ContentControl.");
            lock (s_Hosts)
            {
                if (e.OldValue is string oldName && s_Hosts.TryGetValue(oldName, out DependencyObject oldHost) && oldHost == host)
                    s_Hosts.Remove(oldName);
                if (e.NewValue is string newName)
                    s_Hosts[newName] = host;
            }
        }

        public void RequestNavigate(string regionName, string source)
        {
            RequestNavigate(regionName, source, null);
        }

        public void RequestNavigate(string regionName, string source, Action<NavigationResult> navigationCallback)
        {
            var context = new NavigationContext(source);
            NavigationResult result;
            try
            {
                Navigate(regionName, context);
                result = new NavigationResult(context, true);
            }
            catch (Exception error)
            {
                result = new NavigationResult(context, error);
            }
            navigationCallback?.Invoke(result);
        }

        private void Navigate(string regionName, NavigationContext context)
        {
            DependencyObject hostObject;
            lock (s_Hosts)
            {
                if (regionName == null || !s_Hosts.TryGetValue(regionName, out hostObject))
                    throw new InvalidOperationException("No region named '" + regionName + "' exists.");
            }
            var host = (ContentControl)hostObject;

            if (!m_KeptViews.TryGetValue(regionName, out List<KeyValuePair<string, object>> keptViews))
            {
                keptViews = new List<KeyValuePair<string, object>>();
                m_KeptViews.Add(regionName, keptViews);
            }

            object view = keptViews
                .Where(kept => kept.Key == context.Source)
                .Select(kept => kept.Value)
                .FirstOrDefault(kept => NavigationParts<INavigationAware>(kept).All(aware => aware.IsNavigationTarget(context)));
            if (view == null)
            {
                view = CreateView(context.Source);
                if (NavigationParts<IRegionMemberLifetime>(view).All(lifetime => lifetime.KeepAlive))
                    keptViews.Add(new KeyValuePair<string, object>(context.Source, view));
            }

            object current = host.Content;
            if (current != null && current != view)
            {
                foreach (INavigationAware aware in NavigationParts<INavigationAware>(current))
                    aware.OnNavigatedFrom(context);
            }
            host.Content = view;
            foreach (INavigationAware aware in NavigationParts<INavigationAware>(view))
                aware.OnNavigatedTo(context);
        }

        private object CreateView(string source)
        {
            if (source == null || !m_Container.IsRegistered(typeof(object), source))
                throw new InvalidOperationException("No view is registered for navigation under '" + source + "'.");
            return m_Container.Resolve(typeof(object), source);
        }

        // The view and its DataContext, those of them that implement T.
        private static IEnumerable<T> NavigationParts<T>(object view) where T : class
        {
            if (view is T viewPart)
                yield return viewPart;
            if (view is FrameworkElement element && element.DataContext is T dataContextPart && element.DataContext != view)
                yield return dataContextPart;
        }
    }
}
