using System.ComponentModel;
using System.Windows.Forms;

namespace Ralvavik.Calibration.UI
{
	/// <summary>
	/// Flat combo box that offers only its listed items unless the designer sets another style.
	/// </summary>
	public class CustomCombobox : ComboBox
	{
		private IContainer components;

		public CustomCombobox()
		{
			this.InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			// 
			// CustomCombobox
			// 
			this.DropDownStyle = ComboBoxStyle.DropDownList;
			this.FlatStyle = FlatStyle.Flat;
		}
	}
}
