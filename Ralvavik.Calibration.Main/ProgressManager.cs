/*
 * Runs an action on a background thread while a progress object is shown. Progress, messages,
 * errors and closing are marshalled back to the context captured when the manager was constructed.
 * Run starts the action, shows the progress object, then completes the async operation. The
 * completion callback posts any exception as ErrorOccurred and then posts Close.
 */
using System;
using System.ComponentModel;
using Ralvavik.Common;

namespace Ralvavik.Calibration.Main
{
    public class ProgressManager
    {
        public event EventHandler<ErrorEventArgs> ErrorOccurred;

        private IProgressable progressableObject;
        private Action action;
        private AsyncOperation operation;

        public ProgressManager(IProgressable progressableObject)
        {
            this.Maximum = 100;
            this.progressableObject = progressableObject;
            // Captures the current synchronization context, so the manager should be created on
            // the thread that owns the progress object.
            this.operation = AsyncOperationManager.CreateOperation(null);
        }

        public int Maximum { get; set; }
        public bool IsCancelled { get { return progressableObject.IsCanceled; } }
        public bool IsCompleted { get { return progressableObject.IsCompleted; } }

        public void ReportProgress(int i)
        {
            // Scales to a percentage with integer arithmetic: Maximum 200 and i 50 give 25. A
            // Maximum of zero divides by zero when the post runs.
            operation.Post(x => { progressableObject.SetValue(i * 100 / Maximum); }, null);
        }

        public void UpdateMessage(string message)
        {
            operation.Post(x => { progressableObject.UpdateMessage(message); }, null);
        }

        public void Run(Action action)
        {
            this.action = action;
            this.action.BeginInvoke(a =>
            {
                try
                {
                    var instance = a.AsyncState as Action;
                    // EndInvoke rethrows any exception the action threw, and the catch turns it
                    // into an ErrorOccurred event.
                    instance.EndInvoke(a);
                }
                catch (Exception e)
                {
                    OnErrorOccurred(e.Message);
                }
                finally
                {
                    // Close is posted whether the action succeeded or failed.
                    Close();
                }
            }, action);

            this.progressableObject.Show();

            if (operation != null)
            {
                operation.OperationCompleted();
                operation = null;
            }
        }

        private void Close()
        {
            operation.Post(x => { progressableObject.Close(); }, null);
        }

        private void OnErrorOccurred(string message)
        {
            // The event is raised on the captured context with the progress-manager error code.
            operation.Post(x =>
            {
                if (ErrorOccurred != null)
                    ErrorOccurred(this, new ErrorEventArgs(message, Severity.Error, (int)eventID.Error_ProgressManagerException));
            }, null);
        }
    }
}
