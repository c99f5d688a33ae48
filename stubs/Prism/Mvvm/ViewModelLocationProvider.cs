// Stand-in for Prism (not served here): only what this project calls.
using System;

namespace Prism.Mvvm
{
    /// <summary>
    /// Finds and creates the view model of a view by naming convention:
    /// Ns.Views.FooView or Ns.Views.Foo gives Ns.ViewModels.FooViewModel, looked up in the view's assembly.
    /// </summary>
    public static class ViewModelLocationProvider
    {
        private static Func<Type, object> s_Factory = Activator.CreateInstance;

        /// <summary>Sets how view models are created (PrismApplication sets it to the container).</summary>
        public static void SetDefaultViewModelFactory(Func<Type, object> factory)
        {
            s_Factory = factory ?? throw new ArgumentNullException(nameof(factory));
        }

        /// <summary>The view model type for the view type, or null when the assembly has none.</summary>
        public static Type GetViewModelType(Type viewType)
        {
            string fullName = viewType.FullName;
            if (fullName == null || !fullName.Contains(".Views."))
                return null;
            string name = fullName.Replace(".Views.", ".ViewModels.");
            name += name.EndsWith("View", StringComparison.Ordinal) ? "Model" : "ViewModel";
            return viewType.Assembly.GetType(name);
        }

        /// <summary>A new view model for the view type through the factory, or null when there is no such view model type.</summary>
        public static object CreateViewModel(Type viewType)
        {
            Type viewModelType = GetViewModelType(viewType);
            return viewModelType == null ? null : s_Factory(viewModelType);
        }
    }
}
