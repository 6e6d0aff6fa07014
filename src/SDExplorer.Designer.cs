namespace VM2_GUI
{
    partial class SDExplorer
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("\\");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SDExplorer));
            this.RootOptionsMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.CreateFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.FileTreeView = new System.Windows.Forms.TreeView();
            this.IconsImageList = new System.Windows.Forms.ImageList(this.components);
            this.FileListView = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.FileOptionsMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.FileCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.FilePaste = new System.Windows.Forms.ToolStripMenuItem();
            this.FileRename = new System.Windows.Forms.ToolStripMenuItem();
            this.FileRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.FileDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.FileSaveToPC = new System.Windows.Forms.ToolStripMenuItem();
            this.FileTransferToSD = new System.Windows.Forms.ToolStripMenuItem();
            this.FilePathLabel = new System.Windows.Forms.Label();
            this.ControlsPanel = new System.Windows.Forms.Panel();
            this.uSDLabel = new System.Windows.Forms.Label();
            this.FolderOptionsMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.FolderRenameMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.FolderDeleteMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.SaveVMUFile = new System.Windows.Forms.SaveFileDialog();
            this.OpenVMUFile = new System.Windows.Forms.OpenFileDialog();
            this.FileProgress = new System.Windows.Forms.ProgressBar();
            this.RootOptionsMenu.SuspendLayout();
            this.FileOptionsMenu.SuspendLayout();
            this.ControlsPanel.SuspendLayout();
            this.FolderOptionsMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // RootOptionsMenu
            // 
            this.RootOptionsMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.CreateFolderToolStripMenuItem,
            this.toolStripSeparator2});
            this.RootOptionsMenu.Name = "RootOptionsMenu";
            this.RootOptionsMenu.Size = new System.Drawing.Size(145, 38);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(141, 6);
            // 
            // CreateFolderToolStripMenuItem
            // 
            this.CreateFolderToolStripMenuItem.Image = global::VM2_GUI.Properties.Resources.foldernew;
            this.CreateFolderToolStripMenuItem.Name = "CreateFolderToolStripMenuItem";
            this.CreateFolderToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.CreateFolderToolStripMenuItem.Text = "Create Folder";
            this.CreateFolderToolStripMenuItem.Click += new System.EventHandler(this.CreateFolderToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(141, 6);
            // 
            // FileTreeView
            // 
            this.FileTreeView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FileTreeView.Dock = System.Windows.Forms.DockStyle.Left;
            this.FileTreeView.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FileTreeView.ImageIndex = 0;
            this.FileTreeView.ImageList = this.IconsImageList;
            this.FileTreeView.ItemHeight = 32;
            this.FileTreeView.Location = new System.Drawing.Point(0, 0);
            this.FileTreeView.Name = "FileTreeView";
            treeNode1.ContextMenuStrip = this.RootOptionsMenu;
            treeNode1.Name = "\\";
            treeNode1.Text = "\\";
            this.FileTreeView.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1});
            this.FileTreeView.SelectedImageIndex = 0;
            this.FileTreeView.ShowPlusMinus = false;
            this.FileTreeView.Size = new System.Drawing.Size(292, 621);
            this.FileTreeView.TabIndex = 0;
            this.FileTreeView.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.FileTreeView_BeforeLabelEdit);
            this.FileTreeView.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.FileTreeView_AfterLabelEdit);
            this.FileTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.FileTreeView_AfterSelect);
            this.FileTreeView.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.FileTreeView_NodeMouseClick);
            // 
            // IconsImageList
            // 
            this.IconsImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("IconsImageList.ImageStream")));
            this.IconsImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.IconsImageList.Images.SetKeyName(0, "uSD.png");
            this.IconsImageList.Images.SetKeyName(1, "newvmu.png");
            this.IconsImageList.Images.SetKeyName(2, "file.png");
            this.IconsImageList.Images.SetKeyName(3, "folder.png");
            // 
            // FileListView
            // 
            this.FileListView.AllowDrop = true;
            this.FileListView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FileListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.FileListView.ContextMenuStrip = this.FileOptionsMenu;
            this.FileListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FileListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.FileListView.HideSelection = false;
            this.FileListView.LargeImageList = this.IconsImageList;
            this.FileListView.Location = new System.Drawing.Point(292, 48);
            this.FileListView.MultiSelect = false;
            this.FileListView.Name = "FileListView";
            this.FileListView.Size = new System.Drawing.Size(672, 573);
            this.FileListView.SmallImageList = this.IconsImageList;
            this.FileListView.TabIndex = 1;
            this.FileListView.UseCompatibleStateImageBehavior = false;
            this.FileListView.View = System.Windows.Forms.View.Details;
            this.FileListView.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.FileListView_AfterLabelEdit);
            this.FileListView.BeforeLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.FileListView_BeforeLabelEdit);
            this.FileListView.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.FileListView_ColumnWidthChanging);
            this.FileListView.SelectedIndexChanged += new System.EventHandler(this.FileListView_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Name";
            this.columnHeader1.Width = 220;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Size (bytes)";
            this.columnHeader2.Width = 220;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Date Created";
            this.columnHeader3.Width = 220;
            // 
            // FileOptionsMenu
            // 
            this.FileOptionsMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileCopy,
            this.FilePaste,
            this.FileRename,
            this.FileRefresh,
            this.FileDelete,
            this.toolStripSeparator6,
            this.FileSaveToPC,
            this.FileTransferToSD});
            this.FileOptionsMenu.Name = "FileOptionsMenu";
            this.FileOptionsMenu.Size = new System.Drawing.Size(160, 164);
            // 
            // FileCopy
            // 
            this.FileCopy.Image = global::VM2_GUI.Properties.Resources.filecopy;
            this.FileCopy.Name = "FileCopy";
            this.FileCopy.Size = new System.Drawing.Size(159, 22);
            this.FileCopy.Text = "Copy";
            this.FileCopy.Click += new System.EventHandler(this.FileCopy_Click);
            // 
            // FilePaste
            // 
            this.FilePaste.Image = global::VM2_GUI.Properties.Resources.filepaste;
            this.FilePaste.Name = "FilePaste";
            this.FilePaste.Size = new System.Drawing.Size(159, 22);
            this.FilePaste.Text = "Paste";
            this.FilePaste.Click += new System.EventHandler(this.FilePaste_Click);
            // 
            // FileRename
            // 
            this.FileRename.Image = global::VM2_GUI.Properties.Resources.filerename;
            this.FileRename.Name = "FileRename";
            this.FileRename.Size = new System.Drawing.Size(159, 22);
            this.FileRename.Text = "Rename";
            this.FileRename.Click += new System.EventHandler(this.FileRename_Click);
            // 
            // FileRefresh
            // 
            this.FileRefresh.Image = global::VM2_GUI.Properties.Resources.filerefresh;
            this.FileRefresh.Name = "FileRefresh";
            this.FileRefresh.Size = new System.Drawing.Size(159, 22);
            this.FileRefresh.Text = "Refresh";
            this.FileRefresh.Click += new System.EventHandler(this.FileRefresh_Click);
            // 
            // FileDelete
            // 
            this.FileDelete.Image = global::VM2_GUI.Properties.Resources.filedelete;
            this.FileDelete.Name = "FileDelete";
            this.FileDelete.Size = new System.Drawing.Size(159, 22);
            this.FileDelete.Text = "Delete";
            this.FileDelete.Click += new System.EventHandler(this.FileDelete_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(156, 6);
            // 
            // FileSaveToPC
            // 
            this.FileSaveToPC.Image = global::VM2_GUI.Properties.Resources.pc;
            this.FileSaveToPC.Name = "FileSaveToPC";
            this.FileSaveToPC.Size = new System.Drawing.Size(159, 22);
            this.FileSaveToPC.Text = "Save to PC..";
            this.FileSaveToPC.Click += new System.EventHandler(this.FileSaveToPC_Click);
            // 
            // FileTransferToSD
            // 
            this.FileTransferToSD.Image = global::VM2_GUI.Properties.Resources.uSD;
            this.FileTransferToSD.Name = "FileTransferToSD";
            this.FileTransferToSD.Size = new System.Drawing.Size(159, 22);
            this.FileTransferToSD.Text = "Transfer to uSD..";
            this.FileTransferToSD.Click += new System.EventHandler(this.FileTransferToSD_Click);
            // 
            // FilePathLabel
            // 
            this.FilePathLabel.BackColor = System.Drawing.Color.Ivory;
            this.FilePathLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FilePathLabel.Font = new System.Drawing.Font("Calibri Light", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FilePathLabel.Location = new System.Drawing.Point(39, 1);
            this.FilePathLabel.Name = "FilePathLabel";
            this.FilePathLabel.Size = new System.Drawing.Size(630, 26);
            this.FilePathLabel.TabIndex = 2;
            this.FilePathLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ControlsPanel
            // 
            this.ControlsPanel.BackColor = System.Drawing.SystemColors.Control;
            this.ControlsPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ControlsPanel.Controls.Add(this.FileProgress);
            this.ControlsPanel.Controls.Add(this.uSDLabel);
            this.ControlsPanel.Controls.Add(this.FilePathLabel);
            this.ControlsPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.ControlsPanel.Location = new System.Drawing.Point(292, 0);
            this.ControlsPanel.Name = "ControlsPanel";
            this.ControlsPanel.Size = new System.Drawing.Size(672, 48);
            this.ControlsPanel.TabIndex = 4;
            // 
            // uSDLabel
            // 
            this.uSDLabel.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.uSDLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.uSDLabel.Image = global::VM2_GUI.Properties.Resources.uSD;
            this.uSDLabel.Location = new System.Drawing.Point(1, 1);
            this.uSDLabel.Name = "uSDLabel";
            this.uSDLabel.Size = new System.Drawing.Size(37, 44);
            this.uSDLabel.TabIndex = 3;
            this.uSDLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FolderOptionsMenu
            // 
            this.FolderOptionsMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator5,
            this.FolderRenameMenu,
            this.toolStripSeparator4,
            this.FolderDeleteMenu,
            this.toolStripSeparator3});
            this.FolderOptionsMenu.Name = "FolderOptionsMenu";
            this.FolderOptionsMenu.Size = new System.Drawing.Size(118, 66);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(114, 6);
            // 
            // FolderRenameMenu
            // 
            this.FolderRenameMenu.Image = global::VM2_GUI.Properties.Resources.filerename;
            this.FolderRenameMenu.Name = "FolderRenameMenu";
            this.FolderRenameMenu.Size = new System.Drawing.Size(117, 22);
            this.FolderRenameMenu.Text = "Rename";
            this.FolderRenameMenu.Click += new System.EventHandler(this.FolderRenameMenu_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(114, 6);
            // 
            // FolderDeleteMenu
            // 
            this.FolderDeleteMenu.Image = global::VM2_GUI.Properties.Resources.filedelete;
            this.FolderDeleteMenu.Name = "FolderDeleteMenu";
            this.FolderDeleteMenu.Size = new System.Drawing.Size(117, 22);
            this.FolderDeleteMenu.Text = "Delete";
            this.FolderDeleteMenu.Click += new System.EventHandler(this.FolderDeleteMenu_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(114, 6);
            // 
            // SaveVMUFile
            // 
            this.SaveVMUFile.Filter = "VMU Dump files|*.VMU;*.BIN";
            // 
            // OpenVMUFile
            // 
            this.OpenVMUFile.Filter = "VMU Dump files|*.VMU;*.BIN";
            // 
            // FileProgress
            // 
            this.FileProgress.Location = new System.Drawing.Point(39, 28);
            this.FileProgress.Maximum = 255;
            this.FileProgress.Name = "FileProgress";
            this.FileProgress.Size = new System.Drawing.Size(630, 17);
            this.FileProgress.TabIndex = 5;
            // 
            // SDExplorer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(964, 621);
            this.Controls.Add(this.FileListView);
            this.Controls.Add(this.ControlsPanel);
            this.Controls.Add(this.FileTreeView);
            this.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SDExplorer";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "uSD Explorer";
            this.Load += new System.EventHandler(this.SDExplorer_Load);
            this.RootOptionsMenu.ResumeLayout(false);
            this.FileOptionsMenu.ResumeLayout(false);
            this.ControlsPanel.ResumeLayout(false);
            this.FolderOptionsMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TreeView FileTreeView;
        private System.Windows.Forms.ListView FileListView;
        private System.Windows.Forms.ImageList IconsImageList;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ContextMenuStrip FileOptionsMenu;
        private System.Windows.Forms.ToolStripMenuItem FileCopy;
        private System.Windows.Forms.ToolStripMenuItem FilePaste;
        private System.Windows.Forms.ToolStripMenuItem FileRename;
        private System.Windows.Forms.ToolStripMenuItem FileDelete;
        private System.Windows.Forms.ToolStripMenuItem FileRefresh;
        private System.Windows.Forms.Label FilePathLabel;
        private System.Windows.Forms.Label uSDLabel;
        private System.Windows.Forms.Panel ControlsPanel;
        private System.Windows.Forms.ContextMenuStrip RootOptionsMenu;
        private System.Windows.Forms.ToolStripMenuItem CreateFolderToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip FolderOptionsMenu;
        private System.Windows.Forms.ToolStripMenuItem FolderRenameMenu;
        private System.Windows.Forms.ToolStripMenuItem FolderDeleteMenu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem FileSaveToPC;
        private System.Windows.Forms.ToolStripMenuItem FileTransferToSD;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.SaveFileDialog SaveVMUFile;
        private System.Windows.Forms.OpenFileDialog OpenVMUFile;
        private System.Windows.Forms.ProgressBar FileProgress;
    }
}
