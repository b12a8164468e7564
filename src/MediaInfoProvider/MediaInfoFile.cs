using System;

namespace MediaInfoProvider
{
	/// <summary>
	/// A media file known to the media information provider; Path is the file's path.
	/// </summary>
	[Serializable]
	public class MediaInfoFile
	{
		private string path = string.Empty;
		public string Path { get { return path; } set { path = value; } }
	}
}
