// Stand-in for the ProgressODoom progress-bar library, which no registry serves: a bar that paints
// its background, the filled share Value/Maximum, a border and its text, with only the members
// elteNo's ProgressBarEx uses.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ProgressODoom
{
    public enum GlossStyle { Simple }
    public enum ProgressType { Normal }

    /// <summary>
    /// A translucent gradient over the top PercentageCovered percent of the area, then its
    /// Successor.
    /// </summary>
    public class GradientGlossPainter
    {
        public int AlphaHigh { get; set; }
        public int AlphaLow { get; set; }
        public float Angle { get; set; }
        public Color Color { get; set; }
        public int PercentageCovered { get; set; }
        public GlossStyle Style { get; set; }
        public GradientGlossPainter Successor { get; set; }

        public void PaintGloss(Rectangle box, Graphics g)
        {
            Rectangle gloss = new Rectangle(box.X, box.Y, box.Width, box.Height * PercentageCovered / 100);
            if (gloss.Width > 0 && gloss.Height > 0)
            {
                using (LinearGradientBrush brush = new LinearGradientBrush(gloss, Color.FromArgb(AlphaHigh, Color), Color.FromArgb(AlphaLow, Color), Angle))
                {
                    g.FillRectangle(brush, gloss);
                }
            }
            if (Successor != null) Successor.PaintGloss(box, g);
        }
    }

    public class GradientBackgroundPainter
    {
        public Color TopColor { get; set; }
        public Color BottomColor { get; set; }
        public GradientGlossPainter GlossPainter { get; set; }

        public void PaintBackground(Rectangle box, Graphics g)
        {
            if (box.Width <= 0 || box.Height <= 0) return;
            using (LinearGradientBrush brush = new LinearGradientBrush(box, TopColor, BottomColor, 90F))
            {
                g.FillRectangle(brush, box);
            }
            if (GlossPainter != null) GlossPainter.PaintGloss(box, g);
        }
    }

    public class PlainBorderPainter
    {
        public enum PlainBorderStyle { Single }

        public Color Color { get; set; }
        public bool RoundedCorners { get; set; }
        public PlainBorderStyle Style { get; set; }

        public void PaintBorder(Rectangle box, Graphics g)
        {
            if (box.Width < 2 || box.Height < 2) return;
            Rectangle r = new Rectangle(box.X, box.Y, box.Width - 1, box.Height - 1);
            using (Pen pen = new Pen(Color))
            {
                if (RoundedCorners)
                {
                    // Cuts each corner by one pixel.
                    g.DrawLine(pen, r.Left + 1, r.Top, r.Right - 1, r.Top);
                    g.DrawLine(pen, r.Left + 1, r.Bottom, r.Right - 1, r.Bottom);
                    g.DrawLine(pen, r.Left, r.Top + 1, r.Left, r.Bottom - 1);
                    g.DrawLine(pen, r.Right, r.Top + 1, r.Right, r.Bottom - 1);
                }
                else
                {
                    g.DrawRectangle(pen, r);
                }
            }
        }
    }

    public class PlainProgressPainter
    {
        public Color Color { get; set; }
        public Color LeadingEdge { get; set; }
        public GradientGlossPainter GlossPainter { get; set; }
        public PlainBorderPainter ProgressBorderPainter { get; set; }

        public void PaintProgress(Rectangle box, Graphics g)
        {
            if (box.Width <= 0 || box.Height <= 0) return;
            using (SolidBrush brush = new SolidBrush(Color))
            {
                g.FillRectangle(brush, box);
            }
            using (Pen pen = new Pen(LeadingEdge))
            {
                g.DrawLine(pen, box.Right - 1, box.Top, box.Right - 1, box.Bottom - 1);
            }
            if (GlossPainter != null) GlossPainter.PaintGloss(box, g);
            if (ProgressBorderPainter != null) ProgressBorderPainter.PaintBorder(box, g);
        }
    }

    public class ProgressBarEx : Control
    {
        private int minimum = 0;
        private int maximum = 100;
        private int value = 0;
        private bool showPercentage = false;
        private int progressPadding = 0;
        private GradientBackgroundPainter backgroundPainter;
        private PlainBorderPainter borderPainter;
        private PlainProgressPainter progressPainter;

        public ProgressBarEx()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public int Minimum { get { return minimum; } set { minimum = value; Invalidate(); } }
        public int Maximum { get { return maximum; } set { maximum = value; Invalidate(); } }
        public int ProgressPadding { get { return progressPadding; } set { progressPadding = value; Invalidate(); } }
        public ProgressType ProgressType { get; set; }
        /// <summary>
        /// The three marquee settings are only stored, and ProgressType has no marquee value, so
        /// the bar never animates, unlike ProgressODoom, whose marquee types move a block across
        /// the bar.
        /// </summary>
        public int MarqueePercentage { get; set; }
        public int MarqueeSpeed { get; set; }
        public int MarqueeStep { get; set; }
        public bool ShowPercentage { get { return showPercentage; } set { showPercentage = value; Invalidate(); } }

        /// <summary>
        /// With ShowPercentage a new value sets Text to its share of the range: 36 of 0..10000
        /// gives "0.36 %".
        /// </summary>
        public int Value
        {
            get { return value; }
            set
            {
                this.value = value;
                if (showPercentage && maximum > minimum)
                {
                    decimal percent = decimal.Divide((this.value - minimum) * 100m, maximum - minimum);
                    Text = percent.ToString("0.##") + " %";
                }
                Invalidate();
            }
        }

        public GradientBackgroundPainter BackgroundPainter { get { return backgroundPainter; } set { backgroundPainter = value; Invalidate(); } }
        public PlainBorderPainter BorderPainter { get { return borderPainter; } set { borderPainter = value; Invalidate(); } }
        public PlainProgressPainter ProgressPainter { get { return progressPainter; } set { progressPainter = value; Invalidate(); } }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle box = ClientRectangle;
            if (backgroundPainter != null) backgroundPainter.PaintBackground(box, e.Graphics);
            if (progressPainter != null && maximum > minimum)
            {
                Rectangle inner = Rectangle.Inflate(box, -progressPadding, -progressPadding);
                int share = Math.Max(0, Math.Min(maximum, value) - minimum);
                inner.Width = (int)((long)inner.Width * share / (maximum - minimum));
                progressPainter.PaintProgress(inner, e.Graphics);
            }
            if (borderPainter != null) borderPainter.PaintBorder(box, e.Graphics);
            TextRenderer.DrawText(e.Graphics, Text, Font, box, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
        }
    }
}
