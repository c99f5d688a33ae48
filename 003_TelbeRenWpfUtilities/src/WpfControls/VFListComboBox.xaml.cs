/*
 * Wraps a combo box over an IVFList and re-raises the inner box's selection changes as its own
 * routed event, OnSelectionChanged. The static event field is registered by the first instance
 * constructed, so it stays null until then. Items and IndicateValueApplied are exposed as
 * dependency properties for bindings.
 */
using TelbeRen.ValiFrame.Base;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace TelbeRen.WpfUtilities.WpfControls
{
    /// <summary>
    /// Interaction logic for VFListComboBox.xaml
    /// </summary>
    public partial class VFListComboBox : UserControl
    {
        public static RoutedEvent OnSelectionChangedEvent;
        public event RoutedEventHandler OnSelectionChanged
        {
            add { AddHandler(VFListComboBox.OnSelectionChangedEvent, value); }
            remove { RemoveHandler(VFListComboBox.OnSelectionChangedEvent, value); }
        }

        protected virtual void RaiseOnSelectionChangedEvent()
        {
            var newEventArgs = new RoutedEventArgs(VFListComboBox.OnSelectionChangedEvent);
            RaiseEvent(newEventArgs);
        }

        public static readonly DependencyProperty ItemsProperty =
    DependencyProperty.Register("Items", typeof(IVFList), typeof(VFListComboBox), new PropertyMetadata(null));

        public IVFList Items
        {
            get { return (IVFList)GetValue(ItemsProperty); }
            set { SetValue(ItemsProperty, value); }
        }

        public static readonly DependencyProperty IndicateValueAppliedProperty =
        DependencyProperty.Register("IndicateValueApplied", typeof(bool), typeof(VFListComboBox),
            new PropertyMetadata(true));

        public bool IndicateValueApplied
        {
            get { return (bool)GetValue(IndicateValueAppliedProperty); }
            set { SetValue(IndicateValueAppliedProperty, value); }
        }

        public VFListComboBox()
        {
            IndicateValueApplied = true;
            InitializeComponent();

            // Registration runs once: the first instance sees a null field, which the event
            // manager's list does not contain, and later instances find the registered event. A
            // second registration under the same name and owner type would throw.
            if (!(EventManager.GetRoutedEvents().Contains(VFListComboBox.OnSelectionChangedEvent)))
            {
                VFListComboBox.OnSelectionChangedEvent = EventManager.RegisterRoutedEvent("OnSelectionChanged", RoutingStrategy.Direct, typeof(RoutedEventHandler), typeof(VFListComboBox));
            }
        }

        private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Direct routing delivers the event only to handlers attached to this control.
            RaiseOnSelectionChangedEvent();
        }
    }
}
