using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Ralvavik.Calibration.UI
{
	/// <summary>
	/// Grid of rows under a header row. Row 0 of the table is the header, so Items[i] is table
	/// row i + 1. A string sub-item is shown in a label; a control sub-item is hosted as it is.
	/// </summary>
	public class CustomListBox : UserControl
	{
		private IContainer components;
		private TableLayoutPanel tableLayoutPanel;
		private List<Item> items;

		public CustomListBox()
		{
			this.items = new List<Item>();
			this.InitializeComponent();
		}

		public IList<Item> Items
		{
			get { return this.items; }
		}

		/// <summary>
		/// Drops every row and column, then lays out the given columns and their header row.
		/// Absolute sizes are pixels; percent sizes share the width the absolute columns leave.
		/// </summary>
		public void SetColumns(List<Column> columns)
		{
			this.ClearAll();
			this.tableLayoutPanel.SuspendLayout();
			this.tableLayoutPanel.ColumnCount = columns.Count;
			this.tableLayoutPanel.RowCount = 1;
			this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));

			for (int i = 0; i < columns.Count; i++)
			{
				this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(columns[i].SizeType, columns[i].Size));
				columns[i].Header.Dock = DockStyle.Fill;
				this.tableLayoutPanel.Controls.Add(columns[i].Header, i, 0);
			}

			this.tableLayoutPanel.ResumeLayout();
		}

		/// <summary>
		/// Adds a group row, such as a sensor above its parameter rows; its texts are bold.
		/// </summary>
		public void AddItem(Item item)
		{
			this.AddRow(item, true);
		}

		public void AddSubItem(Item item)
		{
			this.AddRow(item, false);
		}

		public void ShowRow(int rowIndex)
		{
			this.SetRowVisible(rowIndex, true);
		}

		public void HideRow(int rowIndex)
		{
			this.SetRowVisible(rowIndex, false);
		}

		/// <summary>
		/// Removes the rows and keeps the columns and their header.
		/// </summary>
		public void ClearContent()
		{
			this.tableLayoutPanel.SuspendLayout();

			for (int i = this.tableLayoutPanel.Controls.Count - 1; i >= 0; i--)
			{
				if (this.tableLayoutPanel.GetRow(this.tableLayoutPanel.Controls[i]) > 0)
				{
					this.tableLayoutPanel.Controls.RemoveAt(i);
				}
			}

			while (this.tableLayoutPanel.RowStyles.Count > 1)
			{
				this.tableLayoutPanel.RowStyles.RemoveAt(this.tableLayoutPanel.RowStyles.Count - 1);
			}

			this.tableLayoutPanel.RowCount = this.tableLayoutPanel.RowStyles.Count;
			this.items.Clear();
			this.tableLayoutPanel.ResumeLayout();
		}

		/// <summary>
		/// Removes the rows, the header and the columns.
		/// </summary>
		public void ClearAll()
		{
			this.tableLayoutPanel.SuspendLayout();
			this.tableLayoutPanel.Controls.Clear();
			this.tableLayoutPanel.RowStyles.Clear();
			this.tableLayoutPanel.ColumnStyles.Clear();
			this.tableLayoutPanel.RowCount = 0;
			this.tableLayoutPanel.ColumnCount = 0;
			this.items.Clear();
			this.tableLayoutPanel.ResumeLayout();
		}

		private void AddRow(Item item, bool isGroup)
		{
			this.tableLayoutPanel.SuspendLayout();
			int row = this.tableLayoutPanel.RowCount++;
			this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));

			for (int column = 0; column < item.SubItems.Count; column++)
			{
				Control control = item.SubItems[column] as Control;

				if (control == null)
				{
					control = new Label() { Text = System.Convert.ToString(item.SubItems[column]), Height = 20, TextAlign = ContentAlignment.MiddleLeft };
					if (isGroup)
					{
						control.Font = new Font(this.Font, FontStyle.Bold);
					}
				}

				if (control is CheckBox)
				{
					control.AutoSize = true;
				}

				// Labels, lists and combo boxes take the column width; check boxes and pictures
				// stay centred in their cell.
				if (control is Label || control is ListControl || control is ListView)
				{
					control.Anchor = AnchorStyles.Left | AnchorStyles.Right;
				}
				else
				{
					control.Anchor = AnchorStyles.None;
				}

				this.tableLayoutPanel.Controls.Add(control, column, row);
			}

			this.items.Add(item);
			this.tableLayoutPanel.ResumeLayout();
		}

		private void SetRowVisible(int rowIndex, bool visible)
		{
			this.tableLayoutPanel.SuspendLayout();

			foreach (Control control in this.tableLayoutPanel.Controls)
			{
				if (this.tableLayoutPanel.GetRow(control) == rowIndex)
				{
					control.Visible = visible;
				}
			}

			this.tableLayoutPanel.ResumeLayout();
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
			this.tableLayoutPanel = new TableLayoutPanel();
			this.SuspendLayout();
			// 
			// tableLayoutPanel
			// 
			this.tableLayoutPanel.AutoSize = true;
			this.tableLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel.ColumnCount = 0;
			this.tableLayoutPanel.Dock = DockStyle.Top;
			this.tableLayoutPanel.Location = new Point(0, 0);
			this.tableLayoutPanel.Name = "tableLayoutPanel";
			this.tableLayoutPanel.RowCount = 0;
			this.tableLayoutPanel.TabIndex = 0;
			// 
			// CustomListBox
			// 
			this.Controls.Add(this.tableLayoutPanel);
			this.Name = "CustomListBox";
			this.ResumeLayout(false);
		}
	}
}
