// Stand-in for Prism (not served here): only what this project calls.
using System;
using System.Windows.Input;

namespace Prism.Commands
{
    /// <summary>An ICommand that runs an action; CanExecute asks the optional predicate (true without one).</summary>
    public class DelegateCommand : ICommand
    {
        private readonly Action m_Execute;
        private readonly Func<bool> m_CanExecute;

        public DelegateCommand(Action execute)
            : this(execute, () => true)
        {
        }

        public DelegateCommand(Action execute, Func<bool> canExecute)
        {
            m_Execute = execute ?? throw new ArgumentNullException(nameof(execute));
            m_CanExecute = canExecute ?? throw new ArgumentNullException(nameof(canExecute));
        }

        /// <summary>Never raised: no caller changes whether a command can execute.</summary>
        public event EventHandler CanExecuteChanged { add { } remove { } }

        public void Execute()
        {
            m_Execute();
        }

        public bool CanExecute()
        {
            return m_CanExecute();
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
