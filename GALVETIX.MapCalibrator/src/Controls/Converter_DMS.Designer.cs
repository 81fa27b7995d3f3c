namespace GALVETIX.MapCalibrator.Controls
{
    partial class Converter_DMS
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
            this.lblLat = new System.Windows.Forms.Label();
            this.lblLon = new System.Windows.Forms.Label();
            this.LatDegreeEditor = new NS.Controls.KeyEditorAddons.KeyEditor();
            this.LatMinuteEditor = new NS.Controls.KeyEditorAddons.KeyEditor();
            this.LatSecondEditor = new NS.Controls.KeyEditorAddons.KeyEditor();
            this.LatMSecEditor = new NS.Controls.KeyEditorAddons.KeyEditor();
            this.LonDegreeEditor = new NS.Controls.KeyEditorAddons.KeyEditor();
            this.LonMinuteEditor = new NS.Controls.KeyEditorAddons.KeyEditor();
            this.LonSecondEditor = new NS.Controls.KeyEditorAddons.KeyEditor();
            this.LonMSecEditor = new NS.Controls.KeyEditorAddons.KeyEditor();
            this.SuspendLayout();
            // 
            // lblLat
            // 
            this.lblLat.AutoSize = true;
            this.lblLat.Location = new System.Drawing.Point(3, 6);
            this.lblLat.Name = "lblLat";
            this.lblLat.Text = "Lat:";
            // 
            // lblLon
            // 
            this.lblLon.AutoSize = true;
            this.lblLon.Location = new System.Drawing.Point(3, 32);
            this.lblLon.Name = "lblLon";
            this.lblLon.Text = "Lon:";
            // 
            // LatDegreeEditor
            // 
            this.LatDegreeEditor.Location = new System.Drawing.Point(30, 3);
            this.LatDegreeEditor.Name = "LatDegreeEditor";
            this.LatDegreeEditor.Size = new System.Drawing.Size(45, 20);
            this.LatDegreeEditor.TabIndex = 0;
            // 
            // LatMinuteEditor
            // 
            this.LatMinuteEditor.Location = new System.Drawing.Point(78, 3);
            this.LatMinuteEditor.Name = "LatMinuteEditor";
            this.LatMinuteEditor.Size = new System.Drawing.Size(32, 20);
            this.LatMinuteEditor.TabIndex = 1;
            // 
            // LatSecondEditor
            // 
            this.LatSecondEditor.Location = new System.Drawing.Point(113, 3);
            this.LatSecondEditor.Name = "LatSecondEditor";
            this.LatSecondEditor.Size = new System.Drawing.Size(32, 20);
            this.LatSecondEditor.TabIndex = 2;
            // 
            // LatMSecEditor
            // 
            this.LatMSecEditor.Location = new System.Drawing.Point(148, 3);
            this.LatMSecEditor.Name = "LatMSecEditor";
            this.LatMSecEditor.Size = new System.Drawing.Size(45, 20);
            this.LatMSecEditor.TabIndex = 3;
            // 
            // LonDegreeEditor
            // 
            this.LonDegreeEditor.Location = new System.Drawing.Point(30, 29);
            this.LonDegreeEditor.Name = "LonDegreeEditor";
            this.LonDegreeEditor.Size = new System.Drawing.Size(45, 20);
            this.LonDegreeEditor.TabIndex = 4;
            // 
            // LonMinuteEditor
            // 
            this.LonMinuteEditor.Location = new System.Drawing.Point(78, 29);
            this.LonMinuteEditor.Name = "LonMinuteEditor";
            this.LonMinuteEditor.Size = new System.Drawing.Size(32, 20);
            this.LonMinuteEditor.TabIndex = 5;
            // 
            // LonSecondEditor
            // 
            this.LonSecondEditor.Location = new System.Drawing.Point(113, 29);
            this.LonSecondEditor.Name = "LonSecondEditor";
            this.LonSecondEditor.Size = new System.Drawing.Size(32, 20);
            this.LonSecondEditor.TabIndex = 6;
            // 
            // LonMSecEditor
            // 
            this.LonMSecEditor.Location = new System.Drawing.Point(148, 29);
            this.LonMSecEditor.Name = "LonMSecEditor";
            this.LonMSecEditor.Size = new System.Drawing.Size(45, 20);
            this.LonMSecEditor.TabIndex = 7;
            // 
            // Converter_DMS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblLat);
            this.Controls.Add(this.lblLon);
            this.Controls.Add(this.LatDegreeEditor);
            this.Controls.Add(this.LatMinuteEditor);
            this.Controls.Add(this.LatSecondEditor);
            this.Controls.Add(this.LatMSecEditor);
            this.Controls.Add(this.LonDegreeEditor);
            this.Controls.Add(this.LonMinuteEditor);
            this.Controls.Add(this.LonSecondEditor);
            this.Controls.Add(this.LonMSecEditor);
            this.Name = "Converter_DMS";
            this.Size = new System.Drawing.Size(239, 60);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblLat;
        private System.Windows.Forms.Label lblLon;
        private NS.Controls.KeyEditorAddons.KeyEditor LatDegreeEditor;
        private NS.Controls.KeyEditorAddons.KeyEditor LatMinuteEditor;
        private NS.Controls.KeyEditorAddons.KeyEditor LatSecondEditor;
        private NS.Controls.KeyEditorAddons.KeyEditor LatMSecEditor;
        private NS.Controls.KeyEditorAddons.KeyEditor LonDegreeEditor;
        private NS.Controls.KeyEditorAddons.KeyEditor LonMinuteEditor;
        private NS.Controls.KeyEditorAddons.KeyEditor LonSecondEditor;
        private NS.Controls.KeyEditorAddons.KeyEditor LonMSecEditor;
    }
}
