using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Ralvavik.Calibration.UI
{
	/// <summary>
	/// Label used by the views and popups; it keeps the look of a plain Label.
	/// </summary>
	public class CustomLabel : Label
	{
		// Mono's Label draws its text with this format, which holds StringFormatFlags.LineLimit (whole lines
		// only); .NET's Label has no such field.
		private static readonly FieldInfo stringFormat = typeof(Label).GetField("string_format", BindingFlags.Instance | BindingFlags.NonPublic);

		protected override void OnPaint(PaintEventArgs e)
		{
			// With LineLimit a label lower than one line of its font (the designers' 12-13 px labels, a 14 px
			// line under Mono) draws no text at all: such a label draws its line clipped instead.
			if (stringFormat != null)
			{
				StringFormat format = (StringFormat)stringFormat.GetValue(this);
				int characters, lines;
				format.FormatFlags |= StringFormatFlags.LineLimit;
				e.Graphics.MeasureString(this.Text, this.Font, this.ClientSize - this.Padding.Size, format, out characters, out lines);
				if (lines == 0)
				{
					format.FormatFlags &= ~StringFormatFlags.LineLimit;
				}
			}
			base.OnPaint(e);
		}
	}
}
