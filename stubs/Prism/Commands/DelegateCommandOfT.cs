// Stand-in for Prism (not served here): only what this project calls.
using System;
using System.Windows.Input;

namespace Prism.Commands
{
    /// <summary>
    /// An ICommand that runs an action on a parameter of type T. The ICommand parameter is cast to T;
    /// a null parameter becomes default(T) (null for reference and nullable types such as bool?).
    /// </summary>
    public class DelegateCommand<T> : ICommand
    {
        private readonly Action<T> m_Execute;
        private readonly Func<T, bool> m_CanExecute;

        public DelegateCommand(Action<T> execute)
            : this(execute, _ => true)
        {
        }

        public DelegateCommand(Action<T> execute, Func<T, bool> canExecute)
        {
            m_Execute = execute ?? throw new ArgumentNullException(nameof(execute));
            m_CanExecute = canExecute ?? throw new ArgumentNullException(nameof(canExecute));
        }

        /// <summary>Never raised: no caller changes whether a command can execute.</summary>
        public event EventHandler CanExecuteChanged { add { } remove { } }

        public void Execute(T parameter)
        {
            m_Execute(parameter);
        }

        public bool CanExecute(T parameter)
        {
            return m_CanExecute(parameter);
        }

        void ICommand.Execute(object parameter)
        {
            Execute(Cast(parameter));
        }

        bool ICommand.CanExecute(object parameter)
        {
            return CanExecute(Cast(parameter));
        }

        private static T Cast(object parameter)
        {
            return parameter == null ? default(T) : (T)parameter;
        }
    }
}
