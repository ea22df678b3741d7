using System.Windows.Forms;

namespace Ralvavik.Calibration.UI
{
	/// <summary>
	/// Label used by the views and popups; it keeps the look of a plain Label.
	/// </summary>
	public class CustomLabel : Label
	{
	}
}
