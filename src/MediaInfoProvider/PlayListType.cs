/*
 * Declares playlist format codes as int values written in hexadecimal, and an empty PlayList class
 * that the playlist-updated delegate takes as its argument.
 */
using System.Runtime.Serialization.Formatters.Binary;
using MediaInfoLib;

namespace MediaInfoProvider
{
	#region PlayList Manager Definition
	public enum PlayListType : int
	{
		Unknown			= 0x0,
		Asx				= 0x1,
		Wax				= 0x2,
		Wvx				= 0x4,
		Wmx				= 0x8,
		Wpl				= 0x10,
		M3u				= 0x20,
		Pls				= 0x30,
	}

	public class PlayList
	{
	}
	#endregion PlayList Manager Definition
}
