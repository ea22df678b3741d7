using Ralvavik.Calibration.Main;

namespace Ralvavik.Module.RD
{
    /// <summary>
    /// RD screen: a title and Back only, so the base view contract is all it needs.
    /// </summary>
    public interface IRDView : IView
    {
    }
}
