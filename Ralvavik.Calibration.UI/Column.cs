/*
 * Holds one column's styled header label together with a size and a SizeType, all fixed at
 * construction since their setters are private.
 */
using System.Drawing;
using System.Windows.Forms;

using Ralvavik.Calibration.UI.Properties;

namespace Ralvavik.Calibration.UI
{
	using Resources = Ralvavik.Calibration.UI.Properties.Resources;

	public class Column
	{
		public Label Header { get; private set; }

		public int Size { get; private set; }

		public SizeType SizeType { get; private set; }

		/// <summary>
		/// Defaults to SizeType.Absolute, so size is a pixel width; new Column("Name", 100) gives a
		/// 100-pixel column.
		/// </summary>
		public Column(string header, int size) : this(header, size, SizeType.Absolute)
		{
		}

		public Column(string header, int size, SizeType sizeType)
		{
			this.Header = new Label();
			this.Header.BackgroundImage = Resources.header;
			this.Header.BackgroundImageLayout = ImageLayout.Stretch;
			this.Header.Text = header;
			this.Header.TextAlign = ContentAlignment.MiddleLeft;
			// Solid blue sits behind the stretched header image.
			this.Header.BackColor = Color.FromArgb(255, 92, 156, 204);
			this.Header.Margin = new Padding(1, 0, 0, 0);
			this.Header.ForeColor = Color.White;

			this.Size = size;
			this.SizeType = sizeType;
		}
	}
}
