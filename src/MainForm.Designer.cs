namespace VM2_GUI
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
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
                this.bmlcd.Dispose();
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.tabVM2 = new System.Windows.Forms.TabControl();
            this.tabStatusPage = new System.Windows.Forms.TabPage();
            this.FWUpdatePanel = new System.Windows.Forms.Panel();
            this.FWUpdateProgress = new System.Windows.Forms.ProgressBar();
            this.FWDownloadButton = new System.Windows.Forms.Button();
            this.NewFWLabel = new System.Windows.Forms.Label();
            this.NewFWPicture = new System.Windows.Forms.PictureBox();
            this.InfoPicture = new System.Windows.Forms.PictureBox();
            this.DetailsLabel = new System.Windows.Forms.Label();
            this.Restart = new System.Windows.Forms.PictureBox();
            this.StatusDetails = new System.Windows.Forms.Label();
            this.StatusPicture = new System.Windows.Forms.PictureBox();
            this.SerialLabel = new System.Windows.Forms.Label();
            this.FWRevLabel = new System.Windows.Forms.Label();
            this.HWRevLabel = new System.Windows.Forms.Label();
            this.HWVer = new System.Windows.Forms.Label();
            this.FWVer = new System.Windows.Forms.Label();
            this.DeviceID = new System.Windows.Forms.Label();
            this.ConnectionStatus = new System.Windows.Forms.Label();
            this.VM2StatusImage = new System.Windows.Forms.PictureBox();
            this.tabMemoryPage = new System.Windows.Forms.TabPage();
            this.uSDGroup = new System.Windows.Forms.GroupBox();
            this.SDExploreButton = new System.Windows.Forms.Button();
            this.MemoryGroup = new System.Windows.Forms.GroupBox();
            this.ViewVmuProgressBar = new System.Windows.Forms.ProgressBar();
            this.ViewVMUButton = new System.Windows.Forms.Button();
            this.ReadVmuProgressBar = new System.Windows.Forms.ProgressBar();
            this.ReadVmuButton = new System.Windows.Forms.Button();
            this.WriteVmuProgressBar = new System.Windows.Forms.ProgressBar();
            this.WriteVmuButton = new System.Windows.Forms.Button();
            this.tabScreenPage = new System.Windows.Forms.TabPage();
            this.LCD = new System.Windows.Forms.PictureBox();
            this.VM2 = new System.Windows.Forms.PictureBox();
            this.tabToolsPage = new System.Windows.Forms.TabPage();
            this.FactoryResetButton = new System.Windows.Forms.Button();
            this.SWUpdateButton = new System.Windows.Forms.Button();
            this.FWUpdateButton = new System.Windows.Forms.Button();
            this.CreateVMUButton = new System.Windows.Forms.Button();
            this.VMUExplorerButton = new System.Windows.Forms.Button();
            this.InstallDriverButton = new System.Windows.Forms.Button();
            this.OpenVMUFile = new System.Windows.Forms.OpenFileDialog();
            this.SaveVMUFile = new System.Windows.Forms.SaveFileDialog();
            this.VMUPort = new System.IO.Ports.SerialPort(this.components);
            this.CopyrightLabel = new System.Windows.Forms.Label();
            this.TickTimer = new System.Windows.Forms.Timer(this.components);
            this.LCDTimer = new System.Windows.Forms.Timer(this.components);
            this.NowLabel = new System.Windows.Forms.Label();
            this.OpenFwFile = new System.Windows.Forms.OpenFileDialog();
            this.SWNewVer = new System.Windows.Forms.Label();
            this.tabVM2.SuspendLayout();
            this.tabStatusPage.SuspendLayout();
            this.FWUpdatePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NewFWPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.InfoPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Restart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VM2StatusImage)).BeginInit();
            this.tabMemoryPage.SuspendLayout();
            this.uSDGroup.SuspendLayout();
            this.MemoryGroup.SuspendLayout();
            this.tabScreenPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LCD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VM2)).BeginInit();
            this.tabToolsPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabVM2
            // 
            this.tabVM2.Controls.Add(this.tabStatusPage);
            this.tabVM2.Controls.Add(this.tabMemoryPage);
            this.tabVM2.Controls.Add(this.tabScreenPage);
            this.tabVM2.Controls.Add(this.tabToolsPage);
            this.tabVM2.Location = new System.Drawing.Point(12, 12);
            this.tabVM2.Name = "tabVM2";
            this.tabVM2.SelectedIndex = 0;
            this.tabVM2.Size = new System.Drawing.Size(686, 398);
            this.tabVM2.TabIndex = 0;
            // 
            // tabStatusPage
            // 
            this.tabStatusPage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabStatusPage.Controls.Add(this.FWUpdatePanel);
            this.tabStatusPage.Controls.Add(this.InfoPicture);
            this.tabStatusPage.Controls.Add(this.DetailsLabel);
            this.tabStatusPage.Controls.Add(this.Restart);
            this.tabStatusPage.Controls.Add(this.StatusDetails);
            this.tabStatusPage.Controls.Add(this.StatusPicture);
            this.tabStatusPage.Controls.Add(this.SerialLabel);
            this.tabStatusPage.Controls.Add(this.FWRevLabel);
            this.tabStatusPage.Controls.Add(this.HWRevLabel);
            this.tabStatusPage.Controls.Add(this.HWVer);
            this.tabStatusPage.Controls.Add(this.FWVer);
            this.tabStatusPage.Controls.Add(this.DeviceID);
            this.tabStatusPage.Controls.Add(this.ConnectionStatus);
            this.tabStatusPage.Controls.Add(this.VM2StatusImage);
            this.tabStatusPage.Location = new System.Drawing.Point(4, 28);
            this.tabStatusPage.Name = "tabStatusPage";
            this.tabStatusPage.Padding = new System.Windows.Forms.Padding(3);
            this.tabStatusPage.Size = new System.Drawing.Size(678, 366);
            this.tabStatusPage.TabIndex = 0;
            this.tabStatusPage.Text = "Status";
            this.tabStatusPage.UseVisualStyleBackColor = true;
            // 
            // FWUpdatePanel
            // 
            this.FWUpdatePanel.Controls.Add(this.FWUpdateProgress);
            this.FWUpdatePanel.Controls.Add(this.FWDownloadButton);
            this.FWUpdatePanel.Controls.Add(this.NewFWLabel);
            this.FWUpdatePanel.Controls.Add(this.NewFWPicture);
            this.FWUpdatePanel.Location = new System.Drawing.Point(235, 250);
            this.FWUpdatePanel.Name = "FWUpdatePanel";
            this.FWUpdatePanel.Size = new System.Drawing.Size(433, 98);
            this.FWUpdatePanel.TabIndex = 30;
            this.FWUpdatePanel.Visible = false;
            // 
            // FWUpdateProgress
            // 
            this.FWUpdateProgress.Location = new System.Drawing.Point(38, 70);
            this.FWUpdateProgress.Name = "FWUpdateProgress";
            this.FWUpdateProgress.Size = new System.Drawing.Size(354, 18);
            this.FWUpdateProgress.TabIndex = 33;
            // 
            // FWDownloadButton
            // 
            this.FWDownloadButton.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.FWDownloadButton.Location = new System.Drawing.Point(37, 33);
            this.FWDownloadButton.Name = "FWDownloadButton";
            this.FWDownloadButton.Size = new System.Drawing.Size(355, 31);
            this.FWDownloadButton.TabIndex = 32;
            this.FWDownloadButton.Text = "Upgrade VM2 device";
            this.FWDownloadButton.UseVisualStyleBackColor = true;
            this.FWDownloadButton.Click += new System.EventHandler(this.FWDownloadButton_Click);
            // 
            // NewFWLabel
            // 
            this.NewFWLabel.BackColor = System.Drawing.Color.White;
            this.NewFWLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.NewFWLabel.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.NewFWLabel.ForeColor = System.Drawing.Color.Green;
            this.NewFWLabel.Location = new System.Drawing.Point(37, 3);
            this.NewFWLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.NewFWLabel.Name = "NewFWLabel";
            this.NewFWLabel.Size = new System.Drawing.Size(355, 23);
            this.NewFWLabel.TabIndex = 31;
            this.NewFWLabel.Text = "New firmware is available!";
            this.NewFWLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // NewFWPicture
            // 
            this.NewFWPicture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.NewFWPicture.Image = global::VM2_GUI.Properties.Resources.Information;
            this.NewFWPicture.Location = new System.Drawing.Point(6, 3);
            this.NewFWPicture.Name = "NewFWPicture";
            this.NewFWPicture.Size = new System.Drawing.Size(32, 23);
            this.NewFWPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.NewFWPicture.TabIndex = 31;
            this.NewFWPicture.TabStop = false;
            // 
            // InfoPicture
            // 
            this.InfoPicture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.InfoPicture.Image = global::VM2_GUI.Properties.Resources.Information;
            this.InfoPicture.Location = new System.Drawing.Point(241, 94);
            this.InfoPicture.Name = "InfoPicture";
            this.InfoPicture.Size = new System.Drawing.Size(32, 23);
            this.InfoPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.InfoPicture.TabIndex = 29;
            this.InfoPicture.TabStop = false;
            // 
            // DetailsLabel
            // 
            this.DetailsLabel.BackColor = System.Drawing.Color.White;
            this.DetailsLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DetailsLabel.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.DetailsLabel.ForeColor = System.Drawing.Color.Black;
            this.DetailsLabel.Location = new System.Drawing.Point(272, 94);
            this.DetailsLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.DetailsLabel.Name = "DetailsLabel";
            this.DetailsLabel.Size = new System.Drawing.Size(355, 23);
            this.DetailsLabel.TabIndex = 28;
            this.DetailsLabel.Text = "Device information";
            this.DetailsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Restart
            // 
            this.Restart.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Restart.Image = global::VM2_GUI.Properties.Resources.refresh;
            this.Restart.Location = new System.Drawing.Point(634, 18);
            this.Restart.Name = "Restart";
            this.Restart.Size = new System.Drawing.Size(34, 32);
            this.Restart.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.Restart.TabIndex = 27;
            this.Restart.TabStop = false;
            this.Restart.Click += new System.EventHandler(this.Restart_Click);
            // 
            // StatusDetails
            // 
            this.StatusDetails.BackColor = System.Drawing.Color.Transparent;
            this.StatusDetails.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.StatusDetails.ForeColor = System.Drawing.Color.Red;
            this.StatusDetails.Location = new System.Drawing.Point(241, 52);
            this.StatusDetails.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.StatusDetails.Name = "StatusDetails";
            this.StatusDetails.Size = new System.Drawing.Size(386, 33);
            this.StatusDetails.TabIndex = 26;
            this.StatusDetails.Text = "1. Make sure you have installed the USB drivers from the \"Utilities\"\r\n2. Make sur" +
    "e you have set the VM2 into \"GUI Mode\"";
            this.StatusDetails.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // StatusPicture
            // 
            this.StatusPicture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.StatusPicture.Image = global::VM2_GUI.Properties.Resources.Information;
            this.StatusPicture.Location = new System.Drawing.Point(241, 24);
            this.StatusPicture.Name = "StatusPicture";
            this.StatusPicture.Size = new System.Drawing.Size(32, 23);
            this.StatusPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.StatusPicture.TabIndex = 25;
            this.StatusPicture.TabStop = false;
            // 
            // SerialLabel
            // 
            this.SerialLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SerialLabel.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.SerialLabel.Location = new System.Drawing.Point(272, 205);
            this.SerialLabel.Name = "SerialLabel";
            this.SerialLabel.Size = new System.Drawing.Size(97, 27);
            this.SerialLabel.TabIndex = 24;
            this.SerialLabel.Text = "Device ID :";
            this.SerialLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FWRevLabel
            // 
            this.FWRevLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FWRevLabel.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.FWRevLabel.Location = new System.Drawing.Point(272, 166);
            this.FWRevLabel.Name = "FWRevLabel";
            this.FWRevLabel.Size = new System.Drawing.Size(97, 27);
            this.FWRevLabel.TabIndex = 23;
            this.FWRevLabel.Text = "FW version :";
            this.FWRevLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // HWRevLabel
            // 
            this.HWRevLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.HWRevLabel.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.HWRevLabel.Location = new System.Drawing.Point(272, 128);
            this.HWRevLabel.Name = "HWRevLabel";
            this.HWRevLabel.Size = new System.Drawing.Size(97, 27);
            this.HWRevLabel.TabIndex = 22;
            this.HWRevLabel.Text = "HW revision :";
            this.HWRevLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // HWVer
            // 
            this.HWVer.BackColor = System.Drawing.SystemColors.Info;
            this.HWVer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.HWVer.Location = new System.Drawing.Point(376, 127);
            this.HWVer.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.HWVer.Name = "HWVer";
            this.HWVer.Size = new System.Drawing.Size(251, 27);
            this.HWVer.TabIndex = 21;
            this.HWVer.Text = "-";
            this.HWVer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FWVer
            // 
            this.FWVer.BackColor = System.Drawing.SystemColors.Info;
            this.FWVer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FWVer.Location = new System.Drawing.Point(376, 166);
            this.FWVer.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.FWVer.Name = "FWVer";
            this.FWVer.Size = new System.Drawing.Size(251, 27);
            this.FWVer.TabIndex = 20;
            this.FWVer.Text = "-";
            this.FWVer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DeviceID
            // 
            this.DeviceID.BackColor = System.Drawing.SystemColors.Info;
            this.DeviceID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DeviceID.Location = new System.Drawing.Point(376, 205);
            this.DeviceID.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.DeviceID.Name = "DeviceID";
            this.DeviceID.Size = new System.Drawing.Size(251, 27);
            this.DeviceID.TabIndex = 19;
            this.DeviceID.Text = "-";
            this.DeviceID.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.DeviceID.DoubleClick += new System.EventHandler(this.DeviceID_DoubleClick);
            // 
            // ConnectionStatus
            // 
            this.ConnectionStatus.BackColor = System.Drawing.Color.White;
            this.ConnectionStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ConnectionStatus.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.ConnectionStatus.ForeColor = System.Drawing.Color.Red;
            this.ConnectionStatus.Location = new System.Drawing.Point(272, 24);
            this.ConnectionStatus.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.ConnectionStatus.Name = "ConnectionStatus";
            this.ConnectionStatus.Size = new System.Drawing.Size(355, 23);
            this.ConnectionStatus.TabIndex = 2;
            this.ConnectionStatus.Text = "VM2 not connected";
            this.ConnectionStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // VM2StatusImage
            // 
            this.VM2StatusImage.Image = global::VM2_GUI.Properties.Resources.VM2;
            this.VM2StatusImage.Location = new System.Drawing.Point(6, 24);
            this.VM2StatusImage.Name = "VM2StatusImage";
            this.VM2StatusImage.Size = new System.Drawing.Size(228, 324);
            this.VM2StatusImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.VM2StatusImage.TabIndex = 0;
            this.VM2StatusImage.TabStop = false;
            // 
            // tabMemoryPage
            // 
            this.tabMemoryPage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabMemoryPage.Controls.Add(this.uSDGroup);
            this.tabMemoryPage.Controls.Add(this.MemoryGroup);
            this.tabMemoryPage.Location = new System.Drawing.Point(4, 28);
            this.tabMemoryPage.Name = "tabMemoryPage";
            this.tabMemoryPage.Padding = new System.Windows.Forms.Padding(3);
            this.tabMemoryPage.Size = new System.Drawing.Size(678, 366);
            this.tabMemoryPage.TabIndex = 1;
            this.tabMemoryPage.Text = "Memory";
            this.tabMemoryPage.UseVisualStyleBackColor = true;
            // 
            // uSDGroup
            // 
            this.uSDGroup.Controls.Add(this.SDExploreButton);
            this.uSDGroup.ForeColor = System.Drawing.Color.SteelBlue;
            this.uSDGroup.Location = new System.Drawing.Point(17, 237);
            this.uSDGroup.Name = "uSDGroup";
            this.uSDGroup.Size = new System.Drawing.Size(642, 107);
            this.uSDGroup.TabIndex = 16;
            this.uSDGroup.TabStop = false;
            this.uSDGroup.Text = "Manage VM2 uSD card";
            // 
            // SDExploreButton
            // 
            this.SDExploreButton.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.SDExploreButton.Image = global::VM2_GUI.Properties.Resources.uSD;
            this.SDExploreButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SDExploreButton.Location = new System.Drawing.Point(185, 36);
            this.SDExploreButton.Margin = new System.Windows.Forms.Padding(4);
            this.SDExploreButton.Name = "SDExploreButton";
            this.SDExploreButton.Size = new System.Drawing.Size(273, 46);
            this.SDExploreButton.TabIndex = 14;
            this.SDExploreButton.Text = "Explore uSD contents";
            this.SDExploreButton.UseVisualStyleBackColor = true;
            this.SDExploreButton.Click += new System.EventHandler(this.SDExploreButton_Click);
            // 
            // MemoryGroup
            // 
            this.MemoryGroup.Controls.Add(this.ViewVmuProgressBar);
            this.MemoryGroup.Controls.Add(this.ViewVMUButton);
            this.MemoryGroup.Controls.Add(this.ReadVmuProgressBar);
            this.MemoryGroup.Controls.Add(this.ReadVmuButton);
            this.MemoryGroup.Controls.Add(this.WriteVmuProgressBar);
            this.MemoryGroup.Controls.Add(this.WriteVmuButton);
            this.MemoryGroup.ForeColor = System.Drawing.SystemColors.ControlText;
            this.MemoryGroup.Location = new System.Drawing.Point(15, 16);
            this.MemoryGroup.Name = "MemoryGroup";
            this.MemoryGroup.Size = new System.Drawing.Size(645, 205);
            this.MemoryGroup.TabIndex = 15;
            this.MemoryGroup.TabStop = false;
            this.MemoryGroup.Text = "Manage VM2 internal memory (128KB / 200 blocks)";
            // 
            // ViewVmuProgressBar
            // 
            this.ViewVmuProgressBar.Location = new System.Drawing.Point(206, 153);
            this.ViewVmuProgressBar.Margin = new System.Windows.Forms.Padding(4);
            this.ViewVmuProgressBar.Maximum = 255;
            this.ViewVmuProgressBar.Name = "ViewVmuProgressBar";
            this.ViewVmuProgressBar.Size = new System.Drawing.Size(420, 22);
            this.ViewVmuProgressBar.TabIndex = 11;
            // 
            // ViewVMUButton
            // 
            this.ViewVMUButton.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.ViewVMUButton.Location = new System.Drawing.Point(19, 147);
            this.ViewVMUButton.Margin = new System.Windows.Forms.Padding(4);
            this.ViewVMUButton.Name = "ViewVMUButton";
            this.ViewVMUButton.Size = new System.Drawing.Size(179, 33);
            this.ViewVMUButton.TabIndex = 10;
            this.ViewVMUButton.Text = "View memory contents";
            this.ViewVMUButton.UseVisualStyleBackColor = true;
            this.ViewVMUButton.Click += new System.EventHandler(this.ViewVMUButton_Click);
            // 
            // ReadVmuProgressBar
            // 
            this.ReadVmuProgressBar.Location = new System.Drawing.Point(206, 98);
            this.ReadVmuProgressBar.Margin = new System.Windows.Forms.Padding(4);
            this.ReadVmuProgressBar.Maximum = 255;
            this.ReadVmuProgressBar.Name = "ReadVmuProgressBar";
            this.ReadVmuProgressBar.Size = new System.Drawing.Size(420, 22);
            this.ReadVmuProgressBar.TabIndex = 9;
            // 
            // ReadVmuButton
            // 
            this.ReadVmuButton.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.ReadVmuButton.Location = new System.Drawing.Point(19, 92);
            this.ReadVmuButton.Margin = new System.Windows.Forms.Padding(4);
            this.ReadVmuButton.Name = "ReadVmuButton";
            this.ReadVmuButton.Size = new System.Drawing.Size(179, 33);
            this.ReadVmuButton.TabIndex = 8;
            this.ReadVmuButton.Text = "Backup to a local VMU file";
            this.ReadVmuButton.UseVisualStyleBackColor = true;
            this.ReadVmuButton.Click += new System.EventHandler(this.ReadVmuButton_Click);
            // 
            // WriteVmuProgressBar
            // 
            this.WriteVmuProgressBar.Location = new System.Drawing.Point(206, 43);
            this.WriteVmuProgressBar.Margin = new System.Windows.Forms.Padding(4);
            this.WriteVmuProgressBar.Maximum = 255;
            this.WriteVmuProgressBar.Name = "WriteVmuProgressBar";
            this.WriteVmuProgressBar.Size = new System.Drawing.Size(420, 22);
            this.WriteVmuProgressBar.TabIndex = 7;
            // 
            // WriteVmuButton
            // 
            this.WriteVmuButton.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.WriteVmuButton.Location = new System.Drawing.Point(19, 37);
            this.WriteVmuButton.Margin = new System.Windows.Forms.Padding(4);
            this.WriteVmuButton.Name = "WriteVmuButton";
            this.WriteVmuButton.Size = new System.Drawing.Size(179, 33);
            this.WriteVmuButton.TabIndex = 6;
            this.WriteVmuButton.Text = "Restore a local VMU file";
            this.WriteVmuButton.UseVisualStyleBackColor = true;
            this.WriteVmuButton.Click += new System.EventHandler(this.WriteVmuButton_Click);
            // 
            // tabScreenPage
            // 
            this.tabScreenPage.BackColor = System.Drawing.Color.DimGray;
            this.tabScreenPage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabScreenPage.Controls.Add(this.LCD);
            this.tabScreenPage.Controls.Add(this.VM2);
            this.tabScreenPage.Location = new System.Drawing.Point(4, 28);
            this.tabScreenPage.Name = "tabScreenPage";
            this.tabScreenPage.Padding = new System.Windows.Forms.Padding(3);
            this.tabScreenPage.Size = new System.Drawing.Size(678, 366);
            this.tabScreenPage.TabIndex = 2;
            this.tabScreenPage.Text = "Screen";
            // 
            // LCD
            // 
            this.LCD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(206)))), ((int)(((byte)(222)))));
            this.LCD.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.LCD.Location = new System.Drawing.Point(267, 115);
            this.LCD.Name = "LCD";
            this.LCD.Size = new System.Drawing.Size(144, 98);
            this.LCD.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.LCD.TabIndex = 6;
            this.LCD.TabStop = false;
            // 
            // VM2
            // 
            this.VM2.BackColor = System.Drawing.Color.Transparent;
            this.VM2.Image = global::VM2_GUI.Properties.Resources.VM2_LCD;
            this.VM2.Location = new System.Drawing.Point(222, 6);
            this.VM2.Name = "VM2";
            this.VM2.Size = new System.Drawing.Size(233, 352);
            this.VM2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.VM2.TabIndex = 5;
            this.VM2.TabStop = false;
            // 
            // tabToolsPage
            // 
            this.tabToolsPage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabToolsPage.Controls.Add(this.FactoryResetButton);
            this.tabToolsPage.Controls.Add(this.SWUpdateButton);
            this.tabToolsPage.Controls.Add(this.FWUpdateButton);
            this.tabToolsPage.Controls.Add(this.CreateVMUButton);
            this.tabToolsPage.Controls.Add(this.VMUExplorerButton);
            this.tabToolsPage.Controls.Add(this.InstallDriverButton);
            this.tabToolsPage.Location = new System.Drawing.Point(4, 28);
            this.tabToolsPage.Name = "tabToolsPage";
            this.tabToolsPage.Padding = new System.Windows.Forms.Padding(3);
            this.tabToolsPage.Size = new System.Drawing.Size(678, 366);
            this.tabToolsPage.TabIndex = 3;
            this.tabToolsPage.Text = "Utilities";
            this.tabToolsPage.UseVisualStyleBackColor = true;
            // 
            // FactoryResetButton
            // 
            this.FactoryResetButton.Image = global::VM2_GUI.Properties.Resources.factory_reset;
            this.FactoryResetButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.FactoryResetButton.Location = new System.Drawing.Point(185, 248);
            this.FactoryResetButton.Margin = new System.Windows.Forms.Padding(4);
            this.FactoryResetButton.Name = "FactoryResetButton";
            this.FactoryResetButton.Size = new System.Drawing.Size(307, 49);
            this.FactoryResetButton.TabIndex = 12;
            this.FactoryResetButton.Text = "Factory Reset";
            this.FactoryResetButton.UseVisualStyleBackColor = true;
            this.FactoryResetButton.Click += new System.EventHandler(this.FactoryResetButton_Click);
            // 
            // SWUpdateButton
            // 
            this.SWUpdateButton.Image = global::VM2_GUI.Properties.Resources.sw_update;
            this.SWUpdateButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SWUpdateButton.Location = new System.Drawing.Point(185, 305);
            this.SWUpdateButton.Margin = new System.Windows.Forms.Padding(4);
            this.SWUpdateButton.Name = "SWUpdateButton";
            this.SWUpdateButton.Size = new System.Drawing.Size(307, 49);
            this.SWUpdateButton.TabIndex = 11;
            this.SWUpdateButton.Text = "Software Update";
            this.SWUpdateButton.UseVisualStyleBackColor = true;
            this.SWUpdateButton.Click += new System.EventHandler(this.SWUpdateButton_Click);
            // 
            // FWUpdateButton
            // 
            this.FWUpdateButton.Image = global::VM2_GUI.Properties.Resources.fw_update;
            this.FWUpdateButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.FWUpdateButton.Location = new System.Drawing.Point(185, 191);
            this.FWUpdateButton.Margin = new System.Windows.Forms.Padding(4);
            this.FWUpdateButton.Name = "FWUpdateButton";
            this.FWUpdateButton.Size = new System.Drawing.Size(307, 49);
            this.FWUpdateButton.TabIndex = 10;
            this.FWUpdateButton.Text = "Firmware Update (offline)";
            this.FWUpdateButton.UseVisualStyleBackColor = true;
            this.FWUpdateButton.Click += new System.EventHandler(this.FWUpdateButton_Click);
            // 
            // CreateVMUButton
            // 
            this.CreateVMUButton.Image = global::VM2_GUI.Properties.Resources.newvmu;
            this.CreateVMUButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CreateVMUButton.Location = new System.Drawing.Point(185, 77);
            this.CreateVMUButton.Margin = new System.Windows.Forms.Padding(4);
            this.CreateVMUButton.Name = "CreateVMUButton";
            this.CreateVMUButton.Size = new System.Drawing.Size(307, 49);
            this.CreateVMUButton.TabIndex = 9;
            this.CreateVMUButton.Text = "Create empty VMU";
            this.CreateVMUButton.UseVisualStyleBackColor = true;
            this.CreateVMUButton.Click += new System.EventHandler(this.CreateVMUButton_Click);
            // 
            // VMUExplorerButton
            // 
            this.VMUExplorerButton.Image = global::VM2_GUI.Properties.Resources.vexplorer;
            this.VMUExplorerButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.VMUExplorerButton.Location = new System.Drawing.Point(185, 134);
            this.VMUExplorerButton.Margin = new System.Windows.Forms.Padding(4);
            this.VMUExplorerButton.Name = "VMUExplorerButton";
            this.VMUExplorerButton.Size = new System.Drawing.Size(307, 49);
            this.VMUExplorerButton.TabIndex = 8;
            this.VMUExplorerButton.Text = "Open VMU Explorer";
            this.VMUExplorerButton.UseVisualStyleBackColor = true;
            this.VMUExplorerButton.Click += new System.EventHandler(this.VMUExplorerButton_Click);
            // 
            // InstallDriverButton
            // 
            this.InstallDriverButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.InstallDriverButton.Image = global::VM2_GUI.Properties.Resources.driver;
            this.InstallDriverButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.InstallDriverButton.Location = new System.Drawing.Point(185, 20);
            this.InstallDriverButton.Margin = new System.Windows.Forms.Padding(4);
            this.InstallDriverButton.Name = "InstallDriverButton";
            this.InstallDriverButton.Size = new System.Drawing.Size(307, 49);
            this.InstallDriverButton.TabIndex = 7;
            this.InstallDriverButton.Text = "Install USB Driver";
            this.InstallDriverButton.UseVisualStyleBackColor = true;
            this.InstallDriverButton.Click += new System.EventHandler(this.InstallDriverButton_Click);
            // 
            // OpenVMUFile
            // 
            this.OpenVMUFile.Filter = "VMU Dump files|*.VMU;*.BIN";
            // 
            // SaveVMUFile
            // 
            this.SaveVMUFile.Filter = "VMU Dump files|*.VMU;*.BIN";
            // 
            // VMUPort
            // 
            this.VMUPort.BaudRate = 921600;
            this.VMUPort.ReadTimeout = 5000;
            // Mono does not implement this setter; .NET Framework keeps it.
            if (System.Type.GetType("Mono.Runtime") == null)
            {
                this.VMUPort.ReceivedBytesThreshold = 4;
            }
            // 
            // CopyrightLabel
            // 
            this.CopyrightLabel.BackColor = System.Drawing.Color.Transparent;
            this.CopyrightLabel.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.CopyrightLabel.Location = new System.Drawing.Point(16, 417);
            this.CopyrightLabel.Name = "CopyrightLabel";
            this.CopyrightLabel.Size = new System.Drawing.Size(678, 13);
            this.CopyrightLabel.TabIndex = 13;
            this.CopyrightLabel.Text = "© 2023 Sample Works - Developed by Jane Doe";
            this.CopyrightLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TickTimer
            // 
            this.TickTimer.Enabled = true;
            this.TickTimer.Interval = 1000;
            this.TickTimer.Tick += new System.EventHandler(this.TickTimer_Tick);
            // 
            // LCDTimer
            // 
            this.LCDTimer.Enabled = true;
            this.LCDTimer.Interval = 5;
            this.LCDTimer.Tick += new System.EventHandler(this.LCDTimer_Tick);
            // 
            // NowLabel
            // 
            this.NowLabel.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.NowLabel.Location = new System.Drawing.Point(524, 411);
            this.NowLabel.Name = "NowLabel";
            this.NowLabel.Size = new System.Drawing.Size(170, 24);
            this.NowLabel.TabIndex = 14;
            this.NowLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // OpenFwFile
            // 
            this.OpenFwFile.Filter = "VM2 Firmware|*.vm2fw";
            // 
            // SWNewVer
            // 
            this.SWNewVer.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SWNewVer.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.SWNewVer.ForeColor = System.Drawing.Color.Green;
            this.SWNewVer.Location = new System.Drawing.Point(499, 12);
            this.SWNewVer.Name = "SWNewVer";
            this.SWNewVer.Size = new System.Drawing.Size(195, 24);
            this.SWNewVer.TabIndex = 15;
            this.SWNewVer.Text = "New software version available!";
            this.SWNewVer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.SWNewVer.Visible = false;
            this.SWNewVer.Click += new System.EventHandler(this.SWNewVer_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(710, 441);
            this.Controls.Add(this.NowLabel);
            this.Controls.Add(this.CopyrightLabel);
            this.Controls.Add(this.SWNewVer);
            this.Controls.Add(this.tabVM2);
            this.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(161)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "VM2 GUI";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.tabVM2.ResumeLayout(false);
            this.tabStatusPage.ResumeLayout(false);
            this.FWUpdatePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.NewFWPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.InfoPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Restart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VM2StatusImage)).EndInit();
            this.tabMemoryPage.ResumeLayout(false);
            this.uSDGroup.ResumeLayout(false);
            this.MemoryGroup.ResumeLayout(false);
            this.tabScreenPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.LCD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VM2)).EndInit();
            this.tabToolsPage.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl tabVM2;
        private System.Windows.Forms.TabPage tabStatusPage;
        private System.Windows.Forms.TabPage tabMemoryPage;
        private System.Windows.Forms.TabPage tabScreenPage;
        private System.Windows.Forms.TabPage tabToolsPage;
        private System.Windows.Forms.ProgressBar ReadVmuProgressBar;
        private System.Windows.Forms.Button ReadVmuButton;
        private System.Windows.Forms.ProgressBar WriteVmuProgressBar;
        private System.Windows.Forms.Button WriteVmuButton;
        private System.Windows.Forms.OpenFileDialog OpenVMUFile;
        private System.Windows.Forms.SaveFileDialog SaveVMUFile;
        private System.IO.Ports.SerialPort VMUPort;
        private System.Windows.Forms.Label CopyrightLabel;
        private System.Windows.Forms.PictureBox VM2StatusImage;
        private System.Windows.Forms.Label ConnectionStatus;
        private System.Windows.Forms.Label HWVer;
        private System.Windows.Forms.Label FWVer;
        private System.Windows.Forms.Label DeviceID;
        private System.Windows.Forms.Label SerialLabel;
        private System.Windows.Forms.Label FWRevLabel;
        private System.Windows.Forms.Label HWRevLabel;
        private System.Windows.Forms.Timer TickTimer;
        private System.Windows.Forms.Timer LCDTimer;
        private System.Windows.Forms.Label NowLabel;
        private System.Windows.Forms.ProgressBar ViewVmuProgressBar;
        private System.Windows.Forms.Button ViewVMUButton;
        private System.Windows.Forms.Button InstallDriverButton;
        private System.Windows.Forms.Button VMUExplorerButton;
        private System.Windows.Forms.PictureBox StatusPicture;
        private System.Windows.Forms.PictureBox VM2;
        private System.Windows.Forms.Button CreateVMUButton;
        private System.Windows.Forms.Label StatusDetails;
        private System.Windows.Forms.PictureBox Restart;
        private System.Windows.Forms.Label DetailsLabel;
        private System.Windows.Forms.PictureBox InfoPicture;
        private System.Windows.Forms.Button FWUpdateButton;
        private System.Windows.Forms.OpenFileDialog OpenFwFile;
        private System.Windows.Forms.PictureBox LCD;
        private System.Windows.Forms.Button SWUpdateButton;
        private System.Windows.Forms.Label SWNewVer;
        private System.Windows.Forms.Panel FWUpdatePanel;
        private System.Windows.Forms.Label NewFWLabel;
        private System.Windows.Forms.PictureBox NewFWPicture;
        private System.Windows.Forms.Button FWDownloadButton;
        private System.Windows.Forms.ProgressBar FWUpdateProgress;
        private System.Windows.Forms.Button FactoryResetButton;
        private System.Windows.Forms.Button SDExploreButton;
        private System.Windows.Forms.GroupBox uSDGroup;
        private System.Windows.Forms.GroupBox MemoryGroup;
    }
}
