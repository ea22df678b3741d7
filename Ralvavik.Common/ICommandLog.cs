namespace Ralvavik.Common
{
    /// <summary>
    /// Receiver of the frames sent and received and of the communication errors.
    /// </summary>
    public interface ICommandLog
    {
        void WriteCommand(byte[] message);

        void WriteResponse(byte[] response);

        void WriteError(string error, Severity severity);
    }
}
