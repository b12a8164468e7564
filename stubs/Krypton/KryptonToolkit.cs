// Stand-in for the Krypton toolkit (ComponentFactory.Krypton.Toolkit), which no registry serves:
// plain Windows Forms controls with only the members elteNo's files use.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public enum PaletteModeManager { Office2007Black }
    public enum PaletteMode { Global }
    public enum PaletteBackStyle { HeaderSecondary, ButtonListRibbon }
    public enum PaletteState { Normal }
    public enum PaletteContentStyle { ButtonCustom1 }
    public enum LabelStyle { }
    public enum ButtonStyle { Standalone }

    /// <summary>
    /// A plain palette of system colours. The player's seek bar sets its panels apart by style:
    /// a dark track (52), its filled part in the highlight colour (56), the strip around it (66).
    /// The other panel styles the files use keep a panel's own colour; the rest get the window colour.
    /// </summary>
    public class PaletteProfessionalSystem
    {
        /// <summary>
        /// Here every style maps to a fixed system colour and state is ignored, unlike Krypton,
        /// whose palette gives colours that depend on both the style and the state.
        /// </summary>
        public Color GetBackColor1(PaletteBackStyle style, PaletteState state)
        {
            switch ((int)style)
            {
                case 52: return SystemColors.ControlDark;
                case 56: return SystemColors.Highlight;
                case 48: case 66: case (int)PaletteBackStyle.HeaderSecondary: return SystemColors.Control;
                default: return SystemColors.Window;
            }
        }

        public Color GetContentShortTextColor1(PaletteContentStyle style, PaletteState state)
        {
            return SystemColors.WindowText;
        }
    }

    public class KryptonManager : Component
    {
        private static readonly PaletteProfessionalSystem currentGlobalPalette = new PaletteProfessionalSystem();

        public KryptonManager(IContainer container)
        {
            container.Add(this);
        }

        public PaletteModeManager GlobalPaletteMode { get; set; }

        public static PaletteProfessionalSystem CurrentGlobalPalette
        {
            get { return currentGlobalPalette; }
        }
    }

    /// <summary>
    /// Here this is a plain Form with the system's own frame, unlike Krypton's form, which paints
    /// its own caption and border.
    /// </summary>
    public class KryptonForm : Form
    {
    }

    public class KryptonPanel : Panel, ISupportInitialize
    {
        public PaletteMode PaletteMode { get; set; }
        private PaletteBackStyle panelBackStyle;

        public PaletteBackStyle PanelBackStyle
        {
            get { return panelBackStyle; }
            // The palette colour is copied into BackColor once, when the style is set, unlike
            // Krypton's panel, which paints its background from the palette.
            set { panelBackStyle = value; BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(value, PaletteState.Normal); }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>
    /// Text, ExtraText and Image of a label or button; Text is the control's own Text.
    /// </summary>
    public class LabelValues
    {
        private readonly Control owner;

        public LabelValues(Control owner)
        {
            this.owner = owner;
        }

        public string Text { get { return owner.Text; } set { owner.Text = value; } }
        public string ExtraText { get; set; }
        public Image Image { get; set; }
    }

    public class ButtonImageStates
    {
        public Image ImageCheckedNormal { get; set; }
        public Image ImageCheckedPressed { get; set; }
        public Image ImageCheckedTracking { get; set; }
    }

    public class ButtonValues : LabelValues
    {
        public ButtonValues(Control owner) : base(owner) { }

        public ButtonImageStates ImageStates { get; } = new ButtonImageStates();
    }

    public class KryptonLabel : Label
    {
        public KryptonLabel()
        {
            AutoSize = true;
            Values = new LabelValues(this);
        }

        public LabelStyle LabelStyle { get; set; }
        public PaletteMode PaletteMode { get; set; }
        public LabelValues Values { get; }
    }

    /// <summary>
    /// A command shared by buttons and menu items: they follow its Enabled and show its
    /// ImageSmall, and a click on them raises Execute.
    /// </summary>
    public class KryptonCommand : Component
    {
        private bool enabled = true;
        private Image imageSmall;

        public event EventHandler Execute;
        public event EventHandler Changed;

        public string Text { get; set; }
        public string ExtraText { get; set; }
        public string TextLine1 { get; set; }
        public string TextLine2 { get; set; }
        public Image ImageLarge { get; set; }

        public Image ImageSmall
        {
            get { return imageSmall; }
            set { imageSmall = value; Changed?.Invoke(this, EventArgs.Empty); }
        }

        public bool Enabled
        {
            get { return enabled; }
            set
            {
                if (enabled != value)
                {
                    enabled = value;
                    Changed?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        public void PerformExecute()
        {
            Execute?.Invoke(this, EventArgs.Empty);
        }
    }

    public class KryptonButton : Button
    {
        private KryptonCommand command;

        public KryptonButton()
        {
            Values = new ButtonValues(this);
        }

        public ButtonStyle ButtonStyle { get; set; }
        public PaletteMode PaletteMode { get; set; }
        public ButtonValues Values { get; }

        public KryptonCommand KryptonCommand
        {
            get { return command; }
            set
            {
                if (command != null) command.Changed -= Command_Changed;
                command = value;
                if (command != null) command.Changed += Command_Changed;
                Command_Changed(this, EventArgs.Empty);
            }
        }

        private void Command_Changed(object sender, EventArgs e)
        {
            if (command != null)
            {
                Enabled = command.Enabled;
                Image = command.ImageSmall;
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (command != null) command.PerformExecute();
        }
    }

    public abstract class KryptonContextMenuItemBase : Component
    {
    }

    public class KryptonContextMenu : Component
    {
        public List<KryptonContextMenuItemBase> Items { get; } = new List<KryptonContextMenuItemBase>();
        public PaletteMode PaletteMode { get; set; }
        public object Tag { get; set; }
    }

    public class KryptonContextMenuHeading : KryptonContextMenuItemBase
    {
        public string Text { get; set; }
        public string ExtraText { get; set; }
        public Color ImageTransparentColor { get; set; }
    }

    public class KryptonContextMenuItems : KryptonContextMenuItemBase
    {
        public List<KryptonContextMenuItemBase> Items { get; } = new List<KryptonContextMenuItemBase>();
    }

    public class KryptonContextMenuItem : KryptonContextMenuItemBase
    {
        public string Text { get; set; }
        public Color ImageTransparentColor { get; set; }
        public KryptonCommand KryptonCommand { get; set; }

        /// <summary>
        /// Here Enabled and Image can only be read, and only come from the command, unlike Krypton,
        /// where both can also be set on the item itself.
        /// </summary>
        public bool Enabled
        {
            get { return KryptonCommand == null || KryptonCommand.Enabled; }
        }

        public Image Image
        {
            get { return KryptonCommand == null ? null : KryptonCommand.ImageSmall; }
        }
    }
}
