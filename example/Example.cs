// Converts a media file with FFmpegEncoderWrapper, printing each event it gets, then opens a form
// holding a VLCPlayerControl with the output loaded.   Usage: mono Example.exe INPUT OUTPUT
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using evteTec;
using VideoLan.Player;

static class Example
{
    [STAThread]
    static int Main(string[] args)
    {
        if (args.Length != 2)
        {
            Console.Error.WriteLine("usage: mono Example.exe INPUT OUTPUT");
            return 2;
        }
        // The encoder runs in its own folder, so the task carries full paths.
        MediaTask task = new MediaTask();
        task.MIFile.Path = Path.GetFullPath(args[0]);
        task.OutputFileName = Path.GetFullPath(args[1]);
        task.ProcessArguments = string.Format("-y -i \"{0}\" \"{1}\"", task.MIFile.Path, task.OutputFileName);

        ManualResetEvent completed = new ManualResetEvent(false);
        FFmpegEncoderWrapper encoder = new FFmpegEncoderWrapper();
        encoder.OnFoundDuration += (position, duration, pct, t) => Console.WriteLine("OnFoundDuration: {0} s", duration);
        encoder.OnProgress += (position, duration, pct, t) => Console.WriteLine("OnProgress: {0} / {1} s ({2:0.#} %)", position, duration, pct);
        encoder.OnError += (error, t) => Console.WriteLine("OnError: {0}", error);
        encoder.OnCompleted += (position, duration, pct, t) => { Console.WriteLine("OnCompleted: {0}", t.ProcessState); completed.Set(); };
        encoder.Start(task);
        completed.WaitOne();
        if (task.ProcessState != ProcessState.Completed) return 1;

        MediaTask output = new MediaTask();
        output.MIFile.Path = task.OutputFileName;
        Form form = new Form();
        form.Text = Path.GetFileName(task.OutputFileName);
        form.ClientSize = new System.Drawing.Size(397, 246);
        VLCPlayerControl player = new VLCPlayerControl();
        player.Dock = DockStyle.Fill;
        form.Controls.Add(player);
        // The player draws into its panel's window, which exists once the form is shown.
        form.Shown += (sender, e) => player.MediaTask = output;
        Application.Run(form);
        return 0;
    }
}
