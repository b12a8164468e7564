/*
 * Embeds a VLC media player in a Krypton-styled WinForms control, with play, pause, stop, first-
 * and last-frame commands, a "current / total" time label and a draggable progress bar. Init
 * builds the client and a player bound to the pnlPlayerSpace window and subscribes to its events;
 * assigning MediaTask or FileName then loads a media item, and the command handlers drive the
 * player. The position field, held in microseconds, is written by the TimeChanged event and by
 * PositionPct and read by the timer, which redraws the label and bar. State changes are marshalled
 * onto the UI thread and set PlayerState, which decides which commands are enabled.
 */
using ComponentFactory.Krypton.Toolkit;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using VideoLan.Player.Properties;

namespace VideoLan.Player
{
    /// <summary>
    ///     http://forum.videolan.org/viewtopic.php?p=313068#313068
    /// </summary>
    public partial class VLCPlayerControl : UserControl
    {

        #region "ctor/init"
        /// <summary>
        /// Only builds the controls and draws the empty progress display; the client and player
        /// stay null until Init is called.
        /// </summary>
        public VLCPlayerControl()
        {
            InitializeComponent();
            PlayerInit();
        }
        /// <summary>
        /// Shared by the constructor and Init: refreshes the progress area from the current movie,
        /// or to zeros when none is loaded.
        /// </summary>
        private void PlayerInit()
        {
            // The arrow sits at y=1 in the 14-pixel progress strip; the drag handler keeps this
            // Top and moves it horizontally only.
            this.imgProgressArrow.Top = 1;
            this.TrackingEnable(this.SeekingEnabled);
            this.PositionShow();

            // With debug set to true, as it is initialized, this call is skipped here; the
            // commands still get enabled by the next state change or load.
            if (!debug)
                EnableControls();
        }
        /// <summary>
        /// Resetting PlayerState to VLC_NOTHING runs EnableControls, so Play and Pause reflect a
        /// fresh player.
        /// </summary>
        public void Init()
        {
            // init the player
            this.PlayerState = VlcState.VLC_NOTHING;

            // The client and player are created only when missing, so calling Init again reuses
            // them and does not subscribe the handlers twice.
            if (vlc == null)
                vlc = new VideoLanClient(this.vlcPath);

            if (vlcMediaPlayer == null)
            {
                // Passing the panel's window handle makes the player draw its video into
                // pnlPlayerSpace.
                vlcMediaPlayer = vlc.NewMediaPlayer(pnlPlayerSpace.Handle);
                // subscribe to events
                vlcMediaPlayer.PausableChanged += new EventHandler<PausableChangedEventArgs>(vlcMediaPlayer_PausableChanged);
                vlcMediaPlayer.PositionChanged += new EventHandler<PositionChangedEventArgs>(vlcMediaPlayer_PositionChanged);
                vlcMediaPlayer.SeekableChanged += new EventHandler<SeekableChangedEventArgs>(vlcMediaPlayer_SeekableChanged);
                vlcMediaPlayer.TimeChanged += new EventHandler<TimeChangedEventArgs>(vlcMediaPlayer_TimeChanged);
                vlcMediaPlayer.StateChanged += new EventHandler<StateChangedEventArgs>(vlcMediaPlayer_StateChanged);
            }

            PlayerInit();
        }
        /// <summary>
        /// Stops playback and detaches every handler before disposing the media and player, so no
        /// handler runs against a disposed player. Both are dropped, and Init then creates a new
        /// player; a file has to be assigned again.
        /// </summary>
        public void ReInit()
        {
            if (vlcMediaPlayer != null)
            {
                vlcMediaPlayer.Stop();
                vlcMediaPlayer.PausableChanged -= new EventHandler<PausableChangedEventArgs>(vlcMediaPlayer_PausableChanged);
                vlcMediaPlayer.PositionChanged -= new EventHandler<PositionChangedEventArgs>(vlcMediaPlayer_PositionChanged);
                vlcMediaPlayer.SeekableChanged -= new EventHandler<SeekableChangedEventArgs>(vlcMediaPlayer_SeekableChanged);
                vlcMediaPlayer.TimeChanged -= new EventHandler<TimeChangedEventArgs>(vlcMediaPlayer_TimeChanged);
                vlcMediaPlayer.StateChanged -= new EventHandler<StateChangedEventArgs>(vlcMediaPlayer_StateChanged);

                if (vlcMedia != null)
                    vlcMedia.Dispose();
                vlcMedia = null;
                // Clearing fileName means assigning the same path again after ReInit is not
                // skipped by the FileName setter's comparison.
                fileName = String.Empty;

                vlcMediaPlayer.Dispose();
                vlcMediaPlayer = null;
            }
            Init();
        }
        #endregion

        #region "Progress controls-------------------------------------------------------"
        /// <summary>
        /// The stored flag is value AND SeekingEnabled, so asking for tracking without a loaded
        /// movie leaves it off; the cursors and Enabled flags of the bar, fill and arrow are
        /// changed only when the request differs from the stored flag.
        /// </summary>
        private bool TrackingEnabled
        {
            get { return trackingEnabled; }
            set
            {
                if (value != this.trackingEnabled)
                {
                    this.trackingEnabled = (value && this.SeekingEnabled);
                    Cursor c = Cursors.Arrow;
                    if (this.trackingEnabled)
                    {
                        c = Cursors.Hand;
                    }
                    this.pnlMovieProgressBack.Cursor = c;
                    this.pnlMovieProgressValue.Cursor = c;
                    this.imgProgressArrow.Cursor = c;

                    // Disabling the three controls stops their mouse handlers from receiving
                    // clicks and drags.
                    this.pnlMovieProgressBack.Enabled = this.trackingEnabled;
                    this.pnlMovieProgressValue.Enabled = this.trackingEnabled;
                    this.imgProgressArrow.Enabled = this.trackingEnabled;
                }
            }
        }
        private void TrackingEnable(bool value)
        {
            this.TrackingEnabled = value;
        }

        /// <summary>
        /// Seeking is allowed exactly when a movie is loaded; the mouse handlers and
        /// TrackingEnabled both check it.
        /// </summary>
        public bool SeekingEnabled
        {
            get { return MovieLoaded; }
        }
        #endregion

        #region "Play controls-----------------------------------------------------------"
        /// <summary>
        ///     Get the VLC Client
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [XmlIgnore()]
        public VideoLanClient VLC
        {
            // Null until Init has run.
            get { return vlc; }
        }
        /// <summary>
        ///     Get the MediaPlayer
        /// </summary>
        public VlcMediaPlayer VlcMediaPlayer
        {
            // Null until Init has run, and again briefly while ReInit rebuilds it.
            get { return vlcMediaPlayer; }
        }
        [XmlIgnore()]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public evteTec.MediaTask MediaTask
        {
            get { return this.mediaTask; }
            set
            {
                // The path is loaded before the screenshot is shown, so a load failure still
                // leaves the task's screenshot displayed.
                if (this.mediaTask != value)
                {
                    this.mediaTask = value;
                    FileName = this.mediaTask.MIFile.Path;
                    this.pictureBox.Image = mediaTask.ScreenShot;
                }
            }
        }

        /// <summary>
        ///     The loaded moive
        /// </summary>
        [XmlIgnore()]
        private string FileName
        {
            // Returns the loaded media's MRL, falls back to the stored path only if reading the
            // MRL throws, and is empty while no media exists.
            get
            {
                string path = String.Empty;
                if (vlcMedia != null)
                {
                    try
                    {
                        path = vlcMedia.MRL;
                    }
                    catch { path = fileName; }
                }
                return path;
            }
            set
            {
                // Comparison ignores case and surrounding whitespace, so reassigning the same path
                // does not reload; value must not be null, as Trim is called on it outside the
                // try.
                if (value.Trim().ToLower() != this.fileName.Trim().ToLower())
                {
                    try
                    {
                        // Stopping first rewinds and pauses the current movie before its media is
                        // replaced.
                        cmdPlay_Stop_Execute(this.cmdPlay_Stop, new System.EventArgs());
                        if (vlcMedia != null)
                        {
                            try
                            {
                                this.VlcMedia.Dispose();
                            }
                            catch { }
                        }
                        // If Init has not run yet, vlc is null and this throws; the catch below
                        // then runs Init and assigns the path again, so the load still happens.
                        vlcMedia = vlc.NewMedia(value);
                        vlcMediaPlayer.Load(vlcMedia);
                        this.fileName = value;
                        this.TrackingEnable(this.SeekingEnabled);
                    }
                    catch
                    {
                        // On failure the client and player are disposed and rebuilt by Init, then
                        // the same path is assigned again, once: a retry that fails too is not
                        // retried. fileName is cleared first so that the comparison above lets the
                        // retry through.
                        this.fileName = String.Empty;
                        // fileNameRetrying blocks the nested FileName assignment below from
                        // retrying again; the finally clears it so a later assignment gets its own
                        // retry.
                        if (!fileNameRetrying)
                        {
                            fileNameRetrying = true;
                            try
                            {
                                if (vlcMediaPlayer != null)
                                    vlcMediaPlayer.Dispose();
                                if (vlc != null)
                                    vlc.Dispose();
                                vlcMediaPlayer = null;
                                vlc = null;
                                Init();
                                FileName = value;
                            }
                            finally { fileNameRetrying = false; }
                        }
                    }
                }

                // Runs whether the path changed, was skipped or failed to load.
                EnableControls();
            }
        }

        /// <summary>
        ///     Get the VLC media object
        /// </summary>
        public VlcMedia VlcMedia
        {
            get { return vlcMedia; }
        }
        /// <summary>
        ///     Get if the movie has been loaded
        /// </summary>
        public bool MovieLoaded
        {
            // A media item counts as loaded only when it exists, is not in the error state and
            // reports a non-zero length.
            get { return (vlcMedia != null && vlcMedia.State != VlcState.VLC_ERROR && vlcMedia.Length != 0); }
        }

        private void PositionShow()
        {
            this.PositionShowLabel();
            this.PositionShowTrack();
        }
        private void PositionShowLabel()
        {
            // Formats the cached Position and the Duration, both in seconds, as "current / total".
            this.lblProgressText.Text = string.Format("{0} / {1}", ToolsBag.ToTimeString(this.Position), ToolsBag.ToTimeString(this.Duration));
        }
        private void PositionShowTrack()
        {
            // With no duration the fill stays at zero width instead of dividing by zero. Example:
            // Position 30 s, Duration 120 s, bar width 389 gives 0.25 × 389 = 97.25, truncated to
            // 97 pixels.
            int scalingFactor = 0;
            if (this.Duration > 0)
                scalingFactor = (int)(this.Position / this.Duration * this.pnlMovieProgressBack.Width);
            pnlMovieProgressValue.Width = scalingFactor;
            // position arrow
            this.imgProgressArrow.Left = (this.pnlMovieProgressValue.Width - (imgProgressArrow.Width / 2) + this.pnlMovieProgressBack.Left);
        }
        /// <summary>
        /// Timer period in milliseconds for redrawing progress; the designer sets 200.
        /// </summary>
        public int IntervalProgress
        {
            get { return tmrProgressRefresh.Interval; }
            set { tmrProgressRefresh.Interval = value; }
        }

        /// <summary>
        /// Redraws from cached values only; it is switched on by cmdPlay_Play_Execute and nothing
        /// here switches it off.
        /// </summary>
        private void tmrProgressRefresh_Tick(object sender, EventArgs e)
        {
            PositionShow();
        }

        /// <summary>
        /// Stores the player's time raw; Position divides it by 1,000,000, so the field is treated
        /// as microseconds. Only the field is written here, and the UI reads it on the next timer
        /// tick.
        /// </summary>
        private void vlcMediaPlayer_TimeChanged(object sender, TimeChangedEventArgs e)
        {
            this.position = e.Time;
        }

        private void vlcMediaPlayer_SeekableChanged(object sender, SeekableChangedEventArgs e)
        {
        }

        private void vlcMediaPlayer_PositionChanged(object sender, PositionChangedEventArgs e)
        {
        }

        private void vlcMediaPlayer_PausableChanged(object sender, PausableChangedEventArgs e)
        {
        }

        private void vlcMediaPlayer_StateChanged(object sender, StateChangedEventArgs e)
        {
            if (!this.Disposing)
            {
                // When raised off the UI thread, the handler re-posts itself with the same
                // arguments through BeginInvoke, so the PlayerState setter, which touches
                // controls, runs on the UI thread.
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new EventHandler<StateChangedEventArgs>(vlcMediaPlayer_StateChanged), sender, e);
                }
                else
                {
                    try
                    {
                        this.PlayerState = e.NewState;
                    }
                    catch { }
                }
            }
        }

        public VlcState PlayerState
        {
            get { return this.playerState; }
            set
            {
                this.playerState = value;
                this.EnableControls();

                // When playback ends the media is reloaded, played for 100 ms, sought to 0 and
                // paused, leaving the movie ready at its start instead of ended; the sleep blocks
                // the UI thread for that time and any error is ignored.
                if (this.playerState == VlcState.VLC_ENDED)
                {
                    try
                    {
                        vlcMediaPlayer.Load(this.vlcMedia);
                        cmdPlay_Play_Execute(this, new EventArgs());
                        System.Threading.Thread.Sleep(100);
                        this.position = 0;
                        this.PositionPct = 0;
                        cmdPlay_Pause_Execute(this, new EventArgs());
                        this.PositionShow();
                    }
                    catch { }
                }
            }
        }
        /// <summary>
        /// Every command needs a loaded movie and an enabled control; Play is additionally off
        /// while playing and Pause while paused, and both are off in the error state.
        /// </summary>
        private void EnableControls()
        {
            // enable the buttons as appropirate
            bool bMovieLoaded = (this.MovieLoaded && this.Enabled);
            this.cmdPlay_FirstFrame.Enabled = bMovieLoaded;
            this.cmdPlay_LastFrame.Enabled = bMovieLoaded;
            this.cmdPlay_NextFrame.Enabled = bMovieLoaded;
            this.cmdPlay_PrevFrame.Enabled = bMovieLoaded;
            this.cmdPlay_Stop.Enabled = bMovieLoaded;

            this.cmdPlay_Play.Enabled = (bMovieLoaded && this.playerState != VlcState.VLC_ERROR && this.playerState != VlcState.VLC_PLAYING);
            this.cmdPlay_Pause.Enabled = (bMovieLoaded && this.playerState != VlcState.VLC_ERROR && this.playerState != VlcState.VLC_PAUSED);
        }

        /// <summary>
        ///     The playing position (percentage)
        /// </summary>
        public float PositionPct
        {
            // Takes a percentage from 0 to 100, while the player's Position is a fraction from 0
            // to 1. Example: 25 gives 0.25; with a 120 s duration the cache becomes 0.25 × 120 ×
            // 1,000,000 = 30,000,000, which Position reports as 30 s. Without a player the
            // exception is swallowed and the cache keeps its old value.
            set
            {
                try
                {
                    vlcMediaPlayer.Position = (value / 100f);
                    // Reads the player's position back rather than using value, so the cache
                    // matches what the player accepted.
                    this.position = (double)vlcMediaPlayer.Position * this.Duration * 1000 * 1000;
                }
                catch { }
            }
        }
        /// <summary>
        ///     The playing position (seconds)
        /// </summary>
        public double Position
        {
            // Converts the microsecond cache to seconds; between TimeChanged events it holds the
            // last seek or reported time.
            get
            {
                return this.position / 1000 / 1000;
            }
        }
        /// <summary>
        ///     Get the movie's duration (seconds)
        /// </summary>
        public double Duration
        {
            get
            {
                // Zero unless a movie is loaded, which keeps PositionShowTrack from dividing by
                // it.
                double dDur = 0;
                if (this.MovieLoaded)
                {
                    try
                    {
                        // Length is divided by 1,000,000 to give seconds, matching the microsecond
                        // scale of the position cache.
                        dDur = (this.vlcMedia.Length / 1000000); // secs
                    }
                    catch { }
                }
                return dDur;
            }
        }

        /// <summary>
        ///     Play the movie
        /// </summary>
        private void cmdPlay_Play_Execute(object sender, EventArgs e)
        {
            if (this.MovieLoaded)
            {
                try
                {
                    vlcMediaPlayer.Play();
                    // Starting the timer here is what makes the label and bar follow playback.
                    tmrProgressRefresh.Enabled = true;
                }
                catch (Exception x) { Trace.WriteLine(x.Message); }
            }
            this.EnableControls();
        }
        /// <summary>
        ///     Pause the movie
        /// </summary>
        private void cmdPlay_Pause_Execute(object sender, System.EventArgs e)
        {
            if (this.MovieLoaded)
            {
                try
                {
                    // Media that cannot pause is stopped instead.
                    if (vlcMediaPlayer.CanPause)
                    {
                        vlcMediaPlayer.Pause();
                    }
                    else
                    {
                        vlcMediaPlayer.Stop();
                    }
                }
                catch { }
            }

            EnableControls();
        }
        /// <summary>
        ///     Stop the movie
        /// </summary>
        private void cmdPlay_Stop_Execute(object sender, System.EventArgs e)
        {
            if (this.MovieLoaded)
            {
                try
                {
                    // Stop does not call the player's Stop: it rewinds to the first frame and
                    // pauses, so the media stays loaded.
                    this.cmdPlay_FirstFrame_Execute(sender, e);
                }
                catch { }
            }

            this.EnableControls();
        }
        /// <summary>
        ///     Find the First frame
        /// </summary>
        private void cmdPlay_FirstFrame_Execute(object sender, System.EventArgs e)
        {
            if (this.MovieLoaded)
            {
                try
                {
                    this.PositionPct = 0;
                    // The 100 ms wait comes between the seek and the pause; the pause is skipped
                    // when the state is already VLC_PAUSED.
                    System.Threading.Thread.Sleep(100);
                    if (this.playerState != VlcState.VLC_PAUSED)
                    {
                        if (vlcMediaPlayer.CanPause)
                        {
                            vlcMediaPlayer.Pause();
                        }
                        else
                        {
                            vlcMediaPlayer.Stop();
                        }
                    }
                }
                catch { }
            }

            this.EnableControls();
        }
        /// <summary>
        ///     Find the Last frame
        /// </summary>
        private void cmdPlay_LastFrame_Execute(object sender, System.EventArgs e)
        {
            if (this.MovieLoaded)
            {
                try
                {
                    // Seeks to 99.9% rather than the exact end: for a 120 s movie that is 0.999 ×
                    // 120 = 119.88 s.
                    this.PositionPct = 99.9f;
                    System.Threading.Thread.Sleep(100);
                    if (this.playerState != VlcState.VLC_PAUSED)
                    {
                        if (vlcMediaPlayer.CanPause)
                        {
                            vlcMediaPlayer.Pause();
                        }
                        else
                        {
                            vlcMediaPlayer.Stop();
                        }
                    }
                }
                catch { }
            }

            EnableControls();
        }

        /// <summary>
        ///     Play the movie
        /// </summary>
        public void Play_Play()
        {
            // The public Play_* wrappers pass the matching command as sender, the same path the
            // buttons and menu items take.
            this.cmdPlay_Play_Execute(this.cmdPlay_Play, new EventArgs());
        }
        /// <summary>
        ///     Pause the movie
        /// </summary>
        public void Play_Pause()
        {
            this.cmdPlay_Pause_Execute(this.cmdPlay_Pause, new EventArgs());
        }
        /// <summary>
        ///     Stop the movie
        /// </summary>
        public void Play_Stop()
        {
            this.cmdPlay_Stop_Execute(this.cmdPlay_Stop, new EventArgs());
        }
        /// <summary>
        ///     Find the First frame
        /// </summary>
        public void Play_FirstFrame()
        {
            this.cmdPlay_FirstFrame_Execute(this.cmdPlay_FirstFrame, new EventArgs());
        }
        /// <summary>
        ///     Find the Last Frame
        /// </summary>
        public void Play_LastFrame()
        {
            this.cmdPlay_LastFrame_Execute(this.cmdPlay_LastFrame, new EventArgs());
        }
        #endregion

        #region "Mouse Handlers"
        /// <summary>
        /// Wired to both the bar and its fill; the fill is docked left inside the bar, so e.X is
        /// the same offset from the bar's left edge. Example: a click at X=194 on a 389-pixel bar
        /// seeks to about 49.87%.
        /// </summary>
        private void pnlMovieProgress_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.SeekingEnabled)
            {
                this.PositionPct = ((float)e.X / (float)this.pnlMovieProgressBack.Width) * 100;
            }
        }

        private void imgProgressArrow_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.SeekingEnabled)
            {
                this.ProgressArrowMoving = true;
                // The grab point is kept in the arrow's own coordinates, so each move is measured
                // relative to where the arrow was picked up.
                this.ProgressArrowMovingMouseCoords = new System.Drawing.Point(e.X, e.Y);
            }
        }
        private void imgProgressArrow_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.SeekingEnabled)
            {
                this.ProgressArrowMoving = false;
                // Converts the dragged fill width back to a percentage: a 97-pixel fill on a
                // 389-pixel bar seeks to about 24.94%.
                this.PositionPct = ((float)this.pnlMovieProgressValue.Width / (float)this.pnlMovieProgressBack.Width) * 100;
            }
        }
        private void imgProgressArrow_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.SeekingEnabled)
            {
                if (this.ProgressArrowMoving)
                {
                    int iOffsetX = 0;
                    int iNewX = 0;
                    // The arrow moves by how far the pointer has drifted from the grab point
                    // inside the arrow.
                    iOffsetX = (e.X - this.ProgressArrowMovingMouseCoords.X);
                    iNewX = imgProgressArrow.Location.X + iOffsetX;
                    System.Drawing.Point arrowLocation = new System.Drawing.Point(iNewX, this.imgProgressArrow.Top);

                    int iMinX = 0;
                    int iMaxX = 0;
                    // Limits keep the arrow's centre on the bar: with Left 4, width 389 and a
                    // 6-pixel arrow the range is 1 to 390.
                    iMinX = (this.pnlMovieProgressBack.Left - imgProgressArrow.Width / 2);
                    iMaxX = (this.pnlMovieProgressBack.Left + this.pnlMovieProgressBack.Width - imgProgressArrow.Width / 2);
                    arrowLocation.X = Math.Max(iMinX, arrowLocation.X);
                    arrowLocation.X = Math.Min(iMaxX, arrowLocation.X);

                    this.imgProgressArrow.Location = arrowLocation;

                    pnlMovieProgressBack.SuspendLayout();
                    pnlMovieProgressValue.SuspendLayout();

                    // The inverse of PositionShowTrack: the fill ends at the arrow's centre, so an
                    // arrow at 98 gives 98 + 3 − 4 = 97 pixels.
                    pnlMovieProgressValue.Width = (this.imgProgressArrow.Left + (this.imgProgressArrow.Width / 2) - this.pnlMovieProgressBack.Left);

                    pnlMovieProgressValue.ResumeLayout();
                    pnlMovieProgressBack.ResumeLayout();
                }
            }
        }

        #endregion

        #region "Constants/Fields/Properties---------------------------------------------"
        /// <summary>
        /// When true, PlayerInit skips EnableControls.
        /// </summary>
        private bool debug = true;
        private bool trackingEnabled = false;
        /// <summary>
        /// Folder beside the executable, handed to the VideoLanClient constructor in Init.
        /// </summary>
        private string vlcPath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), @".\References.Player");
        private VideoLanClient vlc = null;
        private VlcMediaPlayer vlcMediaPlayer = null;
        [XmlIgnore()]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        private evteTec.MediaTask mediaTask = new evteTec.MediaTask();
        [XmlIgnore()]
        private string fileName = String.Empty;
        private bool fileNameRetrying = false;
        private VlcMedia vlcMedia = null;
        private VlcState playerState = VlcState.VLC_NOTHING;
        /// <summary>
        /// Cached playback time in microseconds, shared by TimeChanged, PositionPct, PlayerState
        /// and the progress drawing.
        /// </summary>
        private double position = 0;
        /// <summary>
        /// Set on arrow mouse-down and cleared on mouse-up; only while it is set does mouse-move
        /// drag the arrow.
        /// </summary>
        private bool ProgressArrowMoving = false;
        private System.Drawing.Point ProgressArrowMovingMouseCoords = new System.Drawing.Point(0, 0);
        #endregion

    }
}
