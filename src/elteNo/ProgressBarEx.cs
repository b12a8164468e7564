/*
 * Wraps a ProgressODoom progress bar whose inner range is fixed at 0 to 10000, so any decimal
 * range set through ProgressMin and ProgressMax is mapped onto 10000 steps. Setting ProgressValue
 * writes the scaled inner value, and every setter then reapplies one of three painter sets: red
 * while the text is "Error!", green when the inner value reaches its maximum, and blue otherwise.
 * Clicks on the inner bar are raised as this control's Click, which lets ListViewEx select the row
 * under it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace elteNo
{
    public class ProgressBarEx : UserControl
    {
        public enum ProgressColor
        {
            Green = 1,
            Blue = 2,
            Red = 3
        }

        #region Variables

        /// <summary>
        /// Holds three painter sets, green, blue and red, each with a background, border and
        /// progress painter. The gloss painters are attached only through the progress painters.
        /// </summary>
        private ProgressODoom.GradientBackgroundPainter greenGradientBackgroundPainter;
        private ProgressODoom.PlainProgressPainter greenPlainProgressPainter;
        private ProgressODoom.GradientGlossPainter greenGradientGlossPainter;
        private ProgressODoom.PlainBorderPainter greenPlainBorderPainter;
        private ProgressODoom.GradientBackgroundPainter blueGradientBackgroundPainter;
        private ProgressODoom.GradientGlossPainter blueGradientGlossPainter;
        private ProgressODoom.PlainBorderPainter bluePlainBorderPainter;
        private ProgressODoom.PlainProgressPainter bluePlainProgressPainter;
        private ProgressODoom.ProgressBarEx ProgressBarExCtrl;
        private ProgressODoom.GradientGlossPainter redGradientGlossPainter;
        private ProgressODoom.PlainBorderPainter redPlainBorderPainter;
        private ProgressODoom.PlainProgressPainter redPlainProgressPainter;
        private ProgressODoom.GradientBackgroundPainter redGradientBackgroundPainter;
        private decimal progressMin;
        /// <summary>
        /// The defaults give a range of 0 to 10000, one caller unit per inner step. ListViewEx sets
        /// ProgressMax to 100 before it sets the value.
        /// </summary>
        private decimal progressMax = 10000;
        private decimal progressValue;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #endregion

        #region Constructors

        public ProgressBarEx()
        {
            InitializeComponent();

            ProgressShowColor();
        }

        #endregion

        #region Auto Properties

        public decimal ProgressMin
        {
            get { return progressMin; }
            set
            {
                // Changing the range only recolours the bar. The inner value keeps the earlier
                // range's scaling until ProgressValue is set again, so the range should be set
                // first.
                progressMin = value;

                ProgressShowColor();
            }
        }
        public decimal ProgressMax
        {
            get { return progressMax; }
            set
            {
                progressMax = value;

                ProgressShowColor();
            }
        }
        /// <summary>
        /// 进度条系数：当ProgressMax > 100时，用该系数化成至少不大于100的值进行对应
        /// </summary>
        public decimal ProgressFactor
        {
            get
            {
                // This is how many inner steps one caller unit covers: with ProgressMin 0 and
                // ProgressMax 100 the factor is 100. A ProgressMax equal to ProgressMin throws
                // DivideByZeroException.
                decimal factor = decimal.Divide(10000, this.ProgressMax - this.ProgressMin);

                return factor;
            }
        }
        public decimal ProgressValue
        {
            get { return progressValue; }
            set
            {
                progressValue = value;

                // Example: value 37.5 with min 0 and max 100 gives 0.375 * 10000 = 3750, as does
                // 68.75 with min 50 and max 100. Truncation means green appears only when the value
                // reaches ProgressMax; 99.999 gives 9999 and stays blue. Convert.ToInt32 throws
                // OverflowException if the ratio is far above one.
                int newValue = Convert.ToInt32(Math.Truncate(decimal.Divide(progressValue - this.ProgressMin, this.ProgressMax - this.ProgressMin) * 10000));
                ProgressBarExCtrl.Value = newValue;

                ProgressShowColor();
            }
        }
        public string ProgressText
        {
            get { return ProgressBarExCtrl.Text; }
            set
            {
                // Writes the inner bar's own text; setting "Error!" here is what turns the bar
                // red.
                ProgressBarExCtrl.Text = value;

                ProgressShowColor();
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// The checks run in order, so "Error!" takes precedence over a full bar. Example: with
        /// range 0 to 100, ProgressValue 100 gives an inner value of 10000, which equals Maximum,
        /// so the bar turns green.
        /// </summary>
        private void ProgressShowColor()
        {
            // 处理结束
            if (ProgressBarExCtrl.Text == "Error!")
            {
                ProgressBarExCtrl.BackgroundPainter = redGradientBackgroundPainter;
                ProgressBarExCtrl.BorderPainter = redPlainBorderPainter;
                ProgressBarExCtrl.ProgressPainter = redPlainProgressPainter;
            }
            else if (ProgressBarExCtrl.Value == ProgressBarExCtrl.Maximum)
            {
                ProgressBarExCtrl.BackgroundPainter = greenGradientBackgroundPainter;
                ProgressBarExCtrl.BorderPainter = greenPlainBorderPainter;
                ProgressBarExCtrl.ProgressPainter = greenPlainProgressPainter;
            }
            else
            {
                ProgressBarExCtrl.BackgroundPainter = blueGradientBackgroundPainter;
                ProgressBarExCtrl.BorderPainter = bluePlainBorderPainter;
                ProgressBarExCtrl.ProgressPainter = bluePlainProgressPainter;
            }
        }
        private void ProgressBarExCtrl_Click(object sender, EventArgs e)
        {
            // Forwarding is needed because a click on the child control does not by itself raise
            // Click on this UserControl.
            OnClick(e);
        }
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
        }

        #endregion

        #region Dispose

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// The inner bar is anchored on all sides, so it resizes with this control. Its designer
        /// value of 36 out of 10000 stays in place until ProgressValue is first set, while
        /// ProgressValue reads 0 until then.
        /// </summary>
        private void InitializeComponent()
        {
            this.greenGradientBackgroundPainter = new ProgressODoom.GradientBackgroundPainter();
            this.greenPlainProgressPainter = new ProgressODoom.PlainProgressPainter();
            this.greenGradientGlossPainter = new ProgressODoom.GradientGlossPainter();
            this.greenPlainBorderPainter = new ProgressODoom.PlainBorderPainter();
            this.blueGradientBackgroundPainter = new ProgressODoom.GradientBackgroundPainter();
            this.blueGradientGlossPainter = new ProgressODoom.GradientGlossPainter();
            this.bluePlainBorderPainter = new ProgressODoom.PlainBorderPainter();
            this.bluePlainProgressPainter = new ProgressODoom.PlainProgressPainter();
            this.ProgressBarExCtrl = new ProgressODoom.ProgressBarEx();
            this.redGradientGlossPainter = new ProgressODoom.GradientGlossPainter();
            this.redPlainBorderPainter = new ProgressODoom.PlainBorderPainter();
            this.redPlainProgressPainter = new ProgressODoom.PlainProgressPainter();
            this.redGradientBackgroundPainter = new ProgressODoom.GradientBackgroundPainter();
            this.SuspendLayout();
            // 
            // greenGradientBackgroundPainter
            // 
            this.greenGradientBackgroundPainter.BottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(220)))), ((int)(((byte)(226)))));
            this.greenGradientBackgroundPainter.GlossPainter = null;
            this.greenGradientBackgroundPainter.TopColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(253)))));
            // 
            // greenPlainProgressPainter
            // 
            this.greenPlainProgressPainter.Color = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(229)))), ((int)(((byte)(124)))));
            this.greenPlainProgressPainter.GlossPainter = this.greenGradientGlossPainter;
            this.greenPlainProgressPainter.LeadingEdge = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(203)))), ((int)(((byte)(173)))));
            this.greenPlainProgressPainter.ProgressBorderPainter = null;
            // 
            // greenGradientGlossPainter
            // 
            this.greenGradientGlossPainter.AlphaHigh = 240;
            this.greenGradientGlossPainter.AlphaLow = 64;
            this.greenGradientGlossPainter.Angle = 90F;
            this.greenGradientGlossPainter.Color = System.Drawing.Color.White;
            this.greenGradientGlossPainter.PercentageCovered = 45;
            this.greenGradientGlossPainter.Style = ProgressODoom.GlossStyle.Simple;
            this.greenGradientGlossPainter.Successor = null;
            // 
            // greenPlainBorderPainter
            // 
            this.greenPlainBorderPainter.Color = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(178)))), ((int)(((byte)(152)))));
            this.greenPlainBorderPainter.RoundedCorners = true;
            this.greenPlainBorderPainter.Style = ProgressODoom.PlainBorderPainter.PlainBorderStyle.Single;
            // 
            // blueGradientBackgroundPainter
            // 
            this.blueGradientBackgroundPainter.BottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(220)))), ((int)(((byte)(226)))));
            this.blueGradientBackgroundPainter.GlossPainter = null;
            this.blueGradientBackgroundPainter.TopColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(253)))));
            // 
            // blueGradientGlossPainter
            // 
            this.blueGradientGlossPainter.AlphaHigh = 240;
            this.blueGradientGlossPainter.AlphaLow = 64;
            this.blueGradientGlossPainter.Angle = 90F;
            this.blueGradientGlossPainter.Color = System.Drawing.Color.White;
            this.blueGradientGlossPainter.PercentageCovered = 45;
            this.blueGradientGlossPainter.Style = ProgressODoom.GlossStyle.Simple;
            this.blueGradientGlossPainter.Successor = null;
            // 
            // bluePlainBorderPainter
            // 
            this.bluePlainBorderPainter.Color = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(163)))), ((int)(((byte)(180)))));
            this.bluePlainBorderPainter.RoundedCorners = true;
            this.bluePlainBorderPainter.Style = ProgressODoom.PlainBorderPainter.PlainBorderStyle.Single;
            // 
            // bluePlainProgressPainter
            // 
            this.bluePlainProgressPainter.Color = System.Drawing.Color.FromArgb(((int)(((byte)(181)))), ((int)(((byte)(205)))), ((int)(((byte)(242)))));
            this.bluePlainProgressPainter.GlossPainter = this.blueGradientGlossPainter;
            this.bluePlainProgressPainter.LeadingEdge = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(184)))), ((int)(((byte)(203)))));
            this.bluePlainProgressPainter.ProgressBorderPainter = null;
            // 
            // ProgressBarExCtrl
            // 
            this.ProgressBarExCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ProgressBarExCtrl.BackgroundPainter = this.blueGradientBackgroundPainter;
            this.ProgressBarExCtrl.BorderPainter = this.bluePlainBorderPainter;
            this.ProgressBarExCtrl.Location = new System.Drawing.Point(0, 1);
            this.ProgressBarExCtrl.MarqueePercentage = 25;
            this.ProgressBarExCtrl.MarqueeSpeed = 30;
            this.ProgressBarExCtrl.MarqueeStep = 1;
            this.ProgressBarExCtrl.Maximum = 10000;
            this.ProgressBarExCtrl.Minimum = 0;
            this.ProgressBarExCtrl.Name = "ProgressBarExCtrl";
            this.ProgressBarExCtrl.ProgressPadding = 0;
            this.ProgressBarExCtrl.ProgressPainter = this.bluePlainProgressPainter;
            this.ProgressBarExCtrl.ProgressType = ProgressODoom.ProgressType.Normal;
            this.ProgressBarExCtrl.ShowPercentage = true;
            this.ProgressBarExCtrl.Size = new System.Drawing.Size(200, 14);
            this.ProgressBarExCtrl.TabIndex = 2;
            this.ProgressBarExCtrl.Text = "0.36 %";
            this.ProgressBarExCtrl.Value = 36;
            this.ProgressBarExCtrl.Click += new System.EventHandler(this.ProgressBarExCtrl_Click);
            // 
            // redGradientGlossPainter
            // 
            this.redGradientGlossPainter.AlphaHigh = 240;
            this.redGradientGlossPainter.AlphaLow = 64;
            this.redGradientGlossPainter.Angle = 90F;
            this.redGradientGlossPainter.Color = System.Drawing.Color.White;
            this.redGradientGlossPainter.PercentageCovered = 45;
            this.redGradientGlossPainter.Style = ProgressODoom.GlossStyle.Simple;
            this.redGradientGlossPainter.Successor = null;
            // 
            // redPlainBorderPainter
            // 
            this.redPlainBorderPainter.Color = System.Drawing.Color.IndianRed;
            this.redPlainBorderPainter.RoundedCorners = true;
            this.redPlainBorderPainter.Style = ProgressODoom.PlainBorderPainter.PlainBorderStyle.Single;
            // 
            // redPlainProgressPainter
            // 
            this.redPlainProgressPainter.Color = System.Drawing.Color.LightCoral;
            this.redPlainProgressPainter.GlossPainter = this.redGradientGlossPainter;
            this.redPlainProgressPainter.LeadingEdge = System.Drawing.Color.IndianRed;
            this.redPlainProgressPainter.ProgressBorderPainter = null;
            // 
            // redGradientBackgroundPainter
            // 
            this.redGradientBackgroundPainter.BottomColor = System.Drawing.Color.MistyRose;
            this.redGradientBackgroundPainter.GlossPainter = null;
            this.redGradientBackgroundPainter.TopColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(253)))));
            // 
            // ProgressBarEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.ProgressBarExCtrl);
            this.Name = "ProgressBarEx";
            this.Size = new System.Drawing.Size(200, 16);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
