/*
 * Dialog that collects a pixel position on the map image and the geographic point it stands for.
 * The constructor picks DD or DMS entry from Settings.DefaultGeo, then runs the radio handler so
 * one editor becomes current. The caller sets CalibrationPoint and GeoPoint, shows the dialog, and
 * reads both back after OK. Switching format carries the value across by reading one editor and
 * writing it into the other, and any conversion error is shown in a message box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GALVETIX.MapCalibrator.Controls;

namespace GALVETIX.MapCalibrator
{
    /// <summary>
    /// Dialog pairing an image pixel with a geographic point. The DD and DMS editors overlap; only
    /// the one in m_curConvert is shown and read.
    /// </summary>
    public class EnterCoordinatesForm : Form
    {
        /// <summary>
        /// The editor that is shown; every GeoPoint read or write goes through it, so it must be
        /// set before either accessor runs.
        /// </summary>
        private IConvert m_curConvert = null;        
        /// <summary>
        /// Set only in the error path, and cleared by the next handler call, which it makes skip
        /// conversion.
        /// </summary>
        private bool m_fromError;
        private IContainer components = null;
        private Button m_btnOK;
        private Button m_btnCancel;
        private GroupBox pixelLocationGroupBox;
        private Label label3;
        private Label label2;
        private NumericUpDown m_pY;
        private NumericUpDown m_pX;
        private GroupBox geoLocationGroupBox;
        private Converter_DD m_geoDD;
        private RadioButton m_rbDMS;
        private RadioButton m_rbDD;
        private Converter_DMS m_geoDMS;

        public EnterCoordinatesForm()
        {
            InitializeComponent();
            
            switch (Settings.DefaultGeo)
            {
                case DefaultGeo.DD:
                    m_rbDD.Checked = true;
                    break;
                case DefaultGeo.DMS:
                    m_rbDMS.Checked = true;
                    break;
                // Any other DefaultGeo value falls back to DD.
                default:
                    m_rbDD.Checked = true;
                    break;
            }
            // Checking an already checked radio raises no CheckedChanged, so call the handler
            // directly; otherwise m_curConvert stays null and GeoPoint fails.
            m_rbDD_CheckedChanged(null, null);
        }

        public System.Drawing.Point CalibrationPoint
        {
            get { 
                // The spinners have no decimal places, and their maximum of 100000 fits an int.
                return new Point(Convert.ToInt32(m_pX.Value), Convert.ToInt32(m_pY.Value));
            }
            set
            {
                // The spinners keep the default minimum of 0, which rejects negatives, so clamp to
                // 0.
                m_pX.Value = value.X < 0 ? 0 : value.X;
                // Values above the spinners' maximum of 100000 are not clamped here, so callers
                // must stay within it.
                m_pY.Value = value.Y < 0 ? 0 : value.Y;
            }
        }

        public GeoPoint GeoPoint
        {
            get
            {
                // Throws whatever the editor throws on text it cannot parse.
                return m_curConvert.GetResult();
            }
            set
            {
                // Only the shown editor receives the value; the hidden one is refilled when the
                // format is switched.
                m_curConvert.SetValue(value);
            }
        }

        private void m_btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Reading the result validates the typed text. On failure the dialog stays open,
                // since the OK button has no DialogResult of its own.
                GeoPoint = m_curConvert.GetResult();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Setting DialogResult on a modal form closes it.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Wired only to m_rbDD, but runs for both choices because checking DMS unchecks DD. Copies
        /// the value from the hidden editor into the one being shown.
        /// </summary>
        private void m_rbDD_CheckedChanged(object sender, EventArgs e)
        {
            if (m_fromError)
            {
                m_fromError = false;
                return;
            }

            try
            {
                if (m_rbDD.Checked)
                {
                    m_geoDD.SetValue(m_geoDMS.GetResult());
                    m_curConvert = m_geoDD;
                    m_geoDD.Visible = true;
                    m_geoDMS.Visible = false;
                }
                else
                {
                    // Example: clicking DMS unchecks DD, so this branch parses the DD text and
                    // writes it into the DMS editor before showing it.
                    m_geoDMS.SetValue(m_geoDD.GetResult());
                    m_curConvert = m_geoDMS;
                    m_geoDD.Visible = false;
                    m_geoDMS.Visible = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Flipping the radio back raises CheckedChanged again; this flag makes that call
                // return without converting.
                m_fromError = true;
                // Sender is null when the constructor calls this, so nothing is flipped back then.
                // After a failed switch to DMS, sender is m_rbDD, and re-checking it unchecks DMS.
                if (sender is RadioButton)
                {
                    (sender as RadioButton).Checked = !(sender as RadioButton).Checked;
                }
            }
        }

        private void m_btnCancel_Click(object sender, EventArgs e)
        {
            // The Cancel button also carries DialogResult.Cancel and is the form's CancelButton,
            // so Esc closes the form the same way.
            DialogResult = DialogResult.Cancel;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only m_rbDD gets a CheckedChanged handler. OK is the AcceptButton, so Enter goes through
        /// the same validation as clicking it.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_btnOK = new Button();
            this.m_btnCancel = new Button();
            this.pixelLocationGroupBox = new GroupBox();
            this.label3 = new Label();
            this.label2 = new Label();
            this.m_pY = new NumericUpDown();
            this.m_pX = new NumericUpDown();
            this.geoLocationGroupBox = new GroupBox();
            this.m_rbDMS = new RadioButton();
            this.m_rbDD = new RadioButton();
            this.m_geoDD = new Converter_DD();
            this.m_geoDMS = new Converter_DMS();
            this.pixelLocationGroupBox.SuspendLayout();
            ((ISupportInitialize)(this.m_pY)).BeginInit();
            ((ISupportInitialize)(this.m_pX)).BeginInit();
            this.geoLocationGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_btnOK
            // 
            this.m_btnOK.Location = new Point(304, 128);
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.Size = new Size(75, 23);
            this.m_btnOK.TabIndex = 0;
            this.m_btnOK.Text = "OK";
            this.m_btnOK.UseVisualStyleBackColor = true;
            this.m_btnOK.Click += new EventHandler(this.m_btnOK_Click);
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.DialogResult = DialogResult.Cancel;
            this.m_btnCancel.Location = new Point(385, 128);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new Size(75, 23);
            this.m_btnCancel.TabIndex = 1;
            this.m_btnCancel.Text = "Cancel";
            this.m_btnCancel.UseVisualStyleBackColor = true;
            this.m_btnCancel.Click += new EventHandler(this.m_btnCancel_Click);
            // 
            // pixelLocationGroupBox
            // 
            this.pixelLocationGroupBox.Controls.Add(this.label3);
            this.pixelLocationGroupBox.Controls.Add(this.label2);
            this.pixelLocationGroupBox.Controls.Add(this.m_pY);
            this.pixelLocationGroupBox.Controls.Add(this.m_pX);
            this.pixelLocationGroupBox.Location = new Point(12, 12);
            this.pixelLocationGroupBox.Name = "pixelLocationGroupBox";
            this.pixelLocationGroupBox.Size = new Size(180, 100);
            this.pixelLocationGroupBox.TabIndex = 2;
            this.pixelLocationGroupBox.TabStop = false;
            this.pixelLocationGroupBox.Text = "Pixel location";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(44, 53);
            this.label3.Name = "label3";
            this.label3.Size = new Size(17, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Y:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(44, 27);
            this.label2.Name = "label2";
            this.label2.Size = new Size(17, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "X:";
            // 
            // m_pY
            // 
            this.m_pY.Location = new Point(64, 50);
            this.m_pY.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.m_pY.Name = "m_pY";
            this.m_pY.Size = new Size(84, 20);
            this.m_pY.TabIndex = 1;
            // 
            // m_pX
            // 
            this.m_pX.Location = new Point(64, 24);
            this.m_pX.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.m_pX.Name = "m_pX";
            this.m_pX.Size = new Size(84, 20);
            this.m_pX.TabIndex = 0;
            // 
            // geoLocationGroupBox
            // 
            this.geoLocationGroupBox.Controls.Add(this.m_rbDMS);
            this.geoLocationGroupBox.Controls.Add(this.m_rbDD);
            this.geoLocationGroupBox.Controls.Add(this.m_geoDD);
            this.geoLocationGroupBox.Controls.Add(this.m_geoDMS);
            this.geoLocationGroupBox.Location = new Point(198, 12);
            this.geoLocationGroupBox.Name = "geoLocationGroupBox";
            this.geoLocationGroupBox.Size = new Size(262, 100);
            this.geoLocationGroupBox.TabIndex = 3;
            this.geoLocationGroupBox.TabStop = false;
            this.geoLocationGroupBox.Text = "Geo location";
            // 
            // m_rbDMS
            // 
            this.m_rbDMS.AutoSize = true;
            this.m_rbDMS.Location = new Point(104, 77);
            this.m_rbDMS.Name = "m_rbDMS";
            this.m_rbDMS.Size = new Size(49, 17);
            this.m_rbDMS.TabIndex = 2;
            this.m_rbDMS.Text = "DMS";
            this.m_rbDMS.UseVisualStyleBackColor = true;
            // 
            // m_rbDD
            // 
            this.m_rbDD.AutoSize = true;
            this.m_rbDD.Checked = true;
            this.m_rbDD.Location = new Point(57, 77);
            this.m_rbDD.Name = "m_rbDD";
            this.m_rbDD.Size = new Size(41, 17);
            this.m_rbDD.TabIndex = 1;
            this.m_rbDD.TabStop = true;
            this.m_rbDD.Text = "DD";
            this.m_rbDD.UseVisualStyleBackColor = true;
            this.m_rbDD.CheckedChanged += new EventHandler(this.m_rbDD_CheckedChanged);
            // 
            // m_geoDD
            // 
            this.m_geoDD.Location = new Point(17, 19);
            this.m_geoDD.Name = "m_geoDD";
            this.m_geoDD.Size = new Size(239, 60);
            this.m_geoDD.TabIndex = 0;
            // 
            // m_geoDMS
            // 
            this.m_geoDMS.Location = new Point(17, 19);
            this.m_geoDMS.Name = "m_geoDMS";
            this.m_geoDMS.Size = new Size(239, 60);
            this.m_geoDMS.TabIndex = 3;
            // 
            // EnterCoordinatesForm
            // 
            this.AcceptButton = this.m_btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.ClientSize = new Size(472, 159);
            this.Controls.Add(this.geoLocationGroupBox);
            this.Controls.Add(this.pixelLocationGroupBox);
            this.Controls.Add(this.m_btnCancel);
            this.Controls.Add(this.m_btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "EnterCoordinatesForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Calibration Points";
            this.pixelLocationGroupBox.ResumeLayout(false);
            this.pixelLocationGroupBox.PerformLayout();
            ((ISupportInitialize)(this.m_pY)).EndInit();
            ((ISupportInitialize)(this.m_pX)).EndInit();
            this.geoLocationGroupBox.ResumeLayout(false);
            this.geoLocationGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
