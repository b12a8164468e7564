// Stand-in for the Krypton ribbon (ComponentFactory.Krypton.Ribbon), which no registry serves:
// a bar along the top of the form with the application button's image at its left.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace ComponentFactory.Krypton.Ribbon
{
    public class RibbonAppButton
    {
        public Image AppButtonImage { get; set; }
    }

    public class KryptonRibbon : Control, ISupportInitialize
    {
        public KryptonRibbon()
        {
            Dock = DockStyle.Top;
            BackColor = SystemColors.ControlDark;
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public PaletteMode PaletteMode { get; set; }
        public RibbonAppButton RibbonAppButton { get; } = new RibbonAppButton();
        public string SelectedContext { get; set; }
        public object SelectedTab { get; set; }

        public void BeginInit() { }

        public void EndInit() { Invalidate(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Image image = RibbonAppButton.AppButtonImage;
            if (image != null)
                e.Graphics.DrawImage(image, 4, 4, image.Width, image.Height);
        }
    }
}
