/*
 * Checks a web server for a newer release and downloads it. The class also serves as the XML
 * schema of the version file: SaveToFile writes the running program's version and URL parts.
 * CheckForUpdates downloads that file asynchronously into a temp file, and
 * CheckForUpdatesCompleted loads it through LoadFromFile. CheckForUpdatesConfirm compares versions
 * and asks the user, and DownloadUpdate shows a progress dialog, with events raised along the way.
 * CheckForUpdatesEnabled acts as a busy flag shared by these steps, and CheckForUpdatesForsed
 * decides whether outcomes with nothing to do are shown to the user.
 */
#region Using directives

using System;
using System.Net;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.ComponentModel;

#endregion
namespace syviRen.Updater {
	[Serializable]
	public class syviRenUpdater {
		/// <summary>
		/// Static, so deserializing a file through the UpdateURLBase, UpdateExe and UpdateXml
		/// setters changes these values for every instance in the process.
		/// </summary>
		private static string updateURLBase = "https://www.syviren.example/downloads/";
		private static string updateExe = "elteNoInstall.exe";
		private static string updateXml = "elteNoInstall.xml";

		private string applicationName = "syviRen Video Converter";
		private bool updateIsOK = true;
		private string updateIsOKMessage = "The trial preriod of this application has expired.\r\n\r\nBank Account Information:\r\nBank:\t\tExample Bank\r\nBIC:\t\tEXMPXXXX\r\nIBAN:\t\tXX00EXMP00000000000000\r\nRecipient:\talraTo ltd.\r\n\r\nPress Ctrl+C to copy bank information.";
		private string updateIsOKCaption = "The trial preriod of this application has expired";
		private string updateURLExe = updateURLBase + updateExe;
		private string updateURLXml = updateURLBase + updateXml;
		private string productVersion = string.Empty;

		public syviRenUpdater() {
		}

		public string ApplicationName { get { return applicationName; } set { applicationName = value; } }

		[XmlIgnore]
		public bool UpdateIsOK { get { return updateIsOK; } set { updateIsOK = value; } }

		private bool PaymentReceived() {
			return (true);
		}

		public string UpdateURLBase { get { return updateURLBase; } set { updateURLBase = value; } }
		public string UpdateExe { get { return updateExe; } set { updateExe = value; } }
		public string UpdateXml { get { return updateXml; } set { updateXml = value; } }


		[XmlIgnore]
		public string UpdateURLExe {
			// Resolves UpdateExe relative to UpdateURLBase, so the base needs a trailing slash:
			// .../downloads/ with elteNoInstall.exe gives .../downloads/elteNoInstall.exe, while
			// .../downloads would give .../elteNoInstall.exe.
			get {
				Uri uri;
				Uri.TryCreate(new Uri(UpdateURLBase), UpdateExe, out uri);
				return (uri.AbsoluteUri);
			}
			set { updateURLExe = value; }
		}
		[XmlIgnore]
		public string UpdateURLXml {
			get {
				Uri uri;
				Uri.TryCreate(new Uri(UpdateURLBase), UpdateXml, out uri);
				return (uri.AbsoluteUri);
			}
			set { updateURLXml = value; }
		}

		/// <summary>
		/// The getter reports the running program's version, so SaveToFile writes that; the setter
		/// fills productVersion, which is how a loaded file's version reaches
		/// CheckForUpdatesConfirm.
		/// </summary>
		public string ProductVersion { get { return (Application.ProductVersion); } set { productVersion = value; } }

		/// <summary>
		/// Temp file holding the downloaded version XML; set when a check starts and cleared once
		/// CheckForUpdatesConfirm deletes the file.
		/// </summary>
		private string CheckForUpdates_XML_FileName = string.Empty;

		[XmlIgnore]
		public bool CheckForUpdatesEnabled = true;
		[XmlIgnore]
		public bool CheckForUpdatesForsed = false;

		public bool SaveToFile(string FileName) {
			bool success = false;
			try {
				using (StreamWriter objStreamWriter = new StreamWriter(FileName)) {
					XmlSerializer x = new XmlSerializer(typeof(syviRenUpdater));
					x.Serialize(objStreamWriter, this);
					objStreamWriter.Close();
					success = true;
				}
			}
			catch (Exception) { }
			return (success);
		}

		/// <summary>
		/// Any read or parse failure yields a fresh default instance with an empty productVersion,
		/// so the version comparison against it fails and no update is offered.
		/// </summary>
		public static syviRenUpdater LoadFromFile(string FileName) {
			syviRenUpdater updater = null;
			try {
				XmlSerializer x = new XmlSerializer(typeof(syviRenUpdater));
				using (XmlTextReader objStreamReader = new XmlTextReader(FileName)) {
					// A null resolver keeps the reader from fetching external resources named in
					// the document.
					objStreamReader.XmlResolver = null;
					updater = (syviRenUpdater)x.Deserialize(objStreamReader);
					objStreamReader.Close();
				}
			}
			catch (Exception) {
				updater = new syviRenUpdater();
			}
			return (updater);
		}


		private AsyncCompletedEventHandler downloadFileCompleted;
		public event AsyncCompletedEventHandler DownloadFileCompleted {
			add {
				lock (this) {
					// Removing before adding keeps a handler from being subscribed twice; the
					// other two custom events use the same pattern.
					downloadFileCompleted -= value;
					downloadFileCompleted += value;
				}
			}
			remove {
				lock (this) {
					downloadFileCompleted -= value;
				}
			}
		}
		protected virtual void DownloadFileCompletedFire(object sender, AsyncCompletedEventArgs e) {
			if (downloadFileCompleted != null) downloadFileCompleted(sender, e);
		}
		private DownloadProgressChangedEventHandler downloadProgressChanged;
		public event DownloadProgressChangedEventHandler DownloadProgressChanged {
			add {
				lock (this) {
					downloadProgressChanged -= value;
					downloadProgressChanged += value;
				}
			}
			remove {
				lock (this) {
					downloadProgressChanged -= value;
				}
			}
		}
		protected virtual void DownloadProgressChangedFire(object sender, DownloadProgressChangedEventArgs e) {
			if (downloadProgressChanged != null) downloadProgressChanged(sender, e);
		}

		public void CheckForUpdates() {
			if (PaymentReceived()) {
				if (updateIsOK) {
					if (CheckForUpdatesEnabled) {
						WebClient client = new WebClient();
						client.DownloadFileCompleted += new AsyncCompletedEventHandler(CheckForUpdatesCompleted);
						client.DownloadProgressChanged += new DownloadProgressChangedEventHandler(CheckForUpdatesProgressChanged);
						CheckForUpdates_XML_FileName = Path.GetTempFileName();
						// Cleared before the download starts, so a second call while this one is
						// pending goes to the else branch.
						CheckForUpdatesEnabled = false;
						client.DownloadFileAsync(new Uri(UpdateURLXml), CheckForUpdates_XML_FileName);
					}
					else {
						if (CheckForUpdatesForsed) {
							string message = string.Format("The {0} has detected that\r\nanother update is in progress.\r\n\r\nPlease try again after few minites", ApplicationName);
							MessageBox.Show(message, ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						}
					}
				}
			}
			else {
				MessageBox.Show(updateIsOKMessage, updateIsOKCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
				Application.Exit();
			}
		}

		private void CheckForUpdatesProgressChanged(Object sender, DownloadProgressChangedEventArgs e) {
		}

		/// <summary>
		/// Runs when the XML download ends, whether or not it succeeded. After an error the temp
		/// file still goes to CheckForUpdatesConfirm. Clearing the forced flag after showing the
		/// error keeps a "no update" box from following it.
		/// </summary>
		private void CheckForUpdatesCompleted(Object sender, AsyncCompletedEventArgs e) {
			((WebClient)sender).Dispose();
			if ((e.Error != null) && CheckForUpdatesForsed) {
				MessageBox.Show(e.Error.Message, ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				CheckForUpdatesForsed = false;
			}
			string urlDownloadFile = CheckForUpdatesConfirm();
			if (urlDownloadFile != string.Empty) {
				OnCheckForUpdatesFinishedFire(true);
				DownloadUpdate(urlDownloadFile);
			}
			else {
				CheckForUpdatesEnabled = true;
			}
		}

		private string CheckForUpdatesConfirm() {
			string urlDownloadFile = string.Empty;
			syviRenUpdater updater = syviRenUpdater.LoadFromFile(CheckForUpdates_XML_FileName);
			Version remoteVersion, localVersion;
			if (Version.TryParse(updater.productVersion, out remoteVersion) && Version.TryParse(this.ProductVersion, out localVersion) && (remoteVersion > localVersion)) {
				string message = string.Format("A {0} update is available.\r\n\r\nYour version:\t{1}\r\nCurrent version:\t{2}\r\n\r\nDo you want to install the lastest version?\r\n", this.ApplicationName, this.ProductVersion, updater.productVersion);
				if (MessageBox.Show(message, ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
					// Because the URL parts are static, this combines the base and exe name read
					// from the loaded file.
					urlDownloadFile = updater.UpdateURLExe;
				}
			}
			else {
				if (CheckForUpdatesForsed) {
					string message = string.Format("Your computer is running the most recent version of\r\n{0} and all of its components.\r\n\r\nNo update is available at this time.", ApplicationName);
					MessageBox.Show(message, ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				CheckForUpdatesForsed = false;
			}
			// The temp file is deleted whatever the outcome; the name is cleared only if deletion
			// succeeds.
			try {
				File.Delete(CheckForUpdates_XML_FileName);
				CheckForUpdates_XML_FileName = string.Empty;
			}
			catch (Exception) { }
			return (urlDownloadFile);
		}

		public delegate void CheckForUpdatesFinished(object sender, bool update);
		private CheckForUpdatesFinished onCheckForUpdatesFinished;
		public event CheckForUpdatesFinished OnCheckForUpdatesFinished {
			add {
				lock (this) {
					onCheckForUpdatesFinished -= value;
					onCheckForUpdatesFinished += value;
				}
			}
			remove {
				lock (this) {
					onCheckForUpdatesFinished -= value;
				}
			}
		}
		protected virtual void OnCheckForUpdatesFinishedFire(bool update) {
			if (onCheckForUpdatesFinished != null) onCheckForUpdatesFinished(this, update);
		}

		public delegate void DownloadUpdatesFinished(object sender, string FileName);
		private DownloadUpdatesFinished onDownloadUpdatesFinished;
		public event DownloadUpdatesFinished OnDownloadUpdatesFinished {
			add {
				lock (this) {
					onDownloadUpdatesFinished -= value;
					onDownloadUpdatesFinished += value;
				}
			}
			remove {
				lock (this) {
					onDownloadUpdatesFinished -= value;
				}
			}
		}
		protected virtual void OnDownloadUpdatesFinishedFire(string FileName) {
			if (onDownloadUpdatesFinished != null) onDownloadUpdatesFinished(this, FileName);
		}

		/// <summary>
		/// Shows the progress dialog modally. The finished event fires only if the dialog closes
		/// with OK and its file exists; otherwise checking is re-enabled, and after a successful
		/// download CheckForUpdatesEnabled stays false.
		/// </summary>
		private void DownloadUpdate(string urlDownloadFile) {
			frmUpdateProgress frmProgress = new frmUpdateProgress();
			frmProgress.DownloadURL = urlDownloadFile;
			if ((frmProgress.ShowDialog() == DialogResult.OK) && File.Exists(frmProgress.FileName)) {
				OnDownloadUpdatesFinishedFire(frmProgress.FileName);
			}
			else {
				CheckForUpdatesEnabled = true;
			}
		}
	}
}
