// Stand-in for an older .NET wrapper of libVLC (namespace VideoLan), which no registry serves. It hands
// the work on to NuGet's LibVLCSharp over Debian's libvlc, with only the members VLCPlayerControl calls.
// Times and lengths are in microseconds, as the control reads them.
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using LibVLCSharp.Shared;

namespace VideoLan
{
    /// <summary>
    /// libVLC's states, in libVLC's order.
    /// </summary>
    public enum VlcState
    {
        VLC_NOTHING,
        VLC_OPENING,
        VLC_BUFFERING,
        VLC_PLAYING,
        VLC_PAUSED,
        VLC_STOPPED,
        VLC_ENDED,
        VLC_ERROR
    }

    public class PausableChangedEventArgs : EventArgs { }
    public class PositionChangedEventArgs : EventArgs { }
    public class SeekableChangedEventArgs : EventArgs { }

    public class TimeChangedEventArgs : EventArgs
    {
        public TimeChangedEventArgs(long time) { Time = time; }
        public long Time { get; private set; }
    }

    public class StateChangedEventArgs : EventArgs
    {
        public StateChangedEventArgs(VlcState newState) { NewState = newState; }
        public VlcState NewState { get; private set; }
    }

    public class VideoLanClient : IDisposable
    {
        private readonly LibVLC libVLC;

        /// <summary>
        /// path is the Windows folder of libVLC; on Linux libvlc comes from Debian's packages.
        /// </summary>
        public VideoLanClient(string path)
        {
            Core.Initialize();
            libVLC = new LibVLC("--aout=adummy");
        }

        /// <summary>
        /// A player that draws into the window behind handle (an X11 window id under Mono). libVLC on Windows
        /// draws in a window of its own that it makes inside handle, above that window's other children, while
        /// it has a video output; Debian's libvlc draws straight into the X11 window, under its children. So
        /// the video gets such a child window here, shown while libVLC has a video output.
        /// </summary>
        public VlcMediaPlayer NewMediaPlayer(IntPtr handle)
        {
            MediaPlayer player = new MediaPlayer(libVLC);
            Panel video = new Panel { Dock = DockStyle.Fill, BackColor = Color.Black, Visible = false };
            Control.FromHandle(handle).Controls.Add(video);
            video.BringToFront();
            player.XWindow = (uint)video.Handle.ToInt64();
            player.Vout += (s, e) =>
            {
                if (video.IsHandleCreated && !video.IsDisposed)
                    video.BeginInvoke(new Action(() => video.Visible = e.Count > 0));
            };
            return new VlcMediaPlayer(player);
        }

        /// <summary>
        /// The media is parsed here, so its Length is known when this returns.
        /// </summary>
        public VlcMedia NewMedia(string path)
        {
            Media media = new Media(libVLC, path, FromType.FromPath);
            Task.Run(() => media.Parse(MediaParseOptions.ParseLocal)).Wait();
            return new VlcMedia(media);
        }

        public void Dispose()
        {
            libVLC.Dispose();
        }
    }

    public class VlcMedia : IDisposable
    {
        internal readonly Media Media;

        internal VlcMedia(Media media)
        {
            Media = media;
        }

        public string MRL { get { return Media.Mrl; } }
        public VlcState State { get { return (VlcState)Media.State; } }

        /// <summary>
        /// In microseconds; 0 while unknown.
        /// </summary>
        public long Length { get { return Media.Duration > 0 ? Media.Duration * 1000 : 0; } }

        public void Dispose()
        {
            Media.Dispose();
        }
    }

    /// <summary>
    /// Events come on libVLC's threads.
    /// </summary>
    public class VlcMediaPlayer : IDisposable
    {
        private readonly MediaPlayer player;

        public event EventHandler<PausableChangedEventArgs> PausableChanged;
        public event EventHandler<PositionChangedEventArgs> PositionChanged;
        public event EventHandler<SeekableChangedEventArgs> SeekableChanged;
        public event EventHandler<TimeChangedEventArgs> TimeChanged;
        public event EventHandler<StateChangedEventArgs> StateChanged;

        internal VlcMediaPlayer(MediaPlayer player)
        {
            this.player = player;
            player.PausableChanged += (s, e) => PausableChanged?.Invoke(this, new PausableChangedEventArgs());
            player.PositionChanged += (s, e) => PositionChanged?.Invoke(this, new PositionChangedEventArgs());
            player.SeekableChanged += (s, e) => SeekableChanged?.Invoke(this, new SeekableChangedEventArgs());
            player.TimeChanged += (s, e) => TimeChanged?.Invoke(this, new TimeChangedEventArgs(e.Time * 1000));
            player.NothingSpecial += (s, e) => OnStateChanged(VlcState.VLC_NOTHING);
            player.Opening += (s, e) => OnStateChanged(VlcState.VLC_OPENING);
            player.Playing += (s, e) => OnStateChanged(VlcState.VLC_PLAYING);
            player.Paused += (s, e) => OnStateChanged(VlcState.VLC_PAUSED);
            player.Stopped += (s, e) => OnStateChanged(VlcState.VLC_STOPPED);
            player.EndReached += (s, e) => OnStateChanged(VlcState.VLC_ENDED);
            player.EncounteredError += (s, e) => OnStateChanged(VlcState.VLC_ERROR);
        }

        private void OnStateChanged(VlcState state)
        {
            StateChanged?.Invoke(this, new StateChangedEventArgs(state));
        }

        public void Load(VlcMedia media)
        {
            player.Media = media.Media;
        }

        public void Play() { player.Play(); }
        public void Pause() { player.SetPause(true); }
        public void Stop() { player.Stop(); }

        /// <summary>
        /// From 0 to 1.
        /// </summary>
        public float Position { get { return player.Position; } set { player.Position = value; } }
        public bool CanPause { get { return player.CanPause; } }

        public void Dispose()
        {
            player.Dispose();
        }
    }
}
