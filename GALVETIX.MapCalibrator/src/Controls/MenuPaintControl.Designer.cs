namespace GALVETIX.MapCalibrator.Controls
{
    partial class MenuPaintControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MenuPaintControl));
            this.m_menu = new System.Windows.Forms.ToolStrip();
            this.m_barBtnOverview = new System.Windows.Forms.ToolStripButton();
            this.m_barBtnZoomIn = new System.Windows.Forms.ToolStripButton();
            this.m_barBtnZoomOut = new System.Windows.Forms.ToolStripButton();
            this.m_separator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_barChkPin = new System.Windows.Forms.ToolStripButton();
            this.m_panel = new System.Windows.Forms.Panel();
            this.m_menu.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_menu
            // 
            this.m_menu.BackColor = System.Drawing.Color.DarkGray;
            this.m_menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_barBtnOverview,
            this.m_barBtnZoomIn,
            this.m_barBtnZoomOut,
            this.m_separator1,
            this.m_barChkPin});
            this.m_menu.Location = new System.Drawing.Point(0, 0);
            this.m_menu.Name = "m_menu";
            this.m_menu.Size = new System.Drawing.Size(686, 25);
            this.m_menu.TabIndex = 1;
            this.m_menu.Text = "toolStrip1";
            // 
            // m_barBtnOverview
            // 
            this.m_barBtnOverview.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_barBtnOverview.Image = ((System.Drawing.Image)(resources.GetObject("m_barBtnOverview.Image")));
            this.m_barBtnOverview.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_barBtnOverview.Name = "m_barBtnOverview";
            this.m_barBtnOverview.Size = new System.Drawing.Size(23, 22);
            this.m_barBtnOverview.Text = "Overview";
            this.m_barBtnOverview.Click += new System.EventHandler(this.m_barBtnOverview_Click);
            // 
            // m_barBtnZoomIn
            // 
            this.m_barBtnZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_barBtnZoomIn.Image = ((System.Drawing.Image)(resources.GetObject("m_barBtnZoomIn.Image")));
            this.m_barBtnZoomIn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_barBtnZoomIn.Name = "m_barBtnZoomIn";
            this.m_barBtnZoomIn.Size = new System.Drawing.Size(23, 22);
            this.m_barBtnZoomIn.Text = "Zoom";
            this.m_barBtnZoomIn.Click += new System.EventHandler(this.m_barBtnZoomIn_Click);
            // 
            // m_barBtnZoomOut
            // 
            this.m_barBtnZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_barBtnZoomOut.Image = ((System.Drawing.Image)(resources.GetObject("m_barBtnZoomOut.Image")));
            this.m_barBtnZoomOut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_barBtnZoomOut.Name = "m_barBtnZoomOut";
            this.m_barBtnZoomOut.Size = new System.Drawing.Size(23, 22);
            this.m_barBtnZoomOut.Text = "Zoom Out";
            this.m_barBtnZoomOut.Click += new System.EventHandler(this.m_barBtnZoomOut_Click);
            // 
            // m_separator1
            // 
            this.m_separator1.Name = "m_separator1";
            this.m_separator1.Size = new System.Drawing.Size(6, 25);
            // 
            // m_barChkPin
            // 
            this.m_barChkPin.CheckOnClick = true;
            this.m_barChkPin.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_barChkPin.Image = ((System.Drawing.Image)(resources.GetObject("m_barChkPin.Image")));
            this.m_barChkPin.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_barChkPin.Name = "m_barChkPin";
            this.m_barChkPin.Size = new System.Drawing.Size(23, 22);
            this.m_barChkPin.Text = "Set Points";
            this.m_barChkPin.CheckedChanged += new System.EventHandler(this.m_barChkPin_CheckedChanged);
            // 
            // m_panel
            // 
            this.m_panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_panel.Location = new System.Drawing.Point(0, 25);
            this.m_panel.Name = "m_panel";
            this.m_panel.Size = new System.Drawing.Size(686, 407);
            this.m_panel.TabIndex = 2;
            // 
            // MenuPaintControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_panel);
            this.Controls.Add(this.m_menu);
            this.Name = "MenuPaintControl";
            this.Size = new System.Drawing.Size(686, 432);
            this.m_menu.ResumeLayout(false);
            this.m_menu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStripButton m_barBtnOverview;
        private System.Windows.Forms.ToolStripButton m_barBtnZoomIn;
        private System.Windows.Forms.ToolStripButton m_barBtnZoomOut;
        private System.Windows.Forms.ToolStripSeparator m_separator1;
        protected System.Windows.Forms.ToolStripButton m_barChkPin;
        private System.Windows.Forms.Panel m_panel;

    }
}
