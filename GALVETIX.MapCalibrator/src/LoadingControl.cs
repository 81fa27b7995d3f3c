/*
 * Draws a partly see-through rounded gray panel with "Loading..." centered in it, meant to sit
 * over other content. The constructor hooks up the Paint handler through InitializeComponent and
 * enables transparent back colors. The extra window style and the empty background override leave
 * the area outside the rounded shape unpainted, so only the Paint handler draws anything.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing;

namespace GALVETIX.MapCalibrator
{
    public class LoadingControl : UserControl
    {
        private IContainer components = null;

        public LoadingControl()
        {
            InitializeComponent();
            //Background needs to be transparent with rounded corners
            SetStyle(ControlStyles.SupportsTransparentBackColor |
                     ControlStyles.AllPaintingInWmPaint, true);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x20; //Makes control transparent
                return cp;
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // do not draw background
        }

        private void LoadingControl_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            Rectangle rect = ClientRectangle;
            // Pulls each side in by 4 pixels, so the default 334 by 124 control gets a 326 by 116
            // shape and the 2-pixel border stays inside the client area.
            rect.Inflate(-4, -4);

            GraphicsPath gp = RoundedRectangle.Create(rect, 20);
            // An alpha of 215 out of 255 lets a little of what lies beneath show through the gray
            // fill.
            g.FillPath(new SolidBrush(Color.FromArgb(215, Color.Gray)), gp);

            Pen borderPen = new Pen(Color.Black, 2);
            g.DrawPath(borderPen, gp);

            Font loadingFont = new Font(FontFamily.GenericSerif, 14.0f, FontStyle.Italic);
            TextRenderer.DrawText(e.Graphics, "Loading...", loadingFont, ClientRectangle, Color.Black, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);           
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // LoadingControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Name = "LoadingControl";
            this.Size = new Size(334, 124);
            this.Paint += new PaintEventHandler(this.LoadingControl_Paint);
            this.ResumeLayout(false);
        }
    }
}
