/*
 * Double up-down that routes conversion between its numeric Value and its text through a VFValue
 * taken from its DataContext. The parameter formats the displayed text and validates typed text,
 * and foreground brushes from application resources mark failure.
 */
using TelbeRen.ValiFrame.Base;
using System;
using System.Windows;
using System.Windows.Media;
using Xceed.Wpf.Toolkit;

namespace TelbeRen.WpfUtilities.WpfControls
{
    public class VFUpDown : DoubleUpDown
    {
        private VFValue vfValue;
        public VFUpDown()
        {
            DataContextChanged += VFUpDown_DataContextChanged;
        }

        private void VFUpDown_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // A DataContext that is null or not a VFValue leaves the previously captured parameter
            // in place.
            var valueOnly = DataContext as VFValue;

            if (valueOnly != null)
                vfValue = valueOnly;
        }

        protected override string ConvertValueToText()
        {
            if (!Value.HasValue)
            {
                return String.Empty;
            }
            try
            {
                //for parameter classes, we don't care whether raw or real value
                vfValue.Value = Value.Value;
            }
            catch(Exception ex)
            {
                Foreground = (Brush)Application.Current.Resources["TelbeRenRed"];
                // Rethrows with the same message after turning the text red, so the failure still
                // reaches the toolkit.
                throw new Exception(ex.Message, ex);
            }
            return vfValue.ToFormattedNumberString();
        }
        protected override double? ConvertTextToValue(string text)
        {
            try
            {
                vfValue.StringValue = text;
                Foreground = (Brush)Application.Current.Resources["DefaultBlack"];
                ToolTip = null;
            }
            catch(Exception ex)
            {
                Foreground = (Brush)Application.Current.Resources["TelbeRenRed"];
                ToolTip = ex.Message;
            }
            // Returns the parameter's value after the attempt, so the control takes what the
            // parameter holds rather than the typed text.
            return vfValue.Value;
        }
    }
}
