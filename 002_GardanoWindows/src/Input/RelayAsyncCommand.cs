using System;
using System.Threading;

namespace Gardano.Windows.Input
{
    /// <summary>
    /// Command whose work runs on a background (STA, for dialogs) thread. ExecuteComplete is raised
    /// once the work has run, on the caller's synchronization context when it has one (the WPF
    /// dispatcher), else on the worker thread. It cannot execute again while it is running.
    /// </summary>
    public class RelayAsyncCommand : RelayCommand
    {
        private volatile bool _isExecuting;

        public RelayAsyncCommand(Action<object> execute, Predicate<object> canExecute)
            : base(execute, canExecute)
        {
        }

        public event EventHandler ExecuteComplete;

        public override bool CanExecute(object parameter)
        {
            return !_isExecuting && base.CanExecute(parameter);
        }

        public override void Execute(object parameter)
        {
            _isExecuting = true;
            SynchronizationContext context = SynchronizationContext.Current;
            var worker = new Thread(() =>
            {
                try
                {
                    base.Execute(parameter);
                }
                finally
                {
                    _isExecuting = false;
                    if (context != null)
                        context.Post(state => OnExecuteComplete(), null);
                    else
                        OnExecuteComplete();
                }
            });
            worker.SetApartmentState(ApartmentState.STA);
            worker.IsBackground = true;
            worker.Start();
        }

        protected virtual void OnExecuteComplete()
        {
            EventHandler handler = ExecuteComplete;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }
    }
}
