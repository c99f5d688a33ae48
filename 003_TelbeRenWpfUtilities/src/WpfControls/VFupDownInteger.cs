/*
 * Integer up-down that hands every conversion between Value and text to a VFInteger taken from its
 * DataContext. Shown values pass through the parameter before display, and the parameter parses
 * typed text, with the foreground and tooltip reporting failures.
 */
using TelbeRen.ValiFrame.Base;
using System;
using System.Windows;
using System.Windows.Media;
using Xceed.Wpf.Toolkit;

namespace TelbeRen.WpfUtilities.WpfControls
{
    public class VFupDownInteger : IntegerUpDown
    {
        private VFInteger vfInteger;
        public VFupDownInteger()
        {
            DataContextChanged += VFUpDownInteger_DataContextChanged;
        }

        private void VFUpDownInteger_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // A null DataContext keeps the current parameter; any other value replaces it,
            // becoming null if it is not a VFInteger.
            if (DataContext != null)
                vfInteger = DataContext as VFInteger;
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
                vfInteger.Value = Value.Value;
            }
            catch (Exception ex)
            {
                Foreground = (Brush)Application.Current.Resources["TelbeRenRed"];
                throw new Exception(ex.Message, ex);
            }
            return vfInteger.ToString();
        }
        protected override int? ConvertTextToValue(string text)
        {
            try
            {
                vfInteger.StringValue = text;
                Foreground = (Brush)Application.Current.Resources["DefaultBlack"];
                ToolTip = null;
            }
            catch(Exception ex)
            {
                Foreground = (Brush)Application.Current.Resources["TelbeRenRed"];
                ToolTip = ex.Message;
            }
            // Returns what the parameter holds after the attempt, so rejected text yields that
            // value rather than the typed text.
            return vfInteger.Value;
        }
    }
}
