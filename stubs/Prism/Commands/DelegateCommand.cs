// Stand-in for Prism (not served here): only what this project calls.
using System;
using System.Threading;
using System.Windows.Input;

namespace Prism.Commands
{
    /// <summary>An ICommand that runs an action; CanExecute asks the optional predicate (true without one).</summary>
    public class DelegateCommand : ICommand
    {
        private readonly Action m_Execute;
        private readonly Func<bool> m_CanExecute;
        private readonly SynchronizationContext m_Context = SynchronizationContext.Current;

        public DelegateCommand(Action execute)
            : this(execute, () => true)
        {
        }

        public DelegateCommand(Action execute, Func<bool> canExecute)
        {
            m_Execute = execute ?? throw new ArgumentNullException(nameof(execute));
            m_CanExecute = canExecute ?? throw new ArgumentNullException(nameof(canExecute));
        }

        public event EventHandler CanExecuteChanged;

        public void Execute()
        {
            m_Execute();
        }

        public bool CanExecute()
        {
            return m_CanExecute();
        }

        /// <summary>Raises CanExecuteChanged, on the thread that created the command when it had a SynchronizationContext.</summary>
        public void RaiseCanExecuteChanged()
        {
            if (m_Context != null && m_Context != SynchronizationContext.Current)
                m_Context.Post(_ => CanExecuteChanged?.Invoke(this, EventArgs.Empty), null);
            else
                CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }

        void ICommand.Execute(object parameter)
        {
            Execute();
        }

        bool ICommand.CanExecute(object parameter)
        {
            return CanExecute();
        }
    }
}
