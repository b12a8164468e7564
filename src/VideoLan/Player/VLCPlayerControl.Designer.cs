namespace VideoLan.Player
{
    partial class VLCPlayerControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cmdSnaphshotFalse = new ComponentFactory.Krypton.Toolkit.KryptonCommand();
            this.mnuNavigationMode = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.kryptonContextMenuHeading1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuHeading();
            this.kryptonContextMenuItems2 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.kryptonContextMenuItem3 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuItem4 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuItem5 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonManager1 = new ComponentFactory.Krypton.Toolkit.KryptonManager(this.components);
            this.mnuPlayer = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.kryptonContextMenuHeading2 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuHeading();
            this.kryptonContextMenuItems1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.kryptonContextMenuItem1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.cmdPlay_Play = new ComponentFactory.Krypton.Toolkit.KryptonCommand();
            this.kryptonContextMenuItem2 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.cmdPlay_Pause = new ComponentFactory.Krypton.Toolkit.KryptonCommand();
            this.kryptonContextMenuItem6 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.cmdPlay_Stop = new ComponentFactory.Krypton.Toolkit.KryptonCommand();
            this.kryptonContextMenuHeading3 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuHeading();
            this.kryptonContextMenuItems3 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.kryptonContextMenuItem7 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.cmdPlay_FirstFrame = new ComponentFactory.Krypton.Toolkit.KryptonCommand();
            this.kryptonContextMenuItem8 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.cmdPlay_PrevFrame = new ComponentFactory.Krypton.Toolkit.KryptonCommand();
            this.kryptonContextMenuItem9 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.cmdPlay_NextFrame = new ComponentFactory.Krypton.Toolkit.KryptonCommand();
            this.kryptonContextMenuItem10 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.cmdPlay_LastFrame = new ComponentFactory.Krypton.Toolkit.KryptonCommand();
            this.kryptonContextMenuHeading4 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuHeading();
            this.kryptonContextMenuItems4 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.kryptonContextMenuItem11 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuHeading5 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuHeading();
            this.kryptonContextMenuItems5 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.kryptonContextMenuItem12 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuItem13 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuItem14 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.tmrProgressRefresh = new System.Windows.Forms.Timer(this.components);
            this.toolTipPlayer = new System.Windows.Forms.ToolTip(this.components);
            this.lblProgressText = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.btnLastFrame = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnFirstFrame = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnStop = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnPause = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnPlay = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.pnlPlayerContainer = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.pnlPlayer = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.pnlPlayerSpace = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.pnlTop = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.pnlPlayerProgressBack = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.imgProgressArrow = new System.Windows.Forms.PictureBox();
            this.pnlMovieProgressBack = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.pnlMovieProgressValue = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.pnlBottom = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            ((System.ComponentModel.ISupportInitialize)(this.pnlPlayerContainer)).BeginInit();
            this.pnlPlayerContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlPlayer)).BeginInit();
            this.pnlPlayer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlPlayerSpace)).BeginInit();
            this.pnlPlayerSpace.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).BeginInit();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlPlayerProgressBack)).BeginInit();
            this.pnlPlayerProgressBack.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgProgressArrow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlMovieProgressBack)).BeginInit();
            this.pnlMovieProgressBack.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlMovieProgressValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdSnaphshotFalse
            // 
            this.cmdSnaphshotFalse.ExtraText = "Save snapshot of just video";
            this.cmdSnaphshotFalse.ImageLarge = null;
            this.cmdSnaphshotFalse.ImageSmall = null;
            this.cmdSnaphshotFalse.Text = "Save snapshot of just video";
            this.cmdSnaphshotFalse.TextLine1 = "Save snapshot of just video";
            this.cmdSnaphshotFalse.TextLine2 = "";
            // 
            // mnuNavigationMode
            // 
            this.mnuNavigationMode.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuHeading1,
            this.kryptonContextMenuItems2});
            this.mnuNavigationMode.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.mnuNavigationMode.Tag = null;
            // 
            // kryptonContextMenuHeading1
            // 
            this.kryptonContextMenuHeading1.ExtraText = "";
            this.kryptonContextMenuHeading1.ImageTransparentColor = System.Drawing.Color.Empty;
            this.kryptonContextMenuHeading1.Text = "Select Player Mode";
            // 
            // kryptonContextMenuItems2
            // 
            this.kryptonContextMenuItems2.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItem3,
            this.kryptonContextMenuItem4,
            this.kryptonContextMenuItem5});
            // 
            // kryptonContextMenuItem3
            // 
            this.kryptonContextMenuItem3.ImageTransparentColor = System.Drawing.Color.Empty;
            this.kryptonContextMenuItem3.Text = "Movie";
            // 
            // kryptonContextMenuItem4
            // 
            this.kryptonContextMenuItem4.ImageTransparentColor = System.Drawing.Color.Empty;
            this.kryptonContextMenuItem4.Text = "Scene";
            // 
            // kryptonContextMenuItem5
            // 
            this.kryptonContextMenuItem5.ImageTransparentColor = System.Drawing.Color.Empty;
            this.kryptonContextMenuItem5.Text = "Hotspot";
            // 
            // kryptonManager1
            // 
            this.kryptonManager1.GlobalPaletteMode = ComponentFactory.Krypton.Toolkit.PaletteModeManager.Office2007Black;
            // 
            // mnuPlayer
            // 
            this.mnuPlayer.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuHeading2,
            this.kryptonContextMenuItems1,
            this.kryptonContextMenuHeading3,
            this.kryptonContextMenuItems3,
            this.kryptonContextMenuHeading4,
            this.kryptonContextMenuItems4,
            this.kryptonContextMenuHeading5,
            this.kryptonContextMenuItems5});
            this.mnuPlayer.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.mnuPlayer.Tag = null;
            // 
            // kryptonContextMenuHeading2
            // 
            this.kryptonContextMenuHeading2.ExtraText = "";
            this.kryptonContextMenuHeading2.ImageTransparentColor = System.Drawing.Color.Empty;
            this.kryptonContextMenuHeading2.Text = "Playing";
            // 
            // kryptonContextMenuItems1
            // 
            this.kryptonContextMenuItems1.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItem1,
            this.kryptonContextMenuItem2,
            this.kryptonContextMenuItem6});
            // 
            // kryptonContextMenuItem1
            // 
            this.kryptonContextMenuItem1.ImageTransparentColor = System.Drawing.Color.Empty;
            this.kryptonContextMenuItem1.KryptonCommand = this.cmdPlay_Play;
            this.kryptonContextMenuItem1.Text = "Menu Item";
            // 
            // cmdPlay_Play
            // 
            this.cmdPlay_Play.ExtraText = "";
            this.cmdPlay_Play.ImageLarge = global::VideoLan.Player.Properties.Resources.Play_32;
            this.cmdPlay_Play.ImageSmall = global::VideoLan.Player.Properties.Resources.Play_Play;
            this.cmdPlay_Play.Text = "Play";
            this.cmdPlay_Play.TextLine1 = "";
            this.cmdPlay_Play.TextLine2 = "";
            this.cmdPlay_Play.Execute += new System.EventHandler(this.cmdPlay_Play_Execute);
            // 
            // kryptonContextMenuItem2
            // 
            this.kryptonContextMenuItem2.ImageTransparentColor = System.Drawing.Color.Empty;
            this.kryptonContextMenuItem2.KryptonCommand = this.cmdPlay_Pause;
            this.kryptonContextMenuItem2.Text = "Menu Item";
            // 
            // cmdPlay_Pause
            // 
            this.cmdPlay_Pause.ExtraText = "";
            this.cmdPlay_Pause.ImageLarge = null;
            this.cmdPlay_Pause.ImageSmall = global::VideoLan.Player.Properties.Resources.Play_Pause;
            this.cmdPlay_Pause.Text = "Pause";
            this.cmdPlay_Pause.TextLine1 = "";
            this.cmdPlay_Pause.TextLine2 = "";
            this.cmdPlay_Pause.Execute += new System.EventHandler(this.cmdPlay_Pause_Execute);
            // 
            // kryptonContextMenuItem6
            // 
            this.kryptonContextMenuItem6.ImageTransparentColor = System.Drawing.Color.Empty;
            this.kryptonContextMenuItem6.KryptonCommand = this.cmdPlay_Stop;
            this.kryptonContextMenuItem6.Text = "Menu Item";
            // 
            // cmdPlay_Stop
            // 
            this.cmdPlay_Stop.ExtraText = "";
            this.cmdPlay_Stop.ImageLarge = null;
            this.cmdPlay_Stop.ImageSmall = global::VideoLan.Player.Properties.Resources.Play_Stop;
            this.cmdPlay_Stop.Text = "Stop";
            this.cmdPlay_Stop.TextLine1 = "";
            this.cmdPlay_Stop.TextLine2 = "";
            this.cmdPlay_Stop.Execute += new System.EventHandler(this.cmdPlay_Stop_Execute);
            // 
            // kryptonContextMenuHeading3
            // 
            this.kryptonContextMenuHeading3.ExtraText = "";
            this.kryptonContextMenuHeading3.ImageTransparentColor = System.Drawing.Color.Empty;
            this.kryptonContextMenuHeading3.Text = "Navigation";
            // 
            // kryptonContextMenuItems3
            // 
            this.kryptonContextMenuItems3.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItem7,
            this.kryptonContextMenuItem8,
            this.kryptonContextMenuItem9,
            this.kryptonContextMenuItem10});
            // 
            // kryptonContextMenuItem7
            // 
            this.kryptonContextMenuItem7.ImageTransparentColor = System.Drawing.Color.Empty;
            this.kryptonContextMenuItem7.KryptonCommand = this.cmdPlay_FirstFrame;
            this.kryptonContextMenuItem7.Text = "Menu Item";
            // 
            // cmdPlay_FirstFrame
            // 
            this.cmdPlay_FirstFrame.ExtraText = "";
            this.cmdPlay_FirstFrame.ImageLarge = null;
            this.cmdPlay_FirstFrame.ImageSmall = global::VideoLan.Player.Properties.Resources.Play_FirstFrame;
            this.cmdPlay_FirstFrame.Text = "First Frame";
            this.cmdPlay_FirstFrame.TextLine1 = "";
            this.cmdPlay_FirstFrame.TextLine2 = "";
            this.cmdPlay_FirstFrame.Execute += new System.EventHandler(this.cmdPlay_FirstFrame_Execute);
            // 
            // kryptonContextMenuItem8
            // 
            this.kryptonContextMenuItem8.ImageTransparentColor = System.Drawing.Color.Empty;
            this.kryptonContextMenuItem8.KryptonCommand = this.cmdPlay_PrevFrame;
            this.kryptonContextMenuItem8.Text = "Menu Item";
            // 
            // cmdPlay_PrevFrame
            // 
            this.cmdPlay_PrevFrame.ExtraText = "";
            this.cmdPlay_PrevFrame.ImageLarge = null;
            this.cmdPlay_PrevFrame.ImageSmall = global::VideoLan.Player.Properties.Resources.Play_PrevFrame;
            this.cmdPlay_PrevFrame.Text = "Previous Frame";
            this.cmdPlay_PrevFrame.TextLine1 = "";
            this.cmdPlay_PrevFrame.TextLine2 = "";
            // 
            // kryptonContextMenuItem9
            // 
            this.kryptonContextMenuItem9.ImageTransparentColor = System.Drawing.Color.Empty;
            this.kryptonContextMenuItem9.KryptonCommand = this.cmdPlay_NextFrame;
            this.kryptonContextMenuItem9.Text = "Menu Item";
            // 
            // cmdPlay_NextFrame
            // 
            this.cmdPlay_NextFrame.ExtraText = "";
            this.cmdPlay_NextFrame.ImageLarge = null;
            this.cmdPlay_NextFrame.ImageSmall = global::VideoLan.Player.Properties.Resources.Play_NextFrame;
            this.cmdPlay_NextFrame.Text = "Next Frame";
            this.cmdPlay_NextFrame.TextLine1 = "";
            this.cmdPlay_NextFrame.TextLine2 = "";
            // 
            // kryptonContextMenuItem10
            // 
            this.kryptonContextMenuItem10.ImageTransparentColor = System.Drawing.Color.Empty;
            this.kryptonContextMenuItem10.KryptonCommand = this.cmdPlay_LastFrame;
            this.kryptonContextMenuItem10.Text = "Menu Item";
            // 
            // cmdPlay_LastFrame
            // 
            this.cmdPlay_LastFrame.ExtraText = "";
            this.cmdPlay_LastFrame.ImageLarge = null;
            this.cmdPlay_LastFrame.ImageSmall = global::VideoLan.Player.Properties.Resources.Play_LastFrame;
            this.cmdPlay_LastFrame.Text = "Last Frame";
            this.cmdPlay_LastFrame.TextLine1 = "";
            this.cmdPlay_LastFrame.TextLine2 = "";
            this.cmdPlay_LastFrame.Execute += new System.EventHandler(this.cmdPlay_LastFrame_Execute);
            // 
            // kryptonContextMenuHeading4
            // 
            this.kryptonContextMenuHeading4.ExtraText = "";
            this.kryptonContextMenuHeading4.ImageTransparentColor = System.Drawing.Color.Empty;
            this.kryptonContextMenuHeading4.Text = "Full Screen";
            // 
            // kryptonContextMenuItems4
            // 
            this.kryptonContextMenuItems4.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItem11});
            // 
            // kryptonContextMenuItem11
            // 
            this.kryptonContextMenuItem11.ImageTransparentColor = System.Drawing.Color.Empty;
            this.kryptonContextMenuItem11.Text = "Menu Item";
            // 
            // kryptonContextMenuHeading5
            // 
            this.kryptonContextMenuHeading5.ExtraText = "";
            this.kryptonContextMenuHeading5.ImageTransparentColor = System.Drawing.Color.Empty;
            this.kryptonContextMenuHeading5.Text = "Player Mode";
            // 
            // kryptonContextMenuItems5
            // 
            this.kryptonContextMenuItems5.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItem12,
            this.kryptonContextMenuItem13,
            this.kryptonContextMenuItem14});
            // 
            // kryptonContextMenuItem12
            // 
            this.kryptonContextMenuItem12.ImageTransparentColor = System.Drawing.Color.Empty;
            this.kryptonContextMenuItem12.Text = "Menu Item";
            // 
            // kryptonContextMenuItem13
            // 
            this.kryptonContextMenuItem13.ImageTransparentColor = System.Drawing.Color.Empty;
            this.kryptonContextMenuItem13.Text = "Menu Item";
            // 
            // kryptonContextMenuItem14
            // 
            this.kryptonContextMenuItem14.ImageTransparentColor = System.Drawing.Color.Empty;
            this.kryptonContextMenuItem14.Text = "Menu Item";
            // 
            // tmrProgressRefresh
            // 
            this.tmrProgressRefresh.Interval = 200;
            this.tmrProgressRefresh.Tick += new System.EventHandler(this.tmrProgressRefresh_Tick);
            // 
            // lblProgressText
            // 
            this.lblProgressText.LabelStyle = (ComponentFactory.Krypton.Toolkit.LabelStyle)2;
            this.lblProgressText.Location = new System.Drawing.Point(0, 1);
            this.lblProgressText.Name = "lblProgressText";
            this.lblProgressText.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.lblProgressText.Size = new System.Drawing.Size(133, 19);
            this.lblProgressText.TabIndex = 1;
            this.lblProgressText.Text = "00:00:00.00 / 00:00:00.00";
            this.toolTipPlayer.SetToolTip(this.lblProgressText, "Current / Total time");
            this.lblProgressText.Values.ExtraText = "";
            this.lblProgressText.Values.Image = null;
            this.lblProgressText.Values.Text = "00:00:00.00 / 00:00:00.00";
            // 
            // btnLastFrame
            // 
            this.btnLastFrame.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLastFrame.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.btnLastFrame.KryptonCommand = this.cmdPlay_LastFrame;
            this.btnLastFrame.Location = new System.Drawing.Point(369, 3);
            this.btnLastFrame.Name = "btnLastFrame";
            this.btnLastFrame.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.btnLastFrame.Size = new System.Drawing.Size(24, 22);
            this.btnLastFrame.TabIndex = 6;
            this.toolTipPlayer.SetToolTip(this.btnLastFrame, "Skip to end of video");
            this.btnLastFrame.Values.ExtraText = "";
            this.btnLastFrame.Values.Image = null;
            this.btnLastFrame.Values.ImageStates.ImageCheckedNormal = null;
            this.btnLastFrame.Values.ImageStates.ImageCheckedPressed = null;
            this.btnLastFrame.Values.ImageStates.ImageCheckedTracking = null;
            this.btnLastFrame.Values.Text = "";
            // 
            // btnFirstFrame
            // 
            this.btnFirstFrame.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFirstFrame.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.btnFirstFrame.KryptonCommand = this.cmdPlay_FirstFrame;
            this.btnFirstFrame.Location = new System.Drawing.Point(344, 3);
            this.btnFirstFrame.Name = "btnFirstFrame";
            this.btnFirstFrame.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.btnFirstFrame.Size = new System.Drawing.Size(24, 22);
            this.btnFirstFrame.TabIndex = 3;
            this.toolTipPlayer.SetToolTip(this.btnFirstFrame, "Rewind to start of video");
            this.btnFirstFrame.Values.ExtraText = "";
            this.btnFirstFrame.Values.Image = null;
            this.btnFirstFrame.Values.ImageStates.ImageCheckedNormal = null;
            this.btnFirstFrame.Values.ImageStates.ImageCheckedPressed = null;
            this.btnFirstFrame.Values.ImageStates.ImageCheckedTracking = null;
            this.btnFirstFrame.Values.Text = "";
            // 
            // btnStop
            // 
            this.btnStop.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.btnStop.KryptonCommand = this.cmdPlay_Stop;
            this.btnStop.Location = new System.Drawing.Point(52, 3);
            this.btnStop.Name = "btnStop";
            this.btnStop.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.btnStop.Size = new System.Drawing.Size(24, 22);
            this.btnStop.TabIndex = 2;
            this.toolTipPlayer.SetToolTip(this.btnStop, "Stop");
            this.btnStop.Values.ExtraText = "";
            this.btnStop.Values.Image = null;
            this.btnStop.Values.ImageStates.ImageCheckedNormal = null;
            this.btnStop.Values.ImageStates.ImageCheckedPressed = null;
            this.btnStop.Values.ImageStates.ImageCheckedTracking = null;
            this.btnStop.Values.Text = "";
            // 
            // btnPause
            // 
            this.btnPause.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.btnPause.KryptonCommand = this.cmdPlay_Pause;
            this.btnPause.Location = new System.Drawing.Point(28, 3);
            this.btnPause.Name = "btnPause";
            this.btnPause.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.btnPause.Size = new System.Drawing.Size(24, 22);
            this.btnPause.TabIndex = 1;
            this.toolTipPlayer.SetToolTip(this.btnPause, "Pause");
            this.btnPause.Values.ExtraText = "";
            this.btnPause.Values.Image = null;
            this.btnPause.Values.ImageStates.ImageCheckedNormal = null;
            this.btnPause.Values.ImageStates.ImageCheckedPressed = null;
            this.btnPause.Values.ImageStates.ImageCheckedTracking = null;
            this.btnPause.Values.Text = "";
            // 
            // btnPlay
            // 
            this.btnPlay.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.btnPlay.KryptonCommand = this.cmdPlay_Play;
            this.btnPlay.Location = new System.Drawing.Point(4, 3);
            this.btnPlay.Name = "btnPlay";
            this.btnPlay.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.btnPlay.Size = new System.Drawing.Size(24, 22);
            this.btnPlay.TabIndex = 0;
            this.toolTipPlayer.SetToolTip(this.btnPlay, "Play");
            this.btnPlay.Values.ExtraText = "";
            this.btnPlay.Values.Image = null;
            this.btnPlay.Values.ImageStates.ImageCheckedNormal = null;
            this.btnPlay.Values.ImageStates.ImageCheckedPressed = null;
            this.btnPlay.Values.ImageStates.ImageCheckedTracking = null;
            this.btnPlay.Values.Text = "";
            // 
            // pnlPlayerContainer
            // 
            this.pnlPlayerContainer.Controls.Add(this.pnlPlayer);
            this.pnlPlayerContainer.Controls.Add(this.pnlPlayerProgressBack);
            this.pnlPlayerContainer.Controls.Add(this.pnlBottom);
            this.pnlPlayerContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPlayerContainer.Location = new System.Drawing.Point(0, 0);
            this.pnlPlayerContainer.Name = "pnlPlayerContainer";
            this.pnlPlayerContainer.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.pnlPlayerContainer.PanelBackStyle = (ComponentFactory.Krypton.Toolkit.PaletteBackStyle)52;
            this.pnlPlayerContainer.Size = new System.Drawing.Size(397, 246);
            this.pnlPlayerContainer.TabIndex = 1;
            // 
            // pnlPlayer
            // 
            this.pnlPlayer.Controls.Add(this.pnlPlayerSpace);
            this.pnlPlayer.Controls.Add(this.pnlTop);
            this.pnlPlayer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPlayer.Location = new System.Drawing.Point(0, 0);
            this.pnlPlayer.Name = "pnlPlayer";
            this.pnlPlayer.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.pnlPlayer.PanelBackStyle = (ComponentFactory.Krypton.Toolkit.PaletteBackStyle)52;
            this.pnlPlayer.Size = new System.Drawing.Size(397, 204);
            this.pnlPlayer.TabIndex = 3;
            // 
            // pnlPlayerSpace
            // 
            this.pnlPlayerSpace.Controls.Add(this.pictureBox);
            this.pnlPlayerSpace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPlayerSpace.Location = new System.Drawing.Point(0, 20);
            this.pnlPlayerSpace.Name = "pnlPlayerSpace";
            this.pnlPlayerSpace.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.pnlPlayerSpace.PanelBackStyle = (ComponentFactory.Krypton.Toolkit.PaletteBackStyle)52;
            this.pnlPlayerSpace.Size = new System.Drawing.Size(397, 184);
            this.pnlPlayerSpace.TabIndex = 2;
            // 
            // pictureBox
            // 
            this.pictureBox.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox.Image = global::VideoLan.Player.Properties.Resources._NoImage;
            this.pictureBox.Location = new System.Drawing.Point(0, 0);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(397, 184);
            this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox.TabIndex = 0;
            this.pictureBox.TabStop = false;
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.lblProgressText);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.pnlTop.PanelBackStyle = (ComponentFactory.Krypton.Toolkit.PaletteBackStyle)48;
            this.pnlTop.Size = new System.Drawing.Size(397, 20);
            this.pnlTop.TabIndex = 1;
            // 
            // pnlPlayerProgressBack
            // 
            this.pnlPlayerProgressBack.Controls.Add(this.imgProgressArrow);
            this.pnlPlayerProgressBack.Controls.Add(this.pnlMovieProgressBack);
            this.pnlPlayerProgressBack.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlPlayerProgressBack.Location = new System.Drawing.Point(0, 204);
            this.pnlPlayerProgressBack.Name = "pnlPlayerProgressBack";
            this.pnlPlayerProgressBack.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.pnlPlayerProgressBack.PanelBackStyle = (ComponentFactory.Krypton.Toolkit.PaletteBackStyle)66;
            this.pnlPlayerProgressBack.Size = new System.Drawing.Size(397, 14);
            this.pnlPlayerProgressBack.TabIndex = 2;
            // 
            // imgProgressArrow
            // 
            this.imgProgressArrow.BackColor = System.Drawing.Color.Transparent;
            this.imgProgressArrow.Image = global::VideoLan.Player.Properties.Resources.Play_ArrowOrange12;
            this.imgProgressArrow.InitialImage = null;
            this.imgProgressArrow.Location = new System.Drawing.Point(244, 1);
            this.imgProgressArrow.Name = "imgProgressArrow";
            this.imgProgressArrow.Size = new System.Drawing.Size(6, 12);
            this.imgProgressArrow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imgProgressArrow.TabIndex = 1;
            this.imgProgressArrow.TabStop = false;
            this.imgProgressArrow.MouseMove += new System.Windows.Forms.MouseEventHandler(this.imgProgressArrow_MouseMove);
            this.imgProgressArrow.MouseDown += new System.Windows.Forms.MouseEventHandler(this.imgProgressArrow_MouseDown);
            this.imgProgressArrow.MouseUp += new System.Windows.Forms.MouseEventHandler(this.imgProgressArrow_MouseUp);
            // 
            // pnlMovieProgressBack
            // 
            this.pnlMovieProgressBack.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlMovieProgressBack.Controls.Add(this.pnlMovieProgressValue);
            this.pnlMovieProgressBack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlMovieProgressBack.Enabled = false;
            this.pnlMovieProgressBack.Location = new System.Drawing.Point(4, 4);
            this.pnlMovieProgressBack.Name = "pnlMovieProgressBack";
            this.pnlMovieProgressBack.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.pnlMovieProgressBack.PanelBackStyle = (ComponentFactory.Krypton.Toolkit.PaletteBackStyle)52;
            this.pnlMovieProgressBack.Size = new System.Drawing.Size(389, 6);
            this.pnlMovieProgressBack.TabIndex = 0;
            this.pnlMovieProgressBack.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlMovieProgress_MouseDown);
            // 
            // pnlMovieProgressValue
            // 
            this.pnlMovieProgressValue.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlMovieProgressValue.Location = new System.Drawing.Point(0, 0);
            this.pnlMovieProgressValue.Name = "pnlMovieProgressValue";
            this.pnlMovieProgressValue.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.pnlMovieProgressValue.PanelBackStyle = (ComponentFactory.Krypton.Toolkit.PaletteBackStyle)56;
            this.pnlMovieProgressValue.Size = new System.Drawing.Size(100, 6);
            this.pnlMovieProgressValue.TabIndex = 0;
            this.pnlMovieProgressValue.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlMovieProgress_MouseDown);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btnLastFrame);
            this.pnlBottom.Controls.Add(this.btnFirstFrame);
            this.pnlBottom.Controls.Add(this.btnStop);
            this.pnlBottom.Controls.Add(this.btnPause);
            this.pnlBottom.Controls.Add(this.btnPlay);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 218);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Global;
            this.pnlBottom.PanelBackStyle = (ComponentFactory.Krypton.Toolkit.PaletteBackStyle)48;
            this.pnlBottom.Size = new System.Drawing.Size(397, 28);
            this.pnlBottom.TabIndex = 0;
            // 
            // VLCPlayerControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlPlayerContainer);
            this.Name = "VLCPlayerControl";
            this.Size = new System.Drawing.Size(397, 246);
            ((System.ComponentModel.ISupportInitialize)(this.pnlPlayerContainer)).EndInit();
            this.pnlPlayerContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlPlayer)).EndInit();
            this.pnlPlayer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlPlayerSpace)).EndInit();
            this.pnlPlayerSpace.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).EndInit();
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlPlayerProgressBack)).EndInit();
            this.pnlPlayerProgressBack.ResumeLayout(false);
            this.pnlPlayerProgressBack.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgProgressArrow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlMovieProgressBack)).EndInit();
            this.pnlMovieProgressBack.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlMovieProgressValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public ComponentFactory.Krypton.Toolkit.KryptonCommand cmdSnaphshotFalse;
        public ComponentFactory.Krypton.Toolkit.KryptonContextMenu mnuNavigationMode;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuHeading kryptonContextMenuHeading1;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems kryptonContextMenuItems2;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem kryptonContextMenuItem3;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem kryptonContextMenuItem4;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem kryptonContextMenuItem5;
        public ComponentFactory.Krypton.Toolkit.KryptonCommand cmdPlay_LastFrame;
        public ComponentFactory.Krypton.Toolkit.KryptonCommand cmdPlay_NextFrame;
        public ComponentFactory.Krypton.Toolkit.KryptonCommand cmdPlay_PrevFrame;
        public ComponentFactory.Krypton.Toolkit.KryptonCommand cmdPlay_FirstFrame;
        public ComponentFactory.Krypton.Toolkit.KryptonCommand cmdPlay_Stop;
        public ComponentFactory.Krypton.Toolkit.KryptonCommand cmdPlay_Pause;
        public ComponentFactory.Krypton.Toolkit.KryptonCommand cmdPlay_Play;
        private ComponentFactory.Krypton.Toolkit.KryptonManager kryptonManager1;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenu mnuPlayer;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuHeading kryptonContextMenuHeading2;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems kryptonContextMenuItems1;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem kryptonContextMenuItem1;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem kryptonContextMenuItem2;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem kryptonContextMenuItem6;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuHeading kryptonContextMenuHeading3;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems kryptonContextMenuItems3;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem kryptonContextMenuItem7;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem kryptonContextMenuItem8;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem kryptonContextMenuItem9;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem kryptonContextMenuItem10;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuHeading kryptonContextMenuHeading4;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems kryptonContextMenuItems4;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem kryptonContextMenuItem11;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuHeading kryptonContextMenuHeading5;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems kryptonContextMenuItems5;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem kryptonContextMenuItem12;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem kryptonContextMenuItem13;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem kryptonContextMenuItem14;
        private System.Windows.Forms.Timer tmrProgressRefresh;
        private System.Windows.Forms.ToolTip toolTipPlayer;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel pnlPlayerContainer;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel pnlPlayer;
        public ComponentFactory.Krypton.Toolkit.KryptonPanel pnlPlayerSpace;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel pnlTop;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblProgressText;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel pnlPlayerProgressBack;
        private System.Windows.Forms.PictureBox imgProgressArrow;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel pnlMovieProgressBack;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel pnlMovieProgressValue;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel pnlBottom;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnLastFrame;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnFirstFrame;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnStop;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnPause;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnPlay;
        private System.Windows.Forms.PictureBox pictureBox;
    }
}
