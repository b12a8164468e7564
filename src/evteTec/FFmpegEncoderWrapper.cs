/*
 * Runs an external encoder executable as a child process on a background thread, reads its
 * standard-error lines to track the job's duration and position in whole seconds, and reports
 * found duration, progress, completion and errors through events. Each event raiser also writes
 * the state into the MediaTask. Start stores the task in one shared field and launches ConvertIt,
 * and Abort and PauseResume then act on that field's ProcessId, so one wrapper drives one job at a
 * time. Pausing suspends each thread of the encoder process through kernel32 calls. Static helpers
 * run the same executable synchronously to grab a single frame as an image.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
namespace evteTec
{
    public class FFmpegEncoderWrapper : Component
    {

        /// <summary>
        /// Access rights passed to OpenThread; the code below only ever requests SUSPEND_RESUME.
        /// </summary>
        [Flags]
        public enum ThreadAccess : int
        {
            TERMINATE = (0x0001),
            SUSPEND_RESUME = (0x0002),
            GET_CONTEXT = (0x0008),
            SET_CONTEXT = (0x0010),
            SET_INFORMATION = (0x0020),
            QUERY_INFORMATION = (0x0040),
            SET_THREAD_TOKEN = (0x0080),
            IMPERSONATE = (0x0100),
            DIRECT_IMPERSONATION = (0x0200)
        }  
 
        #region Convertion Control Methods
        /// <summary>
        /// The job this wrapper currently drives. Start replaces it, and ConvertIt, Abort,
        /// PauseResume and SuspendProcess's callers read this field rather than the task passed to
        /// them.
        /// </summary>
        [XmlIgnore]
        private MediaTask   mediaTask;
        /// <summary>
        /// Marks the task Started and resets the shared counters before the worker runs, so the
        /// first events from ConvertIt start from zero. Returns at once; the worker is a background
        /// thread, so it does not keep the application alive on exit.
        /// </summary>
        public void Start(MediaTask mtItem)
        {
            mediaTask = mtItem;
            System.Threading.Thread convertT = new System.Threading.Thread(new System.Threading.ThreadStart(ConvertIt));
            convertT.IsBackground = true;            
            duration = 0; position = 0;
            mediaTask.ProcessState = ProcessState.Started; 
            convertT.Start();
        }

        /// <summary>
        /// Worker body: deletes any old output, starts the encoder with the task's arguments, and
        /// reads stderr line by line until it closes. Each line is kept for a possible error
        /// message. Lines with "Duration: " set the total, lines with "bitrate=" move the position,
        /// and a line holding "video:", "audio:" and "global headers:" marks a successful end.
        /// Events raised here run on this worker thread.
        /// </summary>
        private void ConvertIt()
        {
            StreamReader sReaderSO = null;
            StreamReader sReaderSE = null;
            List<string> sLstErrors = new List<string>();
            try
            {
                // A leftover output file is removed first; if the delete fails the error is
                // ignored and the encoder still starts.
                try
                {
                    if (File.Exists(mediaTask.OutputFileName)) 
                        File.Delete(mediaTask.OutputFileName);
                }
                catch { }
                ProcessStartInfo pSI = new ProcessStartInfo(FileNameConverter, mediaTask.ProcessArguments);
                // The working directory is the encoder's own folder, so relative paths in
                // ProcessArguments resolve against it.
                pSI.WorkingDirectory = Path.GetDirectoryName(FileNameConverter);
                pSI.CreateNoWindow = true;
                pSI.ErrorDialog = false;
                // UseShellExecute must be false for the stream redirects below to be allowed.
                pSI.UseShellExecute = false;
                pSI.RedirectStandardError  = true;
                pSI.RedirectStandardInput  = true;
                pSI.RedirectStandardOutput = true; 
                Process P = new Process();
                P.StartInfo = pSI;

                // Cleared by any progress or summary line, but the check after the loop sets it
                // again whenever no summary line arrived.
                bool isError = true;
                string sInput;
                if (P.Start())
                {
                    // A non-zero ProcessId is what Abort and PauseResume treat as a running job. It
                    // goes back to 0 when the job completes.
                    mediaTask.ProcessId = P.Id;
                    sReaderSO = P.StandardOutput;
                    sReaderSE = P.StandardError; bool suc = false;
                    // ReadLine returns null only once the encoder closes stderr, so this loop
                    // spans the whole run.
                    while ((sInput = sReaderSE.ReadLine()) != null)
                    {
                        sLstErrors.Add(sInput);
                        if (sInput.Contains("Duration: "))
                        {
                            // For "  Duration: 01:02:03.45, start: 0.0" ExtractDuration returns
                            // 1*3600 + 2*60 + 3 = 3723 seconds.
                            duration = ExtractDuration(sInput);
                            OnFoundDurationFire(duration, mediaTask);
                        }
                        else if (sInput.Contains("bitrate="))
                        {
                            isError = false;
                            position = ExtractPosition(sInput);
                            OnProgressFire(position, mediaTask);
                        }
                        else if (sInput.Contains("video:") && sInput.Contains("audio:") &&
                                sInput.Contains("global headers:"))
                        {
                            isError = false;
                            // The summary line means the encode finished, so position jumps to the
                            // full duration and the final progress event reports 100 percent when
                            // a duration is known.
                            position = duration;
                            suc = true;
                            OnProgressFire(position, mediaTask);
                            OnCompletedFire(position, mediaTask, ProcessState.Completed);
                        }
                    }
                    // Reached only after stderr is exhausted; reading first keeps the encoder from
                    // blocking on a full stderr pipe.
                    P.WaitForExit();
                    // Without the summary line the job is an error, unless Abort stopped it. The
                    // message passed on is then always "Unidentified Error!", which also guarantees
                    // the list is non-empty.
                    if (!suc)
                    {
                        isError = true;
                        sLstErrors.Add("Unidentified Error!");
                    }
                    if (isError && mediaTask.ProcessState != ProcessState.Stopped)
                    {
                        // OnErrorFire deletes the partial output and stores the message;
                        // OnCompletedFire then writes Error again and clears ProcessId.
                        OnErrorFire(sLstErrors[sLstErrors.Count - 1], mediaTask);
                        OnCompletedFire(position, mediaTask, ProcessState.Error);
                    }
                }                
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine("From ffmpeg: " + e.Message);
                // A job whose encoder cannot be started ends in Error. Nothing else here is a failed
                // job: the worker aborted when the application exits leaves a completed job as it is.
                if (e is Win32Exception)
                {
                    OnErrorFire(e.Message, mediaTask);
                    OnCompletedFire(position, mediaTask, ProcessState.Error);
                }
            }            
            finally
            {
                // Readers are closed whether the run succeeded, failed or threw.
                if (sReaderSO != null) { sReaderSO.Close(); }
                if (sReaderSE != null) { sReaderSE.Close(); }
            }
               
        }
        /// <summary>
        /// Kills the current job's encoder if it has a ProcessId, waits for it, and deletes its
        /// partial output. Then resets the counters and raises a progress event at 0 and a
        /// completed event with Stopped, on the caller's thread. The events are raised even when
        /// mtItem is null or no job is running. Failures to find or kill the process or delete the
        /// file are only traced.
        /// </summary>
        public void Abort(MediaTask mtItem)
        {     
            if (mtItem != null && mtItem.ProcessId != 0)
            { 
                try
                {
                    Process P = Process.GetProcessById(mediaTask.ProcessId);
                    // Stopped before the kill, so the worker does not report the killed encoder as
                    // an error.
                    mediaTask.ProcessState = ProcessState.Stopped;
                    P.Kill();                    
                    // Waiting for the exit lets the encoder release the output file before it is
                    // deleted.
                    P.WaitForExit();
                    File.Delete(mediaTask.OutputFileName);
                }
                catch (System.Exception ex)
                {
                    System.Diagnostics.Trace.WriteLine(ex.Message);
                }
            }
            duration = 0; position = 0;
            // ProcessId and state are reset here as well, so they are cleared even when the kill
            // failed or no process was running.
            if (mtItem != null && mediaTask != null)
            {
                mediaTask.ProcessId = 0;
                mediaTask.ProcessState = ProcessState.Stopped;
            }
            OnProgressFire(position, mediaTask);
            OnCompletedFire(position, mediaTask, ProcessState.Stopped);
        }
        /// <summary>
        /// Toggles the current job: a Started task is suspended and becomes Paused, any other state
        /// resumes and becomes Started, followed by a progress event. The state is written to
        /// mtItem, but the process is found through the mediaTask field, and nothing happens once
        /// its ProcessId is 0.
        /// </summary>
        internal void PauseResume(ref MediaTask mtItem)
        {
            if (mediaTask.ProcessId == 0) return;
            if (mtItem.ProcessState == ProcessState.Started)
            {
                SuspendProcess(mediaTask.ProcessId);
                mtItem.ProcessState = ProcessState.Paused;
                OnProgressFire(position, mediaTask);
            }
            else
            {
                ResumeProcess(mediaTask.ProcessId);
                mtItem.ProcessState = ProcessState.Started;
                OnProgressFire(position, mediaTask);
            }

        }
        
        #region Control Methood

        /// <summary>
        /// Win32 thread functions: each thread of the encoder is opened with suspend/resume rights,
        /// suspended or resumed, and its handle closed.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern IntPtr OpenThread(ThreadAccess dwDesiredAccess, bool bInheritHandle, uint dwThreadId);
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern uint SuspendThread(IntPtr hThread);
        [DllImport("kernel32.dll")]
        private static extern int ResumeThread(IntPtr hThread);
        [DllImport("kernel32.dll")]
        private static extern bool CloseHandle(IntPtr hObject);

        /// <summary>
        /// Opens, suspends and closes each thread of the process in turn. A process that no longer
        /// exists makes it return quietly; if a thread cannot be opened, the loop stops there and
        /// the remaining threads are not suspended. Win32 keeps a suspend count per thread, so each
        /// suspend needs one resume; PauseResume alternates the two calls.
        /// </summary>
        private void SuspendProcess(int PID)
        {
            Process P;
            try
            {
                P = Process.GetProcessById(PID);
            }
            catch { return; }            
            if (P.ProcessName == string.Empty) return;
            foreach (ProcessThread T in P.Threads)
            {
                IntPtr pOpenThread = OpenThread(ThreadAccess.SUSPEND_RESUME, false, (uint)T.Id);
                if (pOpenThread == IntPtr.Zero) { break; };
                SuspendThread(pOpenThread);
                CloseHandle(pOpenThread);
            }
        }
        /// <summary>
        /// Same loop as SuspendProcess, but GetProcessById is not wrapped, so a process that is no
        /// longer running raises ArgumentException to the caller.
        /// </summary>
        public void ResumeProcess(int PID)
        {
            Process P = Process.GetProcessById(PID);
            if (P.ProcessName == string.Empty) return;
            foreach (ProcessThread T in P.Threads)
            {
                IntPtr pOpenThread = OpenThread(ThreadAccess.SUSPEND_RESUME, false, (uint)T.Id);
                if (pOpenThread == IntPtr.Zero) { break; };
                ResumeThread(pOpenThread);
                CloseHandle(pOpenThread);
            }
        }

        #endregion
        /// <summary>
        /// EncoderT.exe in the References.Encoder folder beside the application executable, as a
        /// full path; recomputed on each read.
        /// </summary>
        public static string FileNameConverter
        {
            get
            {
                string encoderPath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "References.Encoder");
                return Path.GetFullPath(Path.Combine(encoderPath, "EncoderT.exe"));

            }
        }
        
        /// <summary>
        /// Runs the encoder synchronously to write one frame, taken "second" seconds into the
        /// task's source file, into a new temp file. Returns that path, or an empty string when
        /// starting or running the encoder throws.
        /// </summary>
        public static string ExtractScreenshotFileName(MediaTask mtItem, int second)
        {
            string screenshotFileName = string.Empty;
            try
            {
                string screenshotFile = System.IO.Path.GetTempFileName();
                // For second 5 and source movie.avi this builds -i "movie.avi" -y -r 1 -f image2
                // -ss 5 -t 1 "<temp file>".
                string ffmpegCommand = string.Format("-i \"{0}\" -y -r 1 -f image2 -ss {1} -t 1 \"{2}\"", mtItem.MIFile.Path, second, screenshotFile);

                ProcessStartInfo pSI = new ProcessStartInfo(FileNameConverter, ffmpegCommand);
                pSI.CreateNoWindow = true;
                pSI.ErrorDialog = false;
                pSI.UseShellExecute = false;
                pSI.RedirectStandardError = true;
                pSI.RedirectStandardInput = true;
                pSI.RedirectStandardOutput = true;
                Process P = new Process();
                P.StartInfo = pSI;
                try
                {
                    if (P.Start())
                    {
                        // stderr is read to its end first, so the encoder never blocks on a full
                        // pipe. Then waits with no timeout.
                        P.StandardError.ReadToEnd();
                        P.WaitForExit();
                        if (File.Exists(screenshotFile))
                        {
                            screenshotFileName = screenshotFile;
                        }
                        P.Close();
                    }
                }
                catch { }
            }
            catch { }
            return screenshotFileName;
        }
        /// <summary>
        /// Returns the frame at "second" as an Image held in memory, deletes the temp file, and
        /// returns the _NoImage resource when no frame could be read.
        /// </summary>
        public static Image ExtractScreenshot(MediaTask mtItem, int second)
        {
            Image image = null;
            Image imageTmp = null;
            string screenshotFile = ExtractScreenshotFileName(mtItem, second);
            try
            {
                // GetTempFileName has already created the file, so it exists even if the encoder
                // wrote nothing; an empty file makes FromFile throw, and the catch leads to the
                // fallback image.
                if (File.Exists(screenshotFile))
                {
                    // Image.FromFile keeps the file locked until disposed. Copying the image into
                    // memory lets the temp file be deleted below. The MemoryStream is left open,
                    // and rewound, because the image returned by FromStream reads from it.
                    imageTmp = Image.FromFile(screenshotFile);
                    System.IO.Stream stream = new System.IO.MemoryStream();
                    // A failed Save is ignored; FromStream on the empty stream then throws, and
                    // the outer catch leads to the fallback image.
                    try { imageTmp.Save(stream, imageTmp.RawFormat); }
                    catch { }
                    imageTmp.Dispose();
                    stream.Position = 0;
                    image = Image.FromStream(stream);
                }
            }
            catch { }
            // The temp file is removed on every path, including after a failed read.
            if (File.Exists(screenshotFile))
            {
                try { File.Delete(screenshotFile); }
                catch { }
            }
            if (image == null) image = evteTec.Properties.Resources._NoImage;
            return image;
        }
        #endregion

        #region OnProgress Event
        /// <summary>
        /// Each add removes the handler first, so subscribing the same delegate twice still calls
        /// it only once per event. OnFoundDuration, OnCompleted and OnError use the same pattern.
        /// </summary>
        public event OnProgressDelegate OnProgress
        {
            add { this.onProgress -= value; this.onProgress += value; }
            remove { this.onProgress -= value; }
        }
        private event OnProgressDelegate onProgress;
        /// <summary>
        /// Stores the given value as the current position, copies duration and position into the
        /// task when there is one, then passes position, duration and percentage to the handlers.
        /// </summary>
        protected virtual void OnProgressFire(int currentProgress, MediaTask mtItem)
        {
            this.position = currentProgress;
            if (mtItem != null)
            {
                mtItem.ProgressMax = duration;
                mtItem.ProgressValue = position;
            }
            if (null != this.onProgress)
            {
                this.onProgress(this.Position, this.Duration, this.PositionPct, mtItem);
            }
        }
        #endregion

        #region OnFoundDuration Event
        public event OnProgressDelegate OnFoundDuration
        {
            add { this.onFoundDuration -= value; this.onFoundDuration += value; }
            remove { this.onFoundDuration -= value; }
        }
        private event OnProgressDelegate onFoundDuration;
        /// <summary>
        /// Stores the duration and mirrors both counters into the task before notifying; mtItem
        /// must not be null here.
        /// </summary>
        protected virtual void OnFoundDurationFire(int secs, MediaTask mtItem)
        {
            this.duration = secs;
            mtItem.ProgressMax = duration;
            mtItem.ProgressValue = position;
            if (null != this.onFoundDuration)
            {
                this.onFoundDuration(this.Position, this.Duration, this.PositionPct, mtItem);
            }
        }
        #endregion

        #region OnCompleted Event
        public event OnProgressDelegate OnCompleted
        {
            add { this.onCompleted -= value; this.onCompleted += value; }
            remove { this.onCompleted -= value; }
        }
        private event OnProgressDelegate onCompleted;
        /// <summary>
        /// The secs argument overwrites duration, so Abort, which passes position 0, leaves
        /// Duration and PositionPct at 0. Clearing ProcessId here is what ends the job for Abort
        /// and PauseResume.
        /// </summary>
        protected virtual void OnCompletedFire(int secs, MediaTask mtItem, ProcessState processState)
        {
            this.duration = secs;
            if (mtItem != null)
            {
                mtItem.ProgressMax   = duration;
                mtItem.ProgressValue = position;
                mtItem.ProcessState  = processState;
                mtItem.ProcessId     = 0;
            }
            if (null != this.onCompleted)
            {
                this.onCompleted(this.Position, this.Duration, this.PositionPct, mtItem);
            }
        }
        #endregion

        #region OnError Event
        private event OnErrorDelegate onError;
        public event OnErrorDelegate OnError
        {
            add { this.onError -= value; this.onError += value; }
            remove { this.onError -= value; }
        }
        /// <summary>
        /// Deletes any partial output, marks the task Error and stores the message in ProcessError
        /// before notifying handlers; mtItem must not be null.
        /// </summary>
        protected virtual void OnErrorFire(string errStr, MediaTask mtItem)
        {
            if (File.Exists(mtItem.OutputFileName))
            {
                try { File.Delete(mtItem.OutputFileName); }
                catch { }
            }
            mtItem.ProcessState     = ProcessState.Error;
            mtItem.ProgressMax      = duration;
            mtItem.ProgressValue    = position;
            mtItem.ProcessError     = errStr;
            if (null != this.onError)
            {
                this.onError(errStr, mtItem);
            }
        }
        #endregion

        #region - Variables -
        /// <summary>
        /// Duration and position of the current job in whole seconds, as parsed from encoder
        /// output; written by the worker thread and by Abort and PauseResume on the caller's
        /// thread.
        /// </summary>
        [XmlIgnore]
        private int     duration            = 0;
        private int     position            = 0;
        public int Duration
        {
            get { return duration; }
        }
        public int Position
        {
            get { return position; }
        }
        /// <summary>
        /// Decimal percentage of position over duration, 0 while no duration is known so nothing is
        /// divided by zero. Example: position 45 of 180 gives 25.
        /// </summary>
        public decimal PositionPct
        {
            get
            {
                decimal positionPCT = new decimal(0);
                if (duration != 0) { positionPCT = (decimal.Divide(position, duration) * 100); }
                return positionPCT;
            }
        }
        #endregion
        #region Extract Methods
        /// <summary>
        /// Expects "hh:mm:ss" at the start of the text between "Duration: " and the first comma,
        /// and reads fixed character positions; a part that is not a number counts as 0. A line
        /// without a comma, or with a shorter value such as "N/A", throws inside and yields
        /// Position+1 instead.
        /// </summary>
        private int ExtractDuration(string str)
        {
            int totalSeconds = 0;
            try
            {
                str = str.Replace("Duration: ", "");
                str = str.Remove(str.IndexOf(","));
                str = str.Trim();
                string seconds = str.Substring(6, 2);
                string minutes = str.Substring(3, 2);
                string hours   = str.Substring(0, 2);
                int.TryParse(seconds, out totalSeconds);
                int mins; int.TryParse(minutes, out mins);
                totalSeconds += mins * 60;
                int hrs; int.TryParse(hours, out hrs);
                totalSeconds += hrs * 60 * 60;
            }
            catch { totalSeconds = Position+1; }
            return totalSeconds;
        }
        /// <summary>
        /// Reads the value after the last '=' before "bitrate=" and drops its final three
        /// characters, then reads what is left as whole seconds or as hours:minutes:seconds. So
        /// "time=12.34 bitrate=" gives 12 and "time=00:01:02.34" gives 62. Exceptions propagate
        /// to ConvertIt.
        /// </summary>
        private int ExtractPosition(string str)
        {
            int position = 0;
            str = str.Remove(str.IndexOf("bitrate="));
            str = str.Substring(str.LastIndexOf("="));
            str = str.Remove(0, 1).Trim();
            str = str.Remove(str.Length - 3);
            foreach (string part in str.Split(':'))
            {
                int value; int.TryParse(part, out value);
                position = position * 60 + value;
            }
            // A position past the known duration raises the duration, so PositionPct stays at or
            // below 100.
            if (position > Duration) duration = position;            
            return position;
        }
        #endregion
    }
}
