/*
 * Pairs an integer up-down control with a popup. The popup opens when the up-down gets focus and
 * closes when keyboard focus leaves it, unless the new focus is non-null and has no Window among
 * its visual ancestors. Handlers for the maximum, minimum and default buttons and for a slider
 * each act and then hand focus back to the up-down. The default button resets the bound VFInteger
 * parameter itself, while the other two buttons write the up-down's Value.
 */
using TelbeRen.ValiFrame.Base;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace TelbeRen.WpfUtilities.WpfControls
{
    /// <summary>
    /// Interaction logic for VFIntegerTextBox.xaml
    /// </summary>
    public partial class VFIntegerTextBox : UserControl
    {
        public static readonly DependencyProperty VFIntegerProperty = DependencyProperty.Register("VFInteger", typeof(object), typeof(VFIntegerTextBox), new PropertyMetadata(0));
        public static readonly DependencyProperty IndicateValueAppliedProperty = DependencyProperty.Register("IndicateValueApplied", typeof(bool), typeof(VFIntegerTextBox), new PropertyMetadata(true));

        public IVFParameter VFInteger
        {
            get { return (IVFParameter)GetValue(VFIntegerProperty); }
            set { SetValue(VFIntegerProperty, value); }
        }

        public bool IndicateValueApplied
        {
            get { return (bool)GetValue(IndicateValueAppliedProperty); }
            set { SetValue(IndicateValueAppliedProperty, value); }
        }

        public VFIntegerTextBox()
        {
            // Sets a local value equal to the metadata default; XAML attributes on the control,
            // applied later, still replace it.
            IndicateValueApplied = true;
            InitializeComponent();
        }
        private void MaxButton_Click(object sender, RoutedEventArgs e)
        {
            this.VFUpDownIntegerControl.Value = this.VFUpDownIntegerControl.Maximum;
            VFUpDownIntegerControl.Focus();
        }
        private void MinButton_Click(object sender, RoutedEventArgs e)
        {
            this.VFUpDownIntegerControl.Value = this.VFUpDownIntegerControl.Minimum;
            VFUpDownIntegerControl.Focus();
        }
        private void DefaultButton_Click(object sender, RoutedEventArgs e)
        {
            this.VFInteger.SetToDefault();
            VFUpDownIntegerControl.Focus();
        }
        /// <summary>
        /// Walks visual parents upward from the given object, skipping the object itself, and
        /// returns the nearest one of type T, or null on reaching the root. GetParent throws for
        /// objects that are neither Visual nor Visual3D.
        /// </summary>
        private static T FindParent<T>(DependencyObject dependencyObject) where T : DependencyObject
        {
            var parent = VisualTreeHelper.GetParent(dependencyObject);

            if (parent == null) return null;

            var parentT = parent as T;
            return parentT ?? FindParent<T>(parent);
        }
        private void ValueSlider_LostFocus(object sender, RoutedEventArgs e)
        {
            this.VFUpDownIntegerControl.Focus();
        }

        private void VFUpDownIntegerControl_GotFocus(object sender, RoutedEventArgs e)
        {
            popupVFInteger.IsOpen = true;
        }

        private void VFUpDownIntegerControl_LostFocus(object sender, RoutedEventArgs e)
        {
            VFUpDownIntegerControl.Focus();
        }

        private void VFUpDownIntegerControl_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            try
            {
                var uiElement = e.NewFocus as DependencyObject;
                // don't close the popup if the user clicks inside a new window (e.g. a color
                // picker)
                if (uiElement == null || FindParent<Window>(uiElement) != null)
                {
                    popupVFInteger.IsOpen = false;
                }
            }
            catch (Exception)
            {
                // Any exception, such as GetParent rejecting a non-visual focus target, closes the
                // popup.
                popupVFInteger.IsOpen = false;
            }
        }
    }
}
