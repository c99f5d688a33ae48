/*
 * Declares an attached Boolean property, UseAlternateImage, that any DependencyObject can carry
 * with a default of false. The static Get and Set pair lets XAML read and set it as an attached
 * property.
 */
using System;
using System.Windows;
using TelbeRen.WpfUtilities;

namespace TelbeRen.WpfUtilities.WpfControls.Behaviours
{
    public class MenuItemBehaviour
    {
        #region Image Behavior

        public static readonly DependencyProperty UseAlternateImageProperty =
            DependencyProperty.RegisterAttached("UseAlternateImage", typeof(Boolean), typeof(MenuItemBehaviour), new PropertyMetadata(false));

        public static bool GetUseAlternateImage(DependencyObject obj)
        {
            return (bool)obj.GetValue(UseAlternateImageProperty);
        }

        public static void SetUseAlternateImage(DependencyObject obj, bool value)
        {
            obj.SetValue(UseAlternateImageProperty, value);
        }
        #endregion
    }
}
