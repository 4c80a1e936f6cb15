/*
 * Adapts a typed action and an optional predicate to WPF's ICommand, and both members cast the
 * untyped command parameter to T before calling them; a null parameter cannot execute a command
 * whose T is a non-nullable value type. The owner must call RaiseCanExecuteChanged
 * when the predicate's answer may differ, because nothing here tracks it.
 */
using System;
using System.Windows.Input;

namespace BRAMETRA.Mvvm
{
    /// <summary>Defines a pattern for logical actions unrelated to UI.</summary>
    /// <remarks><see cref="DelegateCommand"/> can be used for logical layer actions.</remarks>
    public class DelegateCommand<T> : ICommand
    {
        private readonly Func<T, bool> _executeCondition;
        private readonly Action<T> _executeAction;

        public DelegateCommand(Action<T> execute) : this(execute, null) { }
        public DelegateCommand(Action<T> execute, Func<T, bool> canExecute)
        {
            _executeAction = execute;
            _executeCondition = canExecute;
        }

        public bool CanExecute(object parameter)
        {
            // A binding asks before its CommandParameter is set: null is no T when T is a value type.
            if (parameter == null && default(T) != null) return false;
            if (_executeCondition == null) return true;
            return _executeCondition((T)parameter);
        }

        /// <summary>
        /// A null action makes Execute do nothing, yet CanExecute may still report true.
        /// </summary>
        public void Execute(object parameter) { if (_executeAction != null) _executeAction((T)parameter); }

        /// <summary>Triggers the <see cref="CanExecuteChanged"/> event handler.</summary>
        public void RaiseCanExecuteChanged() { if (CanExecuteChanged != null) CanExecuteChanged(this, EventArgs.Empty); }

        /// <summary>Defines a type safe event handler.</summary>
        public event EventHandler CanExecuteChanged;
    }
}
