/*
 * Code-behind for a user control whose inner MainGrid binds to the control itself once the control
 * has loaded. IsExpanded is kept in step with the CollapseExpand toggle from both sides: its
 * setter pushes the value to the toggle, and the toggle's Checked handler writes the value back.
 * Text and UseUpperPanel are plain fields reported through INotifyPropertyChanged, while
 * IsExpanded, ExpandedContent and RowContent are dependency properties. Setting UseUpperPanel also
 * moves ControlContainer between grid rows 0 and 2.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using TelbeRen.ValiFrame.Base.Interfaces;

namespace TelbeRen.WpfUtilities
{
    /// <summary>
    /// Interaction logic for VFExpanderWithCommands.xaml
    /// </summary>
    public partial class VFExpanderWithCommands : UserControl, INotifyPropertyChanged
    {
        bool useUpperPanel;
        string text;

        public event PropertyChangedEventHandler PropertyChanged;

        public void RaisePropertyChanged(string propertyName)
        {
            // With no subscribers, nothing is raised.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public VFExpanderWithCommands()
        {
            InitializeComponent();
        }

        private void VFExpanderWithCommands_Loaded(object sender, RoutedEventArgs e)
        {
            // Setting this on Loaded makes bindings inside MainGrid resolve against this control's
            // own properties instead of any DataContext it inherits.
            MainGrid.DataContext = this;
        }

        public string Text
        {
            get { return text; }
            set
            {
                text = value;
                RaisePropertyChanged("Text");
            }
        }

        public static readonly DependencyProperty IsExpandedProperty =
            DependencyProperty.Register("IsExpanded", typeof(bool), typeof(VFExpanderWithCommands), null);
        public bool IsExpanded
        {
            get { return (bool)GetValue(IsExpandedProperty); }
            set
            {
                SetValue(IsExpandedProperty, value);
                // The registration has no change callback, so a binding or a direct SetValue,
                // which skips this wrapper, does not update the toggle.
                CollapseExpand.IsChecked = value;
            }
        }

        public static readonly DependencyProperty ExpandedContentProperty =
            DependencyProperty.Register("ExpandedContent", typeof(FrameworkElement), typeof(VFExpanderWithCommands), null);
        public FrameworkElement ExpandedContent
        {
            get { return (FrameworkElement)GetValue(ExpandedContentProperty); }
            set { SetValue(ExpandedContentProperty, value); }
        }

        public static readonly DependencyProperty RowContentProperty =
            DependencyProperty.Register("RowContent", typeof(IVFRow), typeof(VFExpanderWithCommands), null);
        public IVFRow RowContent
        {
            get { return (IVFRow)GetValue(RowContentProperty); }
            set { SetValue(RowContentProperty, value); }
        }

        public bool UseUpperPanel
        {
            get { return useUpperPanel; }
            set
            {
                useUpperPanel = value;
                RaisePropertyChanged("UseUpperPanel");
                // The row changes as soon as the property is set.
                MoveVFExpanderModel();
            }
        }

        private void MoveVFExpanderModel()
        {
            // A value of true puts the container in row 0, and false puts it in row 2.
            Grid.SetRow(ControlContainer, UseUpperPanel ? 0 : 2);
        }

        private void CollapseExpand_Checked(object sender, RoutedEventArgs e)
        {
            // A null IsChecked counts as false.
            IsExpanded=CollapseExpand.IsChecked.GetValueOrDefault();
        }
    }
}
