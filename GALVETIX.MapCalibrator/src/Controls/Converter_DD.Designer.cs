namespace GALVETIX.MapCalibrator.Controls
{
    partial class Converter_DD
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

        private void InitializeComponent()
        {
            this.lblLat = new System.Windows.Forms.Label();
            this.lblLon = new System.Windows.Forms.Label();
            this.txtLat = new System.Windows.Forms.TextBox();
            this.txtLon = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lblLat
            // 
            this.lblLat.AutoSize = true;
            this.lblLat.Location = new System.Drawing.Point(3, 6);
            this.lblLat.Name = "lblLat";
            this.lblLat.Text = "Latitude:";
            // 
            // lblLon
            // 
            this.lblLon.AutoSize = true;
            this.lblLon.Location = new System.Drawing.Point(3, 32);
            this.lblLon.Name = "lblLon";
            this.lblLon.Text = "Longitude:";
            // 
            // txtLat
            // 
            this.txtLat.Location = new System.Drawing.Point(65, 3);
            this.txtLat.Name = "txtLat";
            this.txtLat.Size = new System.Drawing.Size(120, 20);
            this.txtLat.TabIndex = 0;
            // 
            // txtLon
            // 
            this.txtLon.Location = new System.Drawing.Point(65, 29);
            this.txtLon.Name = "txtLon";
            this.txtLon.Size = new System.Drawing.Size(120, 20);
            this.txtLon.TabIndex = 1;
            // 
            // Converter_DD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblLat);
            this.Controls.Add(this.lblLon);
            this.Controls.Add(this.txtLat);
            this.Controls.Add(this.txtLon);
            this.Name = "Converter_DD";
            this.Size = new System.Drawing.Size(239, 60);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblLat;
        private System.Windows.Forms.Label lblLon;
        private System.Windows.Forms.TextBox txtLat;
        private System.Windows.Forms.TextBox txtLon;
    }
}
