/*
 * Pairs a display name with an ICommand and a CanExecute flag that tells bindings whether to offer
 * the command.
 */
using System.ComponentModel;
using System.Windows.Input;
using TelbeRen.ValiFrame.Base.Interfaces;

namespace TelbeRen.ValiFrame.Base
{
    /// <summary>
    /// A named command shown as a button.
    /// </summary>
    public class VFCommand : IVFCommand, IVFValueElement, INotifyPropertyChanged
    {
        /// <summary>
        /// Commands are offered until CanExecute is set to false.
        /// </summary>
        private bool m_CanExecute = true;

        public VFCommand(string name, ICommand command)
        {
            Name = name;
            Command = command;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public string Name { get; }

        public ICommand Command { get; }

        public bool CanExecute
        {
            get => m_CanExecute;
            set
            {
                // Raises PropertyChanged on every assignment, even when the value is unchanged.
                m_CanExecute = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(CanExecute)));
            }
        }
    }
}
