/*
 * Pairs a double up-down with a popup and with a slider whose scale can become logarithmic. The
 * popup opens on focus and closes when keyboard focus leaves, unless the new focus is non-null and
 * has no Window among its visual ancestors. Maximum, minimum and default buttons act on the
 * up-down or on the bound VFValue, then return focus to the up-down. When the slider loads, it
 * reads the up-down's limits; if they span more than three decades, it switches on the
 * LinearToQuiteLogConverter resource and rescales the slider through it.
 */
using TelbeRen.ValiFrame.Base;
using TelbeRen.WpfUtilities.Converters;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Xceed.Wpf.Toolkit.Primitives;

namespace TelbeRen.WpfUtilities.WpfControls
{
    /// <summary>
    /// Interaction logic for VFValueTextBox.xaml
    /// </summary>
    public partial class VFValueTextBox : UserControl
    {
        public static readonly DependencyProperty VFValueProperty = DependencyProperty.Register("VFValue", typeof(object), typeof(VFValueTextBox), new PropertyMetadata(0));
        public static readonly DependencyProperty IndicateValueAppliedProperty = DependencyProperty.Register("IndicateValueApplied", typeof(bool), typeof(VFValueTextBox), new PropertyMetadata(true));


        public IVFParameter VFValue
        {
            get { return (IVFParameter)GetValue(VFValueProperty); }
            set { SetValue(VFValueProperty, value); }
        }
        
        public bool IndicateValueApplied
        {
            get { return (bool)GetValue(IndicateValueAppliedProperty); }
            set { SetValue(IndicateValueAppliedProperty, value); }
        }

        public VFValueTextBox()
        {
            IndicateValueApplied = true;
            InitializeComponent();
        }

        private void VFUpDownControl_GotFocus(object sender, RoutedEventArgs e)
        {
            popup.IsOpen = true;
        }

        private void MaxButton_Click(object sender, RoutedEventArgs e)
        {
            this.VFUpDownControl.Value = this.VFUpDownControl.Maximum;
            VFUpDownControl.Focus();
        }
        private void MinButton_Click(object sender, RoutedEventArgs e)
        {
            this.VFUpDownControl.Value = this.VFUpDownControl.Minimum;
            VFUpDownControl.Focus();
        }
        private void DefaultButton_Click(object sender, RoutedEventArgs e)
        {
            // Resets the bound parameter itself rather than writing the up-down's Value.
            this.VFValue.SetToDefault();
            VFUpDownControl.Focus();
        }

        private void VFUpDownControl_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            try
            {
                var uiElement = e.NewFocus as DependencyObject;
                // don't close the popup if the user clicks inside a new window (e.g. a color
                // picker)
                if (uiElement == null || FindParent<Window>(uiElement) != null)
                {
                    popup.IsOpen = false;
                }
            }
            catch (Exception)
            {
                // Any exception, such as GetParent rejecting a non-visual focus target, closes the
                // popup.
                popup.IsOpen = false;
            }
        }
        private static T FindParent<T>(DependencyObject dependencyObject) where T : DependencyObject
        {
            var parent = VisualTreeHelper.GetParent(dependencyObject);

            if (parent == null) return null;

            var parentT = parent as T;
            return parentT ?? FindParent<T>(parent);
        }

        private void VFSlider_Loaded(object sender, RoutedEventArgs e)
        {
            // Does nothing unless this control's resources hold the converter under that key.
            if (!Resources.Contains("LinearToQuiteLogConverter")) return;
            var linearToQuiteLogConverter = Resources["LinearToQuiteLogConverter"] as LinearToQuiteLogConverter;

            if (linearToQuiteLogConverter == null) return;

            var smallerLimit = Math.Min(Math.Abs(VFUpDownControl?.Minimum ?? 0), Math.Abs(VFUpDownControl?.Maximum ?? 0));
            var largerLimit = Math.Max(Math.Abs(VFUpDownControl?.Minimum ?? 0), Math.Abs(VFUpDownControl?.Maximum ?? 0));

            // A zero bound, or a missing up-down whose limits fall back to 0, stops here before
            // the logarithm. Signs are dropped, so -1000 to 0.1 is judged like 0.1 to 1000.
            if (smallerLimit <= 0) return;

            //It doesnt make sense to apply logarithmic scaling in case that 
            //values vary close to each other. so we check for big range here
            linearToQuiteLogConverter.ActivateQuiteLog = -Math.Log10(smallerLimit / largerLimit) > 3;

            // For limits 0.001 and 10 the ratio is 0.0001 and -log10 gives 4, above 3, so scaling
            // activates. Limits 1 and 100 give only 2 and stop here, leaving the slider linear.
            if (!linearToQuiteLogConverter.ActivateQuiteLog) return;

            // Scaling is the rounded decade of the smaller limit, -3 for 0.001. The slider's
            // minimum, maximum and value are all converted so they share that scale.
            linearToQuiteLogConverter.Scaling = (int)Math.Round(Math.Log10(smallerLimit));
            VFSlider.Minimum = linearToQuiteLogConverter.ConvertToQuiteLog(VFUpDownControl?.Minimum ?? 0);
            VFSlider.Maximum = linearToQuiteLogConverter.ConvertToQuiteLog(VFUpDownControl?.Maximum ?? 0);
            VFSlider.Value = linearToQuiteLogConverter.ConvertToQuiteLog(VFUpDownControl?.Value ?? 0);
        }
    }
}
