/*
 * Downloads an update in a small fixed dialog. Showing the form starts an asynchronous WebClient
 * download of DownloadURL into the temporary folder, and progress events move the bar. The
 * completion handler disposes the client, records the saved path through UpdateRegistry only on
 * success, and sets DialogResult, which closes a modal form. Both Cancel and closing the form call
 * CancelAsync while a download runs, so the dialog's result is still chosen in the completion
 * handler.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace syviRen.Updater {
	/// <summary>
	/// Once shown, downloads DownloadURL into the temporary folder under the URL's file name and
	/// closes with OK when the download completed, Cancel when it failed or was cancelled.
	/// </summary>
	public class frmUpdateProgress : Form {
		private WebClient client;
		private ProgressBar progressBar;
		private Label lblStatus;
		private Button btnCancel;
		private string downloadURL = string.Empty;
		private string fileName = string.Empty;

		public frmUpdateProgress() {
			InitializeComponent();
		}

		public string DownloadURL { get { return downloadURL; } set { downloadURL = value; } }
		public string FileName { get { return fileName; } }

		protected override void OnShown(EventArgs e) {
			base.OnShown(e);
			Uri uri = new Uri(DownloadURL);
			fileName = Path.Combine(Path.GetTempPath(), Path.GetFileName(uri.LocalPath));
			lblStatus.Text = "Downloading " + uri.AbsoluteUri;
			client = new WebClient();
			client.DownloadProgressChanged += new DownloadProgressChangedEventHandler(client_DownloadProgressChanged);
			client.DownloadFileCompleted += new AsyncCompletedEventHandler(client_DownloadFileCompleted);
			client.DownloadFileAsync(uri, fileName);
		}

		private void client_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e) {
			progressBar.Value = e.ProgressPercentage;
		}

		private void client_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e) {
			// Clearing client tells Cancel and OnFormClosing that no download is running any more.
			client.Dispose();
			client = null;
			if (e.Error == null && !e.Cancelled) {
				UpdateRegistry.UpdateTempFileNameSet(fileName);
				DialogResult = DialogResult.OK;
			}
			else {
				DialogResult = DialogResult.Cancel;
			}
		}

		private void btnCancel_Click(object sender, EventArgs e) {
			// While downloading, this only asks WebClient to stop, and the dialog closes once the
			// completion handler sets Cancel.
			if (client != null) client.CancelAsync();
			else DialogResult = DialogResult.Cancel;
		}

		protected override void OnFormClosing(FormClosingEventArgs e) {
			if (client != null) client.CancelAsync();
			base.OnFormClosing(e);
		}

		private void InitializeComponent() {
			this.progressBar = new ProgressBar();
			this.lblStatus = new Label();
			this.btnCancel = new Button();
			this.SuspendLayout();
			this.lblStatus.Location = new System.Drawing.Point(12, 12);
			this.lblStatus.Size = new System.Drawing.Size(360, 20);
			this.progressBar.Location = new System.Drawing.Point(12, 38);
			this.progressBar.Size = new System.Drawing.Size(360, 20);
			this.btnCancel.Location = new System.Drawing.Point(297, 68);
			this.btnCancel.Size = new System.Drawing.Size(75, 25);
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			this.ClientSize = new System.Drawing.Size(384, 105);
			this.Controls.Add(this.lblStatus);
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Downloading update";
			this.ResumeLayout(false);
		}
	}
}
