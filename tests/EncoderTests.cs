using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using evteTec;
using Xunit;

namespace elteNo.Tests
{
    public class EncoderTests
    {
        static MediaTask Task(string input, string output, string extra = "")
        {
            MediaTask task = new MediaTask();
            task.MIFile.Path = input;
            task.OutputFileName = output;
            task.ProcessArguments = string.Format("-y {0}-i \"{1}\" \"{2}\"", extra, input, output);
            return task;
        }

        [Fact]
        public void ConvertRaisesDurationProgressAndCompleted_BadInputEndsInError()
        {
            string output = Path.Combine(Path.GetTempPath(), "elteNo-test-convert.mkv");
            // -re reads the clip at its own pace, so the encoder reports progress before the end.
            MediaTask task = Task(TestMedia.Clip(5), output, "-re ");
            FFmpegEncoderWrapper encoder = new FFmpegEncoderWrapper();
            int foundDuration = -1, progressCount = 0;
            bool partWay = false;
            string error = null;
            ProcessState completedState = ProcessState.NotStarted;
            ManualResetEvent completed = new ManualResetEvent(false);
            encoder.OnFoundDuration += (pos, dur, pct, mt) => foundDuration = dur;
            encoder.OnProgress += (pos, dur, pct, mt) => { progressCount++; if (pos > 0 && pos < dur) partWay = true; };
            encoder.OnError += (err, mt) => error = err;
            encoder.OnCompleted += (pos, dur, pct, mt) => { completedState = mt.ProcessState; completed.Set(); };

            encoder.Start(task);
            Assert.True(completed.WaitOne(60000));
            Assert.Equal(5, foundDuration);
            Assert.True(progressCount > 0);
            Assert.True(partWay);
            Assert.Equal(ProcessState.Completed, completedState);
            Assert.Equal(ProcessState.Completed, task.ProcessState);
            Assert.Null(error);
            Assert.True(new FileInfo(output).Length > 0);

            // An input that does not exist: OnError, then OnCompleted with Error, and the old output is gone.
            completed.Reset();
            task = Task(Path.Combine(Path.GetTempPath(), "elteNo-test-missing.mp4"), output);
            encoder.Start(task);
            Assert.True(completed.WaitOne(60000));
            Assert.Equal("Unidentified Error!", error);
            Assert.Equal(ProcessState.Error, completedState);
            Assert.Equal(ProcessState.Error, task.ProcessState);
            Assert.Equal("Unidentified Error!", task.ProcessError);
            Assert.False(File.Exists(output));
        }

        [Fact]
        public void AbortKillsEncoderDeletesOutputAndStops()
        {
            string output = Path.Combine(Path.GetTempPath(), "elteNo-test-abort.mkv");
            // -re reads the clip at its own pace, so the conversion runs for about 5 s.
            MediaTask task = Task(TestMedia.Clip(5), output, "-re ");
            FFmpegEncoderWrapper encoder = new FFmpegEncoderWrapper();
            ManualResetEvent progress = new ManualResetEvent(false), aborted = new ManualResetEvent(false);
            // The worker is held in its first progress event until Abort has returned: released, it reports the
            // killed encoder as "Unidentified Error!" and sets the task to Error, racing Abort's Stopped.
            encoder.OnProgress += (pos, dur, pct, mt) => { if (!progress.WaitOne(0)) { progress.Set(); aborted.WaitOne(10000); } };

            encoder.Start(task);
            Assert.True(progress.WaitOne(30000));
            int pid = task.ProcessId;
            Assert.True(File.Exists(output));
            Stopwatch watch = Stopwatch.StartNew();
            encoder.Abort(task);
            watch.Stop();
            ProcessState state = task.ProcessState;
            aborted.Set();
            // Killed, not waited for: the encoder had about 4 s of the clip still to read.
            Assert.True(watch.ElapsedMilliseconds < 2500, watch.ElapsedMilliseconds + " ms");
            Assert.Throws<System.ArgumentException>(() => Process.GetProcessById(pid));
            Assert.False(File.Exists(output));
            Assert.Equal(ProcessState.Stopped, state);
        }

        [Fact]
        public void ScreenshotIsAFrameOrTheNoImagePlaceholder()
        {
            MediaTask task = new MediaTask();
            task.MIFile.Path = TestMedia.Clip(5);
            using (Bitmap shot = new Bitmap(FFmpegEncoderWrapper.ExtractScreenshot(task, 1)))
            {
                Assert.Equal(new Size(320, 240), shot.Size);
                // The test pattern is opaque; the placeholder is a blank, fully transparent bitmap.
                Assert.Equal(255, shot.GetPixel(160, 120).A);
            }

            task.MIFile.Path = Path.Combine(Path.GetTempPath(), "elteNo-test-missing.mp4");
            using (Bitmap none = new Bitmap(FFmpegEncoderWrapper.ExtractScreenshot(task, 1)))
            {
                Assert.Equal(new Size(320, 240), none.Size);
                Assert.Equal(0, none.GetPixel(160, 120).A);
            }
        }
    }
}
