/*
 * Backs a bottom bar. It exposes the injected sequencer control and a visibility flag that starts
 * true. Its command forwards its nullable bool parameter through the event aggregator as a
 * CollapseExpandLogEvent, so the subscribers do the actual collapsing or expanding.
 */
using TelbeRen.FrameGeneratorWpfBase.Events;
using Prism.Commands;
using Prism.Events;
using Prism.Mvvm;

namespace TelbeRen.FrameGeneratorWpfBase.ViewModels {
    public class BottomBarViewModel: BindableBase {
        private readonly IEventAggregator _eventAggregator;

        private bool bottomBarVisible = true;

        public BottomBarViewModel(IEventAggregator ea, ISequencerControl sequencerControl)
        {
            _eventAggregator = ea;
            SequencerControl = sequencerControl;
            CollapseExpandCommand = new DelegateCommand<bool?>(CollapseExpandLog);
        }
        private void CollapseExpandLog(bool? obj)
        {
            // The parameter is published unchanged, null included, so subscribers must handle all
            // three values.
            _eventAggregator.GetEvent<CollapseExpandLogEvent>().Publish(obj);
        }

        public DelegateCommand<bool?> CollapseExpandCommand { get; }

        public bool BottomBarVisible
        {
            get => bottomBarVisible;
            set => SetProperty(ref bottomBarVisible, value);
        }

        public ISequencerControl SequencerControl { get; }
    }

}
