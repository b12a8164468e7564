/*
 * Drives VLCPlayerControl on a shown form: it loads a generated five-second clip, plays it, pauses
 * it and loads it again. It also checks how ToolsBag formats times and sizes. Player state arrives
 * asynchronously, so every check on it goes through WaitFor, which keeps the message loop turning
 * until the condition holds or the time runs out.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using evteTec;
using VideoLan;
using VideoLan.Player;
using Xunit;

namespace elteNo.Tests
{
    public class PlayerTests
    {
        private static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches the whole control tree and expects exactly one match.
            return (T)parent.Controls.Find(name, true).Single();
        }

        // The player's state comes through libVLC's events, posted to the form with BeginInvoke.
        private static bool WaitFor(Func<bool> condition, int milliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition() && watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            // Checked once more after the loop, so a condition that came true during the last pass
            // still counts.
            return condition();
        }

        [Fact]
        public void MediaTaskLoadsClipThatPlaysAndPauses()
        {
            using (Form form = new Form())
            {
                VLCPlayerControl player = new VLCPlayerControl { Dock = DockStyle.Fill };
                form.Controls.Add(player);
                form.Show();
                MediaTask task = new MediaTask();
                task.MIFile.Path = TestMedia.Clip(5);
                player.MediaTask = task;
                // Assigning a MediaTask loads its file at once, and the five-second duration can
                // be read right away.
                Assert.True(player.MovieLoaded);
                Assert.Equal(5, player.Duration);
                Button play = Find<Button>(player, "btnPlay");
                Assert.True(play.Enabled);

                play.PerformClick();
                Assert.True(WaitFor(() => player.PlayerState == VlcState.VLC_PLAYING, 5000));
                // The play button is disabled while the clip plays, and pausing enables it again.
                Assert.False(play.Enabled);
                Label time = Find<Label>(player, "lblProgressText");
                // The label shows elapsed time over total time. The wait ends once Position passes
                // 0.3 and the elapsed part has moved off zero.
                Assert.True(WaitFor(() => player.Position > 0.3 && !time.Text.StartsWith("00:00:00.000"), 3000), time.Text);
                Assert.EndsWith(" / 00:00:05.000", time.Text);

                player.Play_Pause();
                Assert.True(WaitFor(() => player.PlayerState == VlcState.VLC_PAUSED, 5000));
                Assert.True(play.Enabled);

                // ReInit drops the clip and the player; a new player loads and plays the clip again.
                player.ReInit();
                Assert.False(player.MovieLoaded);
                MediaTask again = new MediaTask();
                again.MIFile.Path = task.MIFile.Path;
                player.MediaTask = again;
                Assert.True(player.MovieLoaded);
                play.PerformClick();
                Assert.True(WaitFor(() => player.PlayerState == VlcState.VLC_PLAYING, 5000));
                // libVLC's threads that ran the events must end before xunit unloads the test domain.
                player.VlcMediaPlayer.Dispose();
            }
        }

        [Fact]
        public void ToolsBagFormatsTimesAndSizes()
        {
            Assert.Equal("26:00:00.000", ToolsBag.ToTimeString(TimeSpan.FromHours(26)));
            // Fractions of a millisecond are cut off, not rounded: 1.2349 s gives .234. Hours do
            // not roll over into days.
            Assert.Equal("00:00:01.234", ToolsBag.ToTimeString(1.2349));
            Assert.Equal("00:00:00", ToolsBag.ToTimeString("not a number"));
            // 1572864 bytes is 1.5 × 1024 × 1024, shown with two decimals. Text that is not a
            // number gives "0 B".
            Assert.Equal("1.50 MB", ToolsBag.FormatBytes(1572864));
            Assert.Equal("0 B", ToolsBag.FormatBytes("not a number"));
        }
    }
}
