/*
 * Wraps a combo box over an enum value and re-raises the inner box's selection changes as its own
 * routed event. The static event field is filled by the first instance constructed, which
 * registers the event with the event manager; later instances find it already registered and reuse
 * it. Items and IndicateValueApplied are dependency properties for bindings in the markup.
 */
using TelbeRen.ValiFrame.Base;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace TelbeRen.WpfUtilities.WpfControls
{
    /// <summary>
    /// Interaction logic for VFEnumComboBox.xaml
    /// </summary>
    public partial class VFEnumComboBox : UserControl
    {
        public static RoutedEvent OnSelectionChangedEvent;
        public event RoutedEventHandler OnSelectionChanged
        {
            add { AddHandler(VFEnumComboBox.OnSelectionChangedEvent, value); }
            remove { RemoveHandler(VFEnumComboBox.OnSelectionChangedEvent, value); }
        }

        protected virtual void RaiseOnSelectionChangedEvent()
        {
            var newEventArgs = new RoutedEventArgs(VFEnumComboBox.OnSelectionChangedEvent);
            RaiseEvent(newEventArgs);
        }

        public static readonly DependencyProperty ItemsProperty =
    DependencyProperty.Register("Items", typeof(IVFEnumValue), typeof(VFEnumComboBox), new PropertyMetadata(null));

        public IVFEnumValue Items
        {
            get { return (IVFEnumValue)GetValue(ItemsProperty); }
            set { SetValue(ItemsProperty, value); }
        }

        public static readonly DependencyProperty IndicateValueAppliedProperty =
        DependencyProperty.Register("IndicateValueApplied", typeof(bool), typeof(VFEnumComboBox),
            new PropertyMetadata(true));

        public bool IndicateValueApplied
        {
            get { return (bool)GetValue(IndicateValueAppliedProperty); }
            set { SetValue(IndicateValueAppliedProperty, value); }
        }

        public VFEnumComboBox()
        {
            IndicateValueApplied = true;
            InitializeComponent();

            // Before any instance exists the field is null, which the registered list does not
            // contain, so registration happens exactly once. Without this check, a second
            // registration under the same name and owner type would throw.
            if (!(EventManager.GetRoutedEvents().Contains(VFEnumComboBox.OnSelectionChangedEvent)))
            {
                VFEnumComboBox.OnSelectionChangedEvent = EventManager.RegisterRoutedEvent("OnSelectionChanged", RoutingStrategy.Direct, typeof(RoutedEventHandler), typeof(VFEnumComboBox));
            }
        }

        private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Direct routing means only handlers attached to this control receive the event, not
            // its ancestors.
            RaiseOnSelectionChangedEvent();
        }
    }
}
