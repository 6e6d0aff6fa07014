namespace VM2_GUI
{
    partial class Instructions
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
            this.InstructionsLabel = new System.Windows.Forms.Label();
            this.OKButton = new System.Windows.Forms.Button();
            this.CancelResetButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // InstructionsLabel
            // 
            this.InstructionsLabel.Location = new System.Drawing.Point(12, 12);
            this.InstructionsLabel.Name = "InstructionsLabel";
            this.InstructionsLabel.Size = new System.Drawing.Size(416, 110);
            this.InstructionsLabel.TabIndex = 0;
            this.InstructionsLabel.Text = "1. Unplug the VM2.\r\n2. Hold the Mode button while you plug the VM2 in again, so it restarts into its bootloader.\r\n3. Keep holding it and press OK.";
            // 
            // OKButton
            // 
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButton.Location = new System.Drawing.Point(232, 130);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(94, 33);
            this.OKButton.TabIndex = 1;
            this.OKButton.Text = "OK";
            this.OKButton.UseVisualStyleBackColor = true;
            // 
            // CancelResetButton
            // 
            this.CancelResetButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelResetButton.Location = new System.Drawing.Point(334, 130);
            this.CancelResetButton.Name = "CancelResetButton";
            this.CancelResetButton.Size = new System.Drawing.Size(94, 33);
            this.CancelResetButton.TabIndex = 2;
            this.CancelResetButton.Text = "Cancel";
            this.CancelResetButton.UseVisualStyleBackColor = true;
            // 
            // Instructions
            // 
            this.AcceptButton = this.OKButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CancelResetButton;
            this.ClientSize = new System.Drawing.Size(440, 175);
            this.Controls.Add(this.CancelResetButton);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.InstructionsLabel);
            this.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Instructions";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Factory Reset";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label InstructionsLabel;
        private System.Windows.Forms.Button OKButton;
        private System.Windows.Forms.Button CancelResetButton;
    }
}
