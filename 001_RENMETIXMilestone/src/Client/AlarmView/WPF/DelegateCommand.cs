/*
 * ICommand that runs a parameterless Action and checks an optional predicate for CanExecute.
 * Nothing raises CanExecuteChanged automatically; callers must call RaiseCanExecuteChanged.
 */
using System;
using System.Windows.Input;

namespace RENMETIX.Milestone.Client.AlarmView.WPF
{
    public class DelegateCommand : ICommand
    {
        private readonly Predicate<object>? canExecute;
        private readonly Action execute;

        public event EventHandler? CanExecuteChanged;

        public DelegateCommand(Action execute)
            : this(execute, null)
        {
        }

        public DelegateCommand(Action execute, Predicate<object>? canExecute)
        {
            this.execute = execute;
            this.canExecute = canExecute;
        }

        public bool CanExecute(object? parameter)
        {
            // Without a predicate the command can always run.
            if (this.canExecute == null)
            {
                return true;
            }
            return this.canExecute(parameter!)!;
        }

        /// <summary>
        /// The parameter is ignored because the stored Action takes no arguments.
        /// </summary>
        public void Execute(object? param)
        {
            this.execute!();
        }

        public void RaiseCanExecuteChanged()
        {
            this.CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
