// Stand-in for Prism (not served here): only what this project calls.
using System.Windows;

namespace Prism.Mvvm
{
    /// <summary>
    /// Attached property AutoWireViewModel: set to true on a view, it sets the view's DataContext
    /// to a view model made by ViewModelLocationProvider.
    /// </summary>
    public static class ViewModelLocator
    {
        public static readonly DependencyProperty AutoWireViewModelProperty =
            DependencyProperty.RegisterAttached("AutoWireViewModel", typeof(bool), typeof(ViewModelLocator),
                new PropertyMetadata(false, OnAutoWireViewModelChanged));

        public static bool GetAutoWireViewModel(DependencyObject obj)
        {
            return (bool)obj.GetValue(AutoWireViewModelProperty);
        }

        public static void SetAutoWireViewModel(DependencyObject obj, bool value)
        {
            obj.SetValue(AutoWireViewModelProperty, value);
        }

        private static void OnAutoWireViewModelChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (!(e.NewValue is bool wire) || !wire || !(d is FrameworkElement element))
                return;
            object viewModel = ViewModelLocationProvider.CreateViewModel(element.GetType());
            if (viewModel != null)
                element.DataContext = viewModel;
        }
    }
}
