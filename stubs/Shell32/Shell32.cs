// Stand-in for Windows' Shell32 COM interop library (namespace Shell32), which no registry serves.
// FileSearcher.cs and MediaInfoManager.cs name the namespace and call nothing in it.
namespace Shell32
{
    public class Shell
    {
    }
}
