/*
 * Wraps a progress window: callers set its title, value and message, show and close it, and poll
 * whether it completed or was canceled.
 */
namespace Ralvavik.Calibration.Main
{
    public interface IProgressable
    {
        bool IsCompleted { get; }
        bool IsCanceled { get; }

        void SetTitle(string title);
        void SetValue(int value);
        void UpdateMessage(string message);
        void Show();
        void Close();
    }
}
