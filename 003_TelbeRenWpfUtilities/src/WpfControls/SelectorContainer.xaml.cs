/*
 * Links a group of radio buttons to a selector list and keeps a combo box scrolled to the left.
 * Checking a radio button selects that button's content in KeySelector, and the combo box event
 * passes the box to a shared scroll-reset helper.
 */
using TelbeRen.WpfUtilities.Toolkit;
using System;
using System.Windows;
using System.Windows.Controls;

namespace TelbeRen.WpfUtilities.WpfControls
{
    /// <summary>
    /// Interaction logic for SelectorContainer.xaml
    /// </summary>
    public partial class SelectorContainer : UserControl
    {
        public SelectorContainer()
        {
            InitializeComponent();
        }

        private void RadioButton_Checked(object sender, RoutedEventArgs e)
        {
            if (sender is RadioButton _item && _item.IsChecked == true)
            {
                KeySelector.SelectedItem = _item.Content;
            }
        }

        private void ComboBox_ResetHorizontalScrollBar(object sender, EventArgs e)
        {
            if (sender is ComboBox _comboBox)
            {
                HelperToolkit.ResetHorizontalScrollBar(_comboBox);
            }
        }
    }
}
