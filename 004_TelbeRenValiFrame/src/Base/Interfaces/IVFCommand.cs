using System.Windows.Input;

namespace TelbeRen.ValiFrame.Base.Interfaces
{
    public interface IVFCommand
    {
        string Name { get; }

        ICommand Command { get; }

        /// <summary>
        /// Whether the command is offered to the user.
        /// </summary>
        bool CanExecute { get; set; }
    }
}
