/*
 * Defines an attached IsEnabled property that, on a DataGrid, scrolls to the last item each time
 * the item view's current item changes. Turning it on stores the subscribed handler in a private
 * attached property, so turning it off can detach that same delegate.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace TelbeRen.WpfUtilities.Wpf.Behaviours
{
    public class ScrollToNewItemBehavior
    {
        public static readonly DependencyProperty IsEnabledProperty =
            DependencyProperty.RegisterAttached("IsEnabled", typeof(bool), typeof(ScrollToNewItemBehavior), new PropertyMetadata(false, OnIsEnabledChanged));

        public static bool GetIsEnabled(DependencyObject obj)
        {
            return (bool)obj.GetValue(IsEnabledProperty);
        }

        public static void SetIsEnabled(DependencyObject obj, bool value)
        {
            obj.SetValue(IsEnabledProperty, value);
        }

        // The handler that IsEnabled true subscribed, kept so that IsEnabled false can remove it.
        private static readonly DependencyProperty HandlerProperty =
            DependencyProperty.RegisterAttached("Handler", typeof(EventHandler), typeof(ScrollToNewItemBehavior));

        private static void OnIsEnabledChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            DataGrid gridView = d as DataGrid;
            if (!(bool)e.NewValue)
            {
                // The stored delegate is required here, because a newly created lambda would not
                // match the subscribed one and could not be removed.
                gridView.Items.CurrentChanged -= (EventHandler)gridView.GetValue(HandlerProperty);
                return;
            }
            EventHandler handler = (s, args) => {
                if (!gridView.Items.IsEmpty)
                {
                    // Scrolls to the last item in the list, not to the item that just became
                    // current.
                    gridView.ScrollIntoView(gridView.Items[gridView.Items.Count - 1]);
                }
            };
            gridView.SetValue(HandlerProperty, handler);
            gridView.Items.CurrentChanged += handler;
        }
    }
}
