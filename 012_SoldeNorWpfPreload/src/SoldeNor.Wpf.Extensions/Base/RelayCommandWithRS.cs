/*
 * An ICommand made from delegates; CanExecuteChanged handlers go straight to
 * CommandManager.RequerySuggested, so WPF asks CanExecute again after input and focus changes
 * instead of the command raising events itself.
 */
using System;
using System.Windows.Input;

namespace SoldeNor.Wpf.Extensions.Base
{
    /// <summary>A command whose enabled state is queried again when WPF's CommandManager suggests it</summary>
    public class RelayCommandWithRS : ICommand
    {
        private readonly Action<object> _execute;
        private readonly Func<object, bool> _canExecute;

        public RelayCommandWithRS(Action<object> execute, Func<object, bool> canExecute = null)
        {
            _execute = execute;
            _canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public bool CanExecute(object parameter)
        {
            // A missing predicate means the command is always enabled.
            return _canExecute == null || _canExecute(parameter);
        }

        public void Execute(object parameter)
        {
            _execute(parameter);
        }
    }
}
