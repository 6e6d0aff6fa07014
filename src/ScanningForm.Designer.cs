namespace VM2_GUI
{
    partial class ScanningForm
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
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            this.ScanningLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // ScanningLabel
            // 
            this.ScanningLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ScanningLabel.Name = "ScanningLabel";
            this.ScanningLabel.TabIndex = 0;
            this.ScanningLabel.Text = "Scanning for a connected VM2...";
            this.ScanningLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ScanningForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 80);
            this.ControlBox = false;
            this.Controls.Add(this.ScanningLabel);
            this.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "ScanningForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "VM2 GUI";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label ScanningLabel;
    }
}
