/*
 * Adapts a parameterless action and an optional predicate to WPF's ICommand, and both of them
 * accept the command parameter but ignore it. Bound controls re-query CanExecute only when the
 * owner calls RaiseCanExecuteChanged, so any change to state the predicate reads must be followed
 * by that call.
 */
using System;
using System.Windows.Input;

namespace BRAMETRA.Mvvm
{
    /// <summary>Defines a pattern for logical actions unrelated to UI.</summary>
    /// <remarks><see cref="DelegateCommand"/> can be used for logical layer actions.</remarks>
    public class DelegateCommand : ICommand
    {
        private readonly Func<bool> _executeCondition;
        private readonly Action _executeAction;

        public DelegateCommand(Action execute) : this(execute, null) { }
        public DelegateCommand(Action execute, Func<bool> canExecute)
        {
            _executeAction = execute;
            _executeCondition = canExecute;
        }

        public bool CanExecute(object parameter)
        {
            if (_executeCondition == null) return true;
            // The predicate ignores the parameter, so controls bound with different
            // CommandParameter values all get the same answer.
            return _executeCondition();
        }

        public void Execute(object parameter) { if (_executeAction != null) _executeAction(); }

        /// <summary>Triggers the <see cref="CanExecuteChanged"/> event handler.</summary>
        public void RaiseCanExecuteChanged() { if (CanExecuteChanged != null) CanExecuteChanged(this, EventArgs.Empty); }

        /// <summary>Defines a type safe event handler.</summary>
        public event EventHandler CanExecuteChanged;
    }
}
