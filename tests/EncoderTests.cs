using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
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
            // The encoder has exited, so there is no process left for Abort or PauseResume.
            Assert.Equal(0, task.ProcessId);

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
            Assert.Equal(0, task.ProcessId);

            // Without the encoder the job still ends: OnError with the failure, then OnCompleted with Error.
            string encoderFile = FFmpegEncoderWrapper.FileNameConverter;
            File.Move(encoderFile, encoderFile + ".away");
            try
            {
                completed.Reset();
                error = null;
                task = Task(TestMedia.Clip(5), output);
                encoder.Start(task);
                Assert.True(completed.WaitOne(10000));
            }
            finally
            {
                File.Move(encoderFile + ".away", encoderFile);
            }
            Assert.NotNull(error);
            Assert.Equal(ProcessState.Error, completedState);
            Assert.Equal(ProcessState.Error, task.ProcessState);

            // The worker aborted right after OnCompleted, as when the caller's program ends there: no error, the
            // job stays Completed with its output, and OnCompleted came once.
            FFmpegEncoderWrapper ending = new FFmpegEncoderWrapper();
            int completedCount = 0;
            Thread worker = null;
            ending.OnError += (err, mt) => error = err;
            ending.OnCompleted += (pos, dur, pct, mt) => { completedCount++; worker = Thread.CurrentThread; completed.Set(); worker.Abort(); };
            completed.Reset();
            error = null;
            task = Task(TestMedia.Clip(5), output);
            ending.Start(task);
            Assert.True(completed.WaitOne(60000));
            Assert.True(worker.Join(10000));
            Assert.Null(error);
            Assert.Equal(1, completedCount);
            Assert.Equal(ProcessState.Completed, task.ProcessState);
            Assert.True(File.Exists(output));
        }

        [Fact]
        public void AbortKillsEncoderDeletesOutputAndStops()
        {
            string output = Path.Combine(Path.GetTempPath(), "elteNo-test-abort.mkv");
            // -re reads the clip at its own pace, so the conversion runs for about 5 s.
            MediaTask task = Task(TestMedia.Clip(5), output, "-re ");
            FFmpegEncoderWrapper encoder = new FFmpegEncoderWrapper();
            ManualResetEvent progress = new ManualResetEvent(false), aborted = new ManualResetEvent(false), errored = new ManualResetEvent(false);
            // The worker is held in its first progress event until Abort has returned, then goes on to find the
            // encoder killed: that is no error, and the task stays Stopped.
            encoder.OnProgress += (pos, dur, pct, mt) => { if (!progress.WaitOne(0)) { progress.Set(); aborted.WaitOne(10000); } };
            encoder.OnError += (err, mt) => errored.Set();
            // Abort before any Start stops nothing and throws nothing.
            new FFmpegEncoderWrapper().Abort(task);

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
            Assert.False(errored.WaitOne(3000));
            Assert.Equal(ProcessState.Stopped, task.ProcessState);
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

            // A clip with a long description, which the encoder writes to stderr line by line (about 300 KB).
            string described = Path.Combine(Path.GetTempPath(), "elteNo-test-described.mkv");
            string comment = string.Join("\n", Enumerable.Range(0, 3000).Select(i => "Line " + i + " of the description."));
            using (Process p = Process.Start(new ProcessStartInfo("ffmpeg", string.Format("-y -loglevel error -i \"{0}\" -c copy -metadata comment=\"{1}\" \"{2}\"", task.MIFile.Path, comment, described)) { UseShellExecute = false }))
                p.WaitForExit();
            task.MIFile.Path = described;
            System.Threading.Tasks.Task<Image> describedShot = System.Threading.Tasks.Task.Run(() => FFmpegEncoderWrapper.ExtractScreenshot(task, 1));
            Assert.True(describedShot.Wait(30000));
            using (Bitmap shot = new Bitmap(describedShot.Result))
                Assert.Equal(255, shot.GetPixel(160, 120).A);

            task.MIFile.Path = Path.Combine(Path.GetTempPath(), "elteNo-test-missing.mp4");
            using (Bitmap none = new Bitmap(FFmpegEncoderWrapper.ExtractScreenshot(task, 1)))
            {
                Assert.Equal(new Size(320, 240), none.Size);
                Assert.Equal(0, none.GetPixel(160, 120).A);
            }
        }
    }
}
