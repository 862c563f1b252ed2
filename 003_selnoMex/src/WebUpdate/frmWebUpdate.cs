/*
 * The web update window. It shows the release notes it is handed (as plain text, taken from the
 * notes HTML) under a line saying whether an update is available. When one is, its Download
 * button downloads DownloadURL into the temp folder and starts the downloaded setup with
 * SetupParameters, then closes the window.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace selnoMex.WebUpdate {
public class frmWebUpdate : Form {
	public string DownloadURL = "";
	public string SetupParameters = "";

	private Label lblStatus;
	private TextBox txtNotes;
	private Button btnDownload;
	private Button btnClose;

	public frmWebUpdate()
	{
		lblStatus = new Label();
		txtNotes = new TextBox();
		btnDownload = new Button();
		btnClose = new Button();
		Panel pnlButtons = new Panel();

		lblStatus.Name = "lblStatus";
		lblStatus.Dock = DockStyle.Top;
		lblStatus.Height = 28;
		lblStatus.TextAlign = ContentAlignment.MiddleLeft;
		lblStatus.Font = new Font(Font, FontStyle.Bold);

		txtNotes.Name = "txtNotes";
		txtNotes.Dock = DockStyle.Fill;
		txtNotes.Multiline = true;
		txtNotes.ReadOnly = true;
		txtNotes.ScrollBars = ScrollBars.Vertical;
		txtNotes.TabStop = false;
		txtNotes.BackColor = Color.WhiteSmoke;

		btnDownload.Name = "btnDownload";
		btnDownload.Text = "Download";
		btnDownload.Image = Properties.Resources.Download;
		btnDownload.ImageAlign = ContentAlignment.MiddleLeft;
		btnDownload.TextAlign = ContentAlignment.MiddleRight;
		btnDownload.SetBounds(224, 8, 96, 26);
		btnDownload.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		btnDownload.Visible = false;
		btnDownload.Click += new EventHandler(btnDownload_Click);

		btnClose.Name = "btnClose";
		btnClose.Text = "Close";
		btnClose.SetBounds(328, 8, 80, 26);
		btnClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		btnClose.DialogResult = DialogResult.Cancel;

		pnlButtons.Dock = DockStyle.Bottom;
		pnlButtons.Size = new Size(416, 42);
		pnlButtons.Controls.Add(btnDownload);
		pnlButtons.Controls.Add(btnClose);

		Text = "Web Update";
		ClientSize = new Size(416, 320);
		StartPosition = FormStartPosition.CenterScreen;
		CancelButton = btnClose;
		Controls.Add(txtNotes);
		Controls.Add(pnlButtons);
		Controls.Add(lblStatus);
	}

	public void SetUpdateHistory(string html)
	{
		lblStatus.Text = "Release history";
		txtNotes.Text = NotesText(html);
	}

	public void SetUpdateAvailable(string html)
	{
		lblStatus.Text = "An update is available.";
		txtNotes.Text = NotesText(html);
		btnDownload.Visible = true;
	}

	public void SetNoUpdatesAvailable()
	{
		lblStatus.Text = "No updates are available.";
		txtNotes.Visible = false;
	}

	/// <summary>
	/// The notes HTML puts each heading and item on its own line: what follows the body tag, with
	/// tags dropped and entities decoded, reads as plain text.
	/// </summary>
	private static string NotesText(string html)
	{
		string text = Regex.Replace(html, "^.*<body[^>]*>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);
		text = Regex.Replace(text, "<li>", "  - ", RegexOptions.IgnoreCase);
		text = Regex.Replace(text, "<[^>]*>", "");
		return WebUtility.HtmlDecode(text).Replace("\r\n", "\n").Replace("\n", "\r\n");
	}

	private void btnDownload_Click(object sender, EventArgs e)
	{
		string setup = Path.Combine(Path.GetTempPath(), Path.GetFileName(new Uri(DownloadURL).LocalPath));

		Cursor = Cursors.WaitCursor;
		using (WebClient client = new WebClient()) {
			client.DownloadFile(DownloadURL, setup);
		}
		Process.Start(setup, SetupParameters);
		DialogResult = DialogResult.OK;
	}
}
}
