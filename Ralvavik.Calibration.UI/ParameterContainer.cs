using System.Drawing;
using System.Windows.Forms;

namespace Ralvavik.Calibration.UI
{
	/// <summary>
	/// The live cells of one parameter row of a sensor: value, status and stability icons, and
	/// the tooltip that describes the status.
	/// </summary>
	public class ParameterContainer
	{
		public string SerialNumber { get; private set; }

		public Parameter Parameter { get; private set; }

		public Label Value { get; private set; }

		public PictureBox Status { get; private set; }

		public PictureBox Stability { get; private set; }

		public ToolTip Tooltip { get; private set; }

		public ParameterContainer(string serialNumber, Parameter parameter)
		{
			this.SerialNumber = serialNumber;
			this.Parameter = parameter;
			this.Value = new Label() { TextAlign = ContentAlignment.MiddleLeft };
			this.Status = new PictureBox() { BackgroundImageLayout = ImageLayout.Stretch, Height = 16, Width = 16 };
			this.Stability = new PictureBox() { BackgroundImageLayout = ImageLayout.Stretch, Height = 16, Width = 16 };
			this.Tooltip = new ToolTip();
		}
	}
}
