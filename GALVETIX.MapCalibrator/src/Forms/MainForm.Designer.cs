namespace GALVETIX.MapCalibrator.Forms
{
    partial class MainForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GALVETIX.MapCalibrator.Forms.MainForm));
            this.m_status = new System.Windows.Forms.StatusStrip();
            this.m_lblStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.m_menu = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_openImg = new System.Windows.Forms.ToolStripMenuItem();
            this.m_btnOpenMap = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_btnExit = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_barChkShowPointsForm = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_btnAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tabControl = new System.Windows.Forms.TabControl();
            this.m_tabImage = new System.Windows.Forms.TabPage();
            this.m_imgPaintControl = new GALVETIX.MapCalibrator.Controls.ImagePaintControl();
            this.m_tabMap = new System.Windows.Forms.TabPage();
            this.m_mapControl = new GALVETIX.MapCalibrator.Controls.MapPaintControl();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.m_barBtnOverview = new System.Windows.Forms.ToolStripButton();
            this.m_barBtnZoomIn = new System.Windows.Forms.ToolStripButton();
            this.m_barBtnZoomOut = new System.Windows.Forms.ToolStripButton();
            this.m_separator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_barChkPin = new System.Windows.Forms.ToolStripButton();
            this.m_status.SuspendLayout();
            this.m_menu.SuspendLayout();
            this.m_tabControl.SuspendLayout();
            this.m_tabImage.SuspendLayout();
            this.m_tabMap.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_status
            // 
            this.m_status.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_lblStatus});
            this.m_status.Location = new System.Drawing.Point(0, 673);
            this.m_status.Name = "m_status";
            this.m_status.Size = new System.Drawing.Size(1194, 22);
            this.m_status.TabIndex = 0;
            this.m_status.Text = "statusStrip1";
            // 
            // m_lblStatus
            // 
            this.m_lblStatus.Name = "m_lblStatus";
            this.m_lblStatus.Size = new System.Drawing.Size(16, 17);
            this.m_lblStatus.Text = "...";
            // 
            // m_menu
            // 
            this.m_menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.optionsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.m_menu.Location = new System.Drawing.Point(0, 0);
            this.m_menu.Name = "m_menu";
            this.m_menu.Size = new System.Drawing.Size(1194, 24);
            this.m_menu.TabIndex = 2;
            this.m_menu.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_openImg,
            this.m_btnOpenMap,
            this.toolStripSeparator1,
            this.m_btnExit});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // m_openImg
            // 
            this.m_openImg.Name = "m_openImg";
            this.m_openImg.Size = new System.Drawing.Size(139, 22);
            this.m_openImg.Text = "Open Image";
            this.m_openImg.Click += new System.EventHandler(this.m_openImg_Click);
            // 
            // m_btnOpenMap
            // 
            this.m_btnOpenMap.Name = "m_btnOpenMap";
            this.m_btnOpenMap.Size = new System.Drawing.Size(139, 22);
            this.m_btnOpenMap.Text = "Open Map";
            this.m_btnOpenMap.Click += new System.EventHandler(this.m_btnOpenMap_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(136, 6);
            // 
            // m_btnExit
            // 
            this.m_btnExit.Name = "m_btnExit";
            this.m_btnExit.Size = new System.Drawing.Size(139, 22);
            this.m_btnExit.Text = "Exit";
            this.m_btnExit.Click += new System.EventHandler(this.m_btnExit_Click);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_barChkShowPointsForm});
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.optionsToolStripMenuItem.Text = "Options";
            // 
            // m_barChkShowPointsForm
            // 
            this.m_barChkShowPointsForm.CheckOnClick = true;
            this.m_barChkShowPointsForm.Name = "m_barChkShowPointsForm";
            this.m_barChkShowPointsForm.Size = new System.Drawing.Size(170, 22);
            this.m_barChkShowPointsForm.Text = "Show Points Form";
            this.m_barChkShowPointsForm.CheckedChanged += new System.EventHandler(this.m_barChkShowPointsForm_CheckedChanged);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_btnAbout});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(24, 20);
            this.helpToolStripMenuItem.Text = "?";
            // 
            // m_btnAbout
            // 
            this.m_btnAbout.Name = "m_btnAbout";
            this.m_btnAbout.Size = new System.Drawing.Size(107, 22);
            this.m_btnAbout.Text = "About";
            this.m_btnAbout.Click += new System.EventHandler(this.m_btnMenu_Click);
            // 
            // m_tabControl
            // 
            this.m_tabControl.Controls.Add(this.m_tabImage);
            this.m_tabControl.Controls.Add(this.m_tabMap);
            this.m_tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tabControl.Location = new System.Drawing.Point(0, 49);
            this.m_tabControl.Name = "m_tabControl";
            this.m_tabControl.SelectedIndex = 0;
            this.m_tabControl.Size = new System.Drawing.Size(1194, 624);
            this.m_tabControl.TabIndex = 3;
            this.m_tabControl.SelectedIndexChanged += new System.EventHandler(this.m_tabControl_SelectedIndexChanged);
            // 
            // m_tabImage
            // 
            this.m_tabImage.Controls.Add(this.m_imgPaintControl);
            this.m_tabImage.Location = new System.Drawing.Point(4, 22);
            this.m_tabImage.Name = "m_tabImage";
            this.m_tabImage.Padding = new System.Windows.Forms.Padding(3);
            this.m_tabImage.Size = new System.Drawing.Size(1186, 598);
            this.m_tabImage.TabIndex = 0;
            this.m_tabImage.Text = "Image";
            this.m_tabImage.UseVisualStyleBackColor = true;
            // 
            // m_imgPaintControl
            // 
            this.m_imgPaintControl.ChkPinState = false;
            this.m_imgPaintControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_imgPaintControl.Location = new System.Drawing.Point(3, 3);
            this.m_imgPaintControl.Name = "m_imgPaintControl";
            this.m_imgPaintControl.Point = new System.Drawing.Point(0, 0);
            this.m_imgPaintControl.Size = new System.Drawing.Size(1180, 592);
            this.m_imgPaintControl.TabIndex = 0;
            this.m_imgPaintControl.Scale = 1D;           
            // 
            // m_tabMap
            // 
            this.m_tabMap.Controls.Add(this.m_mapControl);
            this.m_tabMap.Location = new System.Drawing.Point(4, 22);
            this.m_tabMap.Name = "m_tabMap";
            this.m_tabMap.Padding = new System.Windows.Forms.Padding(3);
            this.m_tabMap.Size = new System.Drawing.Size(1186, 598);
            this.m_tabMap.TabIndex = 1;
            this.m_tabMap.Text = "Map";
            this.m_tabMap.UseVisualStyleBackColor = true;
            // 
            // m_mapControl
            // 
            this.m_mapControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_mapControl.Location = new System.Drawing.Point(3, 3);
            this.m_mapControl.Name = "m_mapControl";
            this.m_mapControl.Point = new System.Drawing.Point(0, 0);
            this.m_mapControl.Size = new System.Drawing.Size(1180, 592);
            this.m_mapControl.TabIndex = 0;
            this.m_mapControl.Scale = 1D;
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.DarkGray;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_barBtnOverview,
            this.m_barBtnZoomIn,
            this.m_barBtnZoomOut,
            this.m_separator1,
            this.m_barChkPin});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1194, 25);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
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
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1194, 695);
            this.Controls.Add(this.m_tabControl);
            this.Controls.Add(this.m_status);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.m_menu);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.m_menu;
            this.MinimumSize = new System.Drawing.Size(300, 300);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = @"Map Edit";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.m_status.ResumeLayout(false);
            this.m_status.PerformLayout();
            this.m_menu.ResumeLayout(false);
            this.m_menu.PerformLayout();
            this.m_tabControl.ResumeLayout(false);
            this.m_tabImage.ResumeLayout(false);
            this.m_tabMap.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.StatusStrip m_status;
        private System.Windows.Forms.ToolStripStatusLabel m_lblStatus;
        private System.Windows.Forms.MenuStrip m_menu;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_openImg;
        private System.Windows.Forms.ToolStripMenuItem m_btnOpenMap;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem m_btnExit;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.TabControl m_tabControl;
        private System.Windows.Forms.TabPage m_tabImage;
        private System.Windows.Forms.TabPage m_tabMap;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_barChkShowPointsForm;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton m_barBtnOverview;
        private System.Windows.Forms.ToolStripButton m_barBtnZoomIn;
        private System.Windows.Forms.ToolStripButton m_barBtnZoomOut;
        private System.Windows.Forms.ToolStripSeparator m_separator1;
        protected System.Windows.Forms.ToolStripButton m_barChkPin;
        private GALVETIX.MapCalibrator.Controls.ImagePaintControl m_imgPaintControl;
        private GALVETIX.MapCalibrator.Controls.MapPaintControl m_mapControl;
        private System.Windows.Forms.ToolStripMenuItem m_btnAbout;
    }
}
