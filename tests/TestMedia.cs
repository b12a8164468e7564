using System.Diagnostics;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace elteNo.Tests
{
    /// <summary>
    /// Test clips made with Debian's ffmpeg: 320x240 test pattern with a sine tone, in the temporary folder.
    /// </summary>
    public static class TestMedia
    {
        public static string Clip(int seconds, string extension = ".mp4")
        {
            string path = Path.Combine(Path.GetTempPath(), "elteNo-test-" + seconds + "s" + extension);
            if (!File.Exists(path))
            {
                string args = string.Format("-y -loglevel error -f lavfi -i testsrc=size=320x240:rate=25:duration={0} -f lavfi -i sine=duration={0} -shortest \"{1}\"", seconds, path);
                using (Process p = Process.Start(new ProcessStartInfo("ffmpeg", args) { UseShellExecute = false }))
                {
                    p.WaitForExit();
                    Assert.Equal(0, p.ExitCode);
                }
            }
            return path;
        }
    }
}
