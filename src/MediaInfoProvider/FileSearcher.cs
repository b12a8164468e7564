/*
 * Declares five search-event delegate types in the global namespace, so code can use them without
 * a using directive. Two of them take the FileSearcher as sender, and the empty FileSearcher class
 * is declared here too.
 */
using System.Collections;
using Shell32;
using MediaInfoProvider;

#region EventHandlers Definitions

public delegate void SearchBeginDelegate();
public delegate void SearchDirectoryEndDelegate(ArrayList FilesList);
public delegate void SearchCompleteDelegate(FileSearcher Sender);
public delegate void SearchCanceledDelegate(FileSearcher Sender);
public delegate void SearchWorkDelegate(int DirectoriesCount, int FilesCount);

#endregion EventHandlers Definitions

namespace MediaInfoProvider
{
	public class FileSearcher
	{
	}
}
