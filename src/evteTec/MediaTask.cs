using System;
using System.Drawing;
using MediaInfoProvider;

namespace evteTec
{
    /// <summary>
    /// NotStarted is zero, so a new task does not read as Started.
    /// </summary>
    public enum ProcessState
    {
        NotStarted = 0,
        Started,
        Paused,
        Stopped,
        Completed,
        Error
    }

    public delegate void OnProgressDelegate(int position, int duration, decimal positionPct, MediaTask mtItem);
    public delegate void OnErrorDelegate(string error, MediaTask mtItem);

    /// <summary>
    /// One encoder job: the input (MIFile.Path), the output file and the encoder's command line,
    /// with the state and progress the encoder wrapper writes back.
    /// </summary>
    public class MediaTask
    {
        public MediaTask()
        {
        }

        private MediaInfoFile miFile = new MediaInfoFile();
        public MediaInfoFile MIFile { get { return miFile; } set { miFile = value; } }
        private string outputFileName = string.Empty;
        public string OutputFileName { get { return outputFileName; } set { outputFileName = value; } }
        private string processArguments = string.Empty;
        public string ProcessArguments { get { return processArguments; } set { processArguments = value; } }
        private int processId = 0;
        public int ProcessId { get { return processId; } set { processId = value; } }
        private ProcessState processState = ProcessState.NotStarted;
        public ProcessState ProcessState { get { return processState; } set { processState = value; } }
        private int progressMax = 0;
        public int ProgressMax { get { return progressMax; } set { progressMax = value; } }
        private int progressValue = 0;
        public int ProgressValue { get { return progressValue; } set { progressValue = value; } }
        private string processError = string.Empty;
        public string ProcessError { get { return processError; } set { processError = value; } }
        private Image screenShot = null;
        public Image ScreenShot { get { return screenShot; } set { screenShot = value; } }
    }
}
