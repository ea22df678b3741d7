/*
 * The main window turns menu clicks and its own closing into events for a presenter, and shows
 * what the presenter hands back: a content view docked in the panel, the command log window, or
 * message boxes. LocalizeComponent replaces the placeholder texts set by InitializeComponent with
 * Translate strings. SetLanguages rebuilds the language menu, and each entry raises
 * ChangeLanguageRequested with its own name. The About text reads the version stored by
 * SetVersion.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Ralvavik.Calibration.Main;
using Ralvavik.Common;
using Ralvavik.Resources;

namespace Ralvavik.Calibration.UI
{
	/// <summary>
	/// Main window: the menu above the panel that hosts the content view of the current screen.
	/// </summary>
	public class ApplicationView : Form, IApplicationView
	{
		private IContainer components;
		private MenuStrip menuStrip;
		private ToolStripMenuItem fileMenuItem;
		private ToolStripMenuItem quitMenuItem;
		private ToolStripMenuItem toolsMenuItem;
		private ToolStripMenuItem commandLogsMenuItem;
		private ToolStripMenuItem languageMenuItem;
		private ToolStripMenuItem helpMenuItem;
		private ToolStripMenuItem aboutMenuItem;
		private Panel contentPanel;
		private Version version;

		public event EventHandler CloseRequested;

		public event EventHandler GetCommandLogRequested;

		public event EventHandler<LanguageEventArgs> ChangeLanguageRequested;

		public ApplicationView()
		{
			this.InitializeComponent();
			// This must follow InitializeComponent, which sets the placeholder texts it
			// overwrites. It is public, so it can be called again to reapply the texts.
			this.LocalizeComponent();
		}

		public void LocalizeComponent()
		{
			this.Text = Translate.UI_ApplicationName;
			this.fileMenuItem.Text = Translate.UI_FileMenuStrip;
			this.quitMenuItem.Text = Translate.UI_QuitMenuStrip;
			this.toolsMenuItem.Text = Translate.UI_ToolsMenuStrip;
			this.commandLogsMenuItem.Text = Translate.UI_CommandLogsMenuStrip;
			this.languageMenuItem.Text = Translate.UI_LangageMenuStrip;
			this.helpMenuItem.Text = Translate.UI_HelpMenuStrip;
			this.aboutMenuItem.Text = Translate.UI_AboutBoxMenuStrip;
		}

		/// <summary>
		/// Replaces the hosted view; the previous one is kept by its presenter for later use.
		/// </summary>
		public void SetContentView(IView view)
		{
			// The cast throws InvalidCastException for a view that is not a Control.
			Control control = (Control)view;
			control.Dock = DockStyle.Fill;
			this.contentPanel.SuspendLayout();
			// Controls.Clear detaches the old view without disposing it.
			this.contentPanel.Controls.Clear();
			this.contentPanel.Controls.Add(control);
			this.contentPanel.ResumeLayout();
		}

		public void SetCommandView(ICommandLog commandLog)
		{
			// CommandView.Show, unlike Form.Show, also starts the logging.
			((CommandView)commandLog).Show();
		}

		public void DisplayInformation(string message)
		{
			CustomMessageBox.Show(message, Translate.UI_InformationCaption, MessageBoxIcon.Asterisk);
		}

		public void DisplayCriticalError(string message)
		{
			CustomMessageBox.Show(message, Translate.UI_CriticalErrorCaption, MessageBoxIcon.Stop);
		}

		public void DisplayError(string message)
		{
			CustomMessageBox.Show(message, Translate.UI_ErrorCaption, MessageBoxIcon.Stop);
		}

		public void DisplayWarning(string message)
		{
			CustomMessageBox.Show(message, Translate.UI_WarningCaption, MessageBoxIcon.Exclamation);
		}

		public void SetLanguages(IEnumerable<string> languages)
		{
			// Clearing first means a second call replaces the entries rather than appending
			// duplicates.
			this.languageMenuItem.DropDownItems.Clear();

			foreach (string language in languages)
			{
				ToolStripMenuItem languageItem = new ToolStripMenuItem(language);
				// Each foreach iteration has its own language variable, so each item's lambda
				// passes its own name, not the last one.
				languageItem.Click += (x, y) => { this.OnChangeLanguage(language); };
				this.languageMenuItem.DropDownItems.Add(languageItem);
			}
		}

		public void SetVersion(Version appVersion)
		{
			this.version = appVersion;
		}

		private void OnChangeLanguage(string language)
		{
			// With no subscriber, the click does nothing.
			if (this.ChangeLanguageRequested != null)
			{
				this.ChangeLanguageRequested(this, new LanguageEventArgs(language));
			}
		}

		private void quitMenuItem_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void commandLogsMenuItem_Click(object sender, EventArgs e)
		{
			if (this.GetCommandLogRequested != null)
			{
				this.GetCommandLogRequested(this, EventArgs.Empty);
			}
		}

		private void aboutMenuItem_Click(object sender, EventArgs e)
		{
			// Until SetVersion is called, version is null and concatenates as an empty string, so
			// the first line ends right after the colon setting.
			string about = Translate.UI_SoftwareVersionLabel + Properties.Settings.Default.Colon + this.version + "\n"
				+ Translate.UI_CopyrightLabel + "\n"
				+ Translate.UI_ContactName + "\n"
				+ Translate.UI_WebSiteAddress;
			CustomMessageBox.Show(about, Translate.UI_AboutBoxMenuStrip, MessageBoxIcon.Asterisk);
		}

		private void ApplicationView_FormClosed(object sender, FormClosedEventArgs e)
		{
			// FormClosed is raised for every close, whether from Quit or the window's close box,
			// so the presenter hears of each.
			if (this.CloseRequested != null)
			{
				this.CloseRequested(this, EventArgs.Empty);
			}
		}

		protected override void Dispose(bool disposing)
		{
			// components is disposed only on an explicit Dispose call, not from the finalizer
			// path.
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			this.menuStrip = new MenuStrip();
			this.fileMenuItem = new ToolStripMenuItem();
			this.quitMenuItem = new ToolStripMenuItem();
			this.toolsMenuItem = new ToolStripMenuItem();
			this.commandLogsMenuItem = new ToolStripMenuItem();
			this.languageMenuItem = new ToolStripMenuItem();
			this.helpMenuItem = new ToolStripMenuItem();
			this.aboutMenuItem = new ToolStripMenuItem();
			this.contentPanel = new Panel();
			this.menuStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuStrip
			// 
			this.menuStrip.Items.AddRange(new ToolStripItem[] { this.fileMenuItem, this.toolsMenuItem, this.languageMenuItem, this.helpMenuItem });
			this.menuStrip.Location = new Point(0, 0);
			this.menuStrip.Name = "menuStrip";
			this.menuStrip.Size = new Size(700, 24);
			this.menuStrip.TabIndex = 0;
			// 
			// fileMenuItem
			// 
			this.fileMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.quitMenuItem });
			this.fileMenuItem.Name = "fileMenuItem";
			this.fileMenuItem.Text = "<File>";
			// 
			// quitMenuItem
			// 
			this.quitMenuItem.Name = "quitMenuItem";
			this.quitMenuItem.Text = "<Quit>";
			this.quitMenuItem.Click += new EventHandler(this.quitMenuItem_Click);
			// 
			// toolsMenuItem
			// 
			this.toolsMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.commandLogsMenuItem });
			this.toolsMenuItem.Name = "toolsMenuItem";
			this.toolsMenuItem.Text = "<Tools>";
			// 
			// commandLogsMenuItem
			// 
			this.commandLogsMenuItem.Name = "commandLogsMenuItem";
			this.commandLogsMenuItem.Text = "<Command logs>";
			this.commandLogsMenuItem.Click += new EventHandler(this.commandLogsMenuItem_Click);
			// 
			// languageMenuItem
			// 
			this.languageMenuItem.Name = "languageMenuItem";
			this.languageMenuItem.Text = "<Language>";
			// 
			// helpMenuItem
			// 
			this.helpMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.aboutMenuItem });
			this.helpMenuItem.Name = "helpMenuItem";
			this.helpMenuItem.Text = "<Help>";
			// 
			// aboutMenuItem
			// 
			this.aboutMenuItem.Name = "aboutMenuItem";
			this.aboutMenuItem.Text = "<About>";
			this.aboutMenuItem.Click += new EventHandler(this.aboutMenuItem_Click);
			// 
			// contentPanel
			// 
			this.contentPanel.Dock = DockStyle.Fill;
			this.contentPanel.Location = new Point(0, 24);
			this.contentPanel.Name = "contentPanel";
			this.contentPanel.Size = new Size(700, 650);
			this.contentPanel.TabIndex = 1;
			// 
			// ApplicationView
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(700, 674);
			this.Controls.Add(this.contentPanel);
			this.Controls.Add(this.menuStrip);
			this.MainMenuStrip = this.menuStrip;
			this.Name = "ApplicationView";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "<Application>";
			this.FormClosed += new FormClosedEventHandler(this.ApplicationView_FormClosed);
			this.menuStrip.ResumeLayout(false);
			this.menuStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
