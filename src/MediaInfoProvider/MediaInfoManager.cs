/*
 * Declares the global delegates raised for playlist, directory and file changes. In the
 * MediaInfoProvider namespace it also declares enums for the manager's status and for the kind of
 * path being watched.
 */
using Shell32;
using System.IO;
using System.Collections;
using MediaInfoLib;
using System.Runtime.Remoting.Messaging;
using WelsaRio.Util;
using MediaInfoProvider;

#region Structures

#region Delegates definition
public delegate void MediaInfoPlayListAdded(string FileName);
public delegate void MediaInfoPlayListDeleted(string FileName);
/// <summary>
/// The Renamed delegates here take the new name first and the old name second.
/// </summary>
public delegate void MediaInfoPlayListRenamed(string FileName, string FileNameOld);
public delegate void MediaInfoPlayListModified(string FileName);
public delegate void MediaInfoPlayListUpdated(PlayList playList);
public delegate void MediaInfoUpdatedDelegate(MediaInfoFile miFile);

public delegate void MediaInfoDirectoryAdded(string DirectoryName);
public delegate void MediaInfoDirectoryDeleted(string DirectoryName);
public delegate void MediaInfoDirectoryRenamed(string DirectoryName, string DirectoryNameOld);

public delegate void MediaInfoFileAdded(string FileName);
public delegate void MediaInfoFileDeleted(string FileName);
public delegate void MediaInfoFileRenamed(string FileName, string FileNameOld);
public delegate void MediaInfoFilesAdded(ArrayList Files);

#endregion Delegates definition
#endregion Structures

namespace MediaInfoProvider
{
	/// <summary>
	/// Disposing is 4, not 3, so code that stores or compares the status as an int must use these
	/// explicit values.
	/// </summary>
	public enum MediaInfoManagerStatusType : int
	{
		UnStarted		= 0,
		Monitoring		= 1,
		Paused			= 2,
		Disposing		= 4,
	}

	/// <summary>
	/// Unknown is 0, the value an unassigned field of this type holds by default.
	/// </summary>
	public enum MonitorPathType : int
	{
		Unknown			= 0,
		File			= 1,
		Directory		= 2,
	}
}
