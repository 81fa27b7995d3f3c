namespace GALVETIX.MapCalibrator.Controls
{
    partial class ConverterControl
    {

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

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.ConverterDD = new GALVETIX.MapCalibrator.Controls.Converter_DD();
            this.ConverterDMS = new GALVETIX.MapCalibrator.Controls.Converter_DMS();
            this.SuspendLayout();
            // 
            // ConverterDD
            // 
            this.ConverterDD.Location = new System.Drawing.Point(0, 0);
            this.ConverterDD.Name = "ConverterDD";
            this.ConverterDD.Size = new System.Drawing.Size(239, 60);
            this.ConverterDD.TabIndex = 0;
            // 
            // ConverterDMS
            // 
            this.ConverterDMS.Location = new System.Drawing.Point(0, 0);
            this.ConverterDMS.Name = "ConverterDMS";
            this.ConverterDMS.Size = new System.Drawing.Size(239, 60);
            this.ConverterDMS.TabIndex = 1;
            this.ConverterDMS.Visible = false;
            // 
            // ConverterControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ConverterDD);
            this.Controls.Add(this.ConverterDMS);
            this.Name = "ConverterControl";
            this.Size = new System.Drawing.Size(239, 60);
            this.ResumeLayout(false);
        }

        #endregion

        private GALVETIX.MapCalibrator.Controls.Converter_DD ConverterDD;
        private GALVETIX.MapCalibrator.Controls.Converter_DMS ConverterDMS;
    }
}
