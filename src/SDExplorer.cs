/*
 * Lets the user browse and manage VMU dump files on the VM2's uSD card over a serial link. Each
 * action sends an "@SD" command, waits for a line containing "ACK", writes one or two paths ended
 * by a carriage return, and then reads a result line in which "NACK" means failure. The tree's
 * selected node gives the folder path. Dir_List rebuilds the file list from the device's listing
 * and, when listing the root, adds folder nodes to the tree. Fields shared across handlers hold
 * the current folder, a pending copy source, paths captured before a label edit and a 131072-byte
 * transfer buffer. A rename runs in two steps: a menu click turns label editing on and starts it,
 * and the AfterLabelEdit handler checks the name, talks to the device and turns editing off again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.IO.Ports;


namespace VM2_GUI
{
    public partial class SDExplorer : Form
    {
        /// <summary>
        /// Serial port used for every exchange. It is set from outside the form and is not opened
        /// here. A read that times out surfaces as TimeoutException, which each handler catches
        /// separately from other errors.
        /// </summary>
        public SerialPort VMUPort;

        /// <summary>
        /// Full tree path of the folder now listed, for example "\\" for the root. It is set when a
        /// node is selected and reused by every refresh after an operation.
        /// </summary>
        string path = "";
        /// <summary>
        /// Full device path of the file picked with Copy. While it is non-empty, Paste is offered
        /// when no file is selected.
        /// </summary>
        string filecopypath = "";
        string filecopyname = "";
        string filepastepath = "";

        /// <summary>
        /// Source path captured when a file label edit begins, because the rename command needs the
        /// old name next to the new one.
        /// </summary>
        string old_file_rename = "";
        /// <summary>
        /// Full tree path of the folder captured when its label edit begins, sent as the old name
        /// in the folder rename.
        /// </summary>
        string old_fold_rename = "";


        /// <summary>
        /// Buffer of 128*1024 = 131072 bytes, matching the 256 blocks of 512 bytes that both
        /// transfer directions move.
        /// </summary>
        byte[] VMUfile = new byte[128*1024];

        public SDExplorer()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The parameter shadows the path field. Callers pass the field, so the listing is always
        /// for the folder last selected.
        /// </summary>
        public void Dir_List(string path)
        {
            // Cleared first, so a failed or refused listing leaves the list empty instead of
            // showing another folder's files.
            FileListView.Items.Clear();
            try
            {
                VMUPort.Write("@SDEXPL");
                string resp = VMUPort.ReadLine();
                if (resp.Contains("ACK"))
                {
                    // The folder path goes to the device only after it acknowledges "@SDEXPL", and
                    // it is ended by '\r'.
                    VMUPort.Write(path + '\r');
                    if (VMUPort.ReadLine().Contains(">START_DIR"))
                    {
                        string data = VMUPort.ReadLine();
                        // Each line up to the ">END_DIR" marker is one entry. A line with fewer
                        // than four '|' fields throws IndexOutOfRangeException, and the general
                        // catch below reports it.
                        while (!data.Contains(">END_DIR"))
                        {
                            string[] res = data.Split('|');
                            // Each line reads name|size|date|flag. An entry counts as a dump only
                            // if its flag is "0" and its size, once spaces are trimmed, is exactly
                            // 131072. A line with any other flag is a folder; other files are
                            // left out.
                            if (res[3] == "0" && res[1].Trim(' ') == "131072")
                            {
                                // The name is used as both key and text. That lets Items.Find,
                                // used when renaming, look an entry up by name. Image 1 is the
                                // dump icon.
                                var li = FileListView.Items.Add(res[0], res[0], 1);
                                li.SubItems.Add("131072");
                                li.SubItems.Add(res[2]);
                            }
                            else if (res[3] != "0")
                            {
                                // Folders are added to the tree only while the root is listed.
                                // Subfolders of deeper folders never get nodes.
                                if (path == "\\")
                                {
                                    bool alreadyExists = false;
                                    var RootNode = FileTreeView.Nodes[0];
                                    foreach (TreeNode children in RootNode.Nodes)
                                    {
                                        // Folders already in the tree are skipped, so listing the
                                        // root again does not create duplicate nodes.
                                        if (children.Text == res[0]) alreadyExists = true;
                                    }
                                    if (alreadyExists == false)
                                    {
                                        TreeNode li = RootNode.Nodes.Add(res[0], res[0], 3, 3);
                                        // Gives the folder its own Rename/Delete menu, unlike the
                                        // root node, which only offers Create Folder.
                                        li.ContextMenuStrip = FolderOptionsMenu;
                                    }
                                }
                            }
                            data = VMUPort.ReadLine();
                        }
                        // Selecting the first entry raises SelectedIndexChanged, which updates the
                        // path label and the context menu.
                        if(FileListView.Items.Count != 0)
                            FileListView.SelectedIndices.Add(0);
                    }
                }
                else if (resp.Contains("NOSD"))
                {
                    MessageBox.Show("uSD card is not inserted!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Without a card the explorer cannot work, so the form closes itself.
                    Close();
                }
            }
            catch (TimeoutException terr)
            {
                MessageBox.Show("No response from the VM2", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Entries are sorted by text after they have all been added.
            FileListView.Sorting = SortOrder.Ascending;
        }

        private void SDExplorer_Load(object sender, EventArgs e)
        {

        }

        private void FileTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // FullPath joins node texts with the tree's default "\\" separator. Because the root's
            // text is itself "\\", a child named GAMES gives "\\\\GAMES" (two backslashes).
            path = e.Node.FullPath;
            Dir_List(path);
            FileTreeView.Nodes[0].Expand();
            // Called directly so the label and menu items match the newly chosen folder even when
            // the listing raised no selection change.
            FileListView_SelectedIndexChanged(this, EventArgs.Empty);
        }

        private void FileTreeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // A right-click does not select a node by itself. Selecting here makes the context
            // menu handlers, which all read SelectedNode, act on the clicked node.
            FileTreeView.SelectedNode = e.Node;
        }

        private void FileTreeView_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            old_fold_rename = FileTreeView.SelectedNode.FullPath;
        }
        private void FileTreeView_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // Label is null when the user cancels the edit or leaves the text unchanged. Nothing
            // is sent to the device in that case.
            string item = e.Label;
            // Editing is turned back off at once, so labels can only be edited through the Rename
            // and Create Folder actions.
            FileTreeView.LabelEdit = false;
            string name_error = "";

            if (item == null) return;
            // The checks do not stop at the first failure. The message from the last check that
            // fails is the one shown, so an over-long name always reports the length rule.
            if (item.Any(char.IsLower))
            {
                name_error = "Only upper-case characters are allowed!";
            }
            if (string.IsNullOrEmpty(item))
            {
                name_error = "Folder name cannot be empty!";
            }
            if (item.Contains(" "))
            {
                name_error = "Folder name cannot contain spaces!";
            }
            // Only the root's children are searched for duplicates, since those are the only
            // folder nodes the tree holds.
            foreach (TreeNode children in FileTreeView.Nodes[0].Nodes)
            {
                if (children.Text == item)
                {
                    name_error = item + " already exists!";
                }
            }
            // Eight characters is the upper limit. A blank name is already caught by the empty
            // check.
            if (item.Length > 8)
            {
                name_error = "> The folder name MUST be 1-8 characters";
            }
            if (name_error != "")
            {
                MessageBox.Show(name_error, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // CancelEdit makes the tree keep the old text for the node.
                e.CancelEdit = true;
                return;
            }

            try
            {
                // Every occurrence of the old node text in the full path is replaced by the new
                // label. For example, "\\\\NEW1" with the label SAVES becomes "\\\\SAVES".
                string new_path = FileTreeView.SelectedNode.FullPath.Replace(FileTreeView.SelectedNode.Text, item);
                VMUPort.Write("@SDRENM");
                if (VMUPort.ReadLine().Contains("ACK"))
                {
                    // Old and new paths are sent back to back, each ended by '\r', before the
                    // single result line is read.
                    VMUPort.Write(old_fold_rename + '\r');
                    VMUPort.Write(new_path + '\r');
                    if (VMUPort.ReadLine().Contains("NACK"))
                        throw new Exception("Rename failed!");
                    // The renamed folder is the one shown, so later listings use its new path.
                    path = new_path;
                }
            }
            catch (TimeoutException terr)
            {
                MessageBox.Show("No response from the VM2", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // After a failed exchange the edit is cancelled, so the tree does not show a name
                // the card may not have.
                e.CancelEdit = true;
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.CancelEdit = true;
            }
        }

        private void CreateFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The folder name is searched for as NEW, then NEW1, NEW2 and so on. The pass repeats
            // until a whole sweep over the root's children finds no match. With NEW and NEW1
            // present in that order, one pass gives NEW2, and a second pass confirms it is free.
            int copynum = 0;
            bool already_exists;
            string new_fold_name = "NEW";
            string new_fold_path;
            do
            {
                already_exists = false;
                foreach (TreeNode children in FileTreeView.Nodes[0].Nodes)
                {
                    if (children.Text == new_fold_name)
                    {
                        already_exists = true;
                        copynum++;
                        new_fold_name = "NEW" + copynum.ToString();
                    }
                }
            } while (already_exists == true);
            // The parent is the selected node, which is the root whenever this menu is opened,
            // because only the root node carries it.
            new_fold_path = FileTreeView.SelectedNode.FullPath + '\\' + new_fold_name;
            try
            {
                VMUPort.Write("@SDDCRT");
                if (VMUPort.ReadLine().Contains("ACK"))
                {

                    VMUPort.Write(new_fold_path + '\r');
                    if (VMUPort.ReadLine().Contains("NACK"))
                        throw new Exception("New folder failed!");
                }
                // Refreshing the listing adds the new folder's node to the tree when the listed
                // folder is the root, so the loop below can find it.
                Dir_List(path);
                foreach (TreeNode children in FileTreeView.Nodes[0].Nodes)
                {
                    if (children.Text == new_fold_name)
                    {
                        // Selecting the node fires AfterSelect, which lists the new folder. The
                        // inline edit that follows then sends the user's chosen name through the
                        // folder rename path.
                        FileTreeView.SelectedNode = children;
                        FileTreeView.LabelEdit = true;
                        children.BeginEdit();
                        break;
                    }
                }
            }
            catch (TimeoutException terr)
            {
                MessageBox.Show("No response from the VM2", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void FileListView_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            // Resetting NewWidth and cancelling keeps every column at its designer width, so the
            // user cannot resize columns.
            e.NewWidth = FileListView.Columns[e.ColumnIndex].Width;
            e.Cancel = true;
        }

        private void FileListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Paste is hidden by default and shows again only when no file is selected and a copy
            // is pending.
            FilePaste.Visible = false;
            if (FileListView.SelectedItems.Count != 0)
            {
                FileCopy.Visible = true;
                FileRename.Visible = true;
                FileDelete.Visible = true;
                FilePaste.Visible = false;
                FileSaveToPC.Visible = true;
                // Transfer to uSD is offered only when no file is selected, because the upload
                // goes into the folder rather than onto a file.
                FileTransferToSD.Visible = false;
                FilePathLabel.Text = FileTreeView.SelectedNode.FullPath + "\\" + FileListView.SelectedItems[0].Text;
                // Drops the first character. The root gives "\\" + "\\" + "A.VMU" and shows
                // "\\A.VMU". A child folder gives "\\\\GAMES\\A.VMU" and shows "\\GAMES\\A.VMU".
                FilePathLabel.Text = FilePathLabel.Text.Remove(0, 1);
            }
            else
            {
                FileCopy.Visible = false;
                FileRename.Visible = false;
                FileDelete.Visible = false;
                FileSaveToPC.Visible = false;
                FileTransferToSD.Visible = true;
                FilePathLabel.Text = FileTreeView.SelectedNode.FullPath + "\\";
                FilePathLabel.Text = FilePathLabel.Text.Remove(0, 1);
                if (filecopypath != "")
                {
                    FilePaste.Visible = true;
                }
            }
        }
        private void FileListView_BeforeLabelEdit(object sender, LabelEditEventArgs e)
        {
            // The old path is taken when the edit starts, from the selected item and the folder
            // shown.
            old_file_rename = FileTreeView.SelectedNode.FullPath + "\\" + FileListView.SelectedItems[0].Text;
        }
        private void FileListView_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            string item = e.Label;
            FileListView.LabelEdit = false;
            string name_error = "";

            if (item == null) return;
            if (string.IsNullOrEmpty(item))
            {
                name_error = "File name cannot be empty!";
            }
            if (item.Contains(" "))
            {
                name_error = "File name cannot contain spaces!";
            }
            // Find searches item keys, and Dir_List sets each key to the file name, so this
            // matches existing names in the current folder.
            if (FileListView.Items.Find(item,true).Length != 0)
            {
                name_error = item + " already exists!";
            }
            // Twelve characters is the length of a name with eight characters, a dot and a
            // three-character extension. Only the total length is checked here.
            if (item.Length > 12)
            {
                name_error = "> The filename MUST be 1-8 characters\n> The filename extension (if present) MUST be 1-3 characters";
            }
            if (name_error != "")
            {
                MessageBox.Show(name_error, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.CancelEdit = true;
                return;
            }

            try
            {
                string new_path = FileTreeView.SelectedNode.FullPath + "\\" + item;
                VMUPort.Write("@SDRENM");
                if (VMUPort.ReadLine().Contains("ACK"))
                {
                    VMUPort.Write(old_file_rename + '\r');
                    VMUPort.Write(new_path + '\r');
                    if (VMUPort.ReadLine().Contains("NACK"))
                        throw new Exception("Rename failed!");
                }
            }
            catch (TimeoutException terr)
            {
                MessageBox.Show("No response from the VM2", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.CancelEdit = true;
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.CancelEdit = true;
            }
            // The listing is always rebuilt, so the list shows the device's names whether the
            // rename succeeded, failed or was cancelled.
            Dir_List(path);
        }

        private void FileCopy_Click(object sender, EventArgs e)
        {
            // Copy only records the source. Nothing is sent to the device until Paste.
            filecopyname = FileListView.SelectedItems[0].Text;
            filecopypath = FileTreeView.SelectedNode.FullPath + "\\" + FileListView.SelectedItems[0].Text;
        }

        private void FilePaste_Click(object sender, EventArgs e)
        {
            // The destination keeps the source's file name, placed in the folder that is selected
            // now.
            filepastepath = FileTreeView.SelectedNode.FullPath + "\\" + filecopyname;
            
            // Pasting into the folder the file came from would copy a file onto itself, so it is
            // refused before any prompt.
            if(filecopypath == filepastepath)
            {
                MessageBox.Show("File already exists here!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            
            foreach (ListViewItem li in FileListView.Items)
            {
                if (li.Text == filecopyname)
                {
                    // Replacing an existing file of the same name needs a Yes. Any other answer
                    // returns and leaves the pending copy in place.
                    if(MessageBox.Show("Copy & replace file?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    {
                        return;
                    }
                    break;
                }
            }

            try
            {
                VMUPort.Write("@SDFCPY");
                if (VMUPort.ReadLine().Contains("ACK"))
                {
                    // The source path and the destination path are sent in that order after
                    // "@SDFCPY" is acknowledged.
                    VMUPort.Write(filecopypath + '\r');
                    VMUPort.Write(filepastepath + '\r');
                    if (VMUPort.ReadLine().Contains("NACK"))
                        throw new Exception("Rename failed!");
                }
            }
            catch (TimeoutException terr)
            {
                MessageBox.Show("No response from the VM2", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            Dir_List(path);
            if (FileListView.Items.Count != 0)
                FileListView.SelectedIndices.Add(0);
            // The pending copy is cleared whatever the outcome, so each Copy allows one Paste.
            filecopyname = "";
            filecopypath = "";
            filepastepath = "";
        }

        private void FileRename_Click(object sender, EventArgs e)
        {
            // Editing is enabled just for this item. FileListView_AfterLabelEdit turns it off
            // again.
            FileListView.LabelEdit = true;
            FileListView.SelectedItems[0].BeginEdit();
        }

        private void FileRefresh_Click(object sender, EventArgs e)
        {
            Dir_List(path);
        }

        private void FileDelete_Click(object sender, EventArgs e)
        {
            string file = FileListView.SelectedItems[0].Text;
            // Deletion works on the full path, built the same way as in the other file actions.
            string filepath = FileTreeView.SelectedNode.FullPath + "\\" + FileListView.SelectedItems[0].Text;
            if (MessageBox.Show(this, "Are you sure you want to delete " + file + "?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                try
                {
                    VMUPort.Write("@SDFDEL");
                    if (VMUPort.ReadLine().Contains("ACK"))
                    {
                        VMUPort.Write(filepath + '\r');
                        if (VMUPort.ReadLine().Contains("NACK"))
                            throw new Exception("Deletion failed!");
                    }
                }
                catch (TimeoutException terr)
                {
                    MessageBox.Show("No response from the VM2", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                catch (Exception err)
                {
                    MessageBox.Show(err.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // The listing is refreshed even after an error, so the list matches the card.
                Dir_List(path);
            }
        }

        private void FileSaveToPC_Click(object sender, EventArgs e)
        {
            // The SD path is built only after the user picks a destination on the PC, so
            // cancelling the dialog sends nothing.
            if (SaveVMUFile.ShowDialog() == DialogResult.OK)
            {
                string savefileon = FileTreeView.SelectedNode.FullPath + "\\" + FileListView.SelectedItems[0].Text;
                try
                {
                    VMUPort.Write("@SDFLRD");
                    if (VMUPort.ReadLine().Contains("ACK"))
                    {
                        VMUPort.Write(savefileon + '\r');
                        // The device streams 256 blocks of 512 bytes, 131072 in all. The progress
                        // bar's maximum of 255 matches the last block index.
                        for (int i = 0; i < 256; i++)
                        {
                            for (int j = 0; j < 512; j++)
                            {
                                VMUfile[i * 512 + j] = (byte)VMUPort.ReadByte();
                            }
                            FileProgress.Value = i;
                            FileProgress.Refresh();
                        }
                        // A result line follows the raw bytes. A NACK throws before the PC file is
                        // written, so a failed read leaves no file.
                        if(VMUPort.ReadLine().Contains("NACK"))
                            throw new Exception("Transfer to PC failed!");
                        File.WriteAllBytes(SaveVMUFile.FileName, VMUfile);
                        FileProgress.Value = 0;
                        MessageBox.Show("VMU file saved!", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                catch (TimeoutException terr)
                {
                    MessageBox.Show("The VM2 appears to be in Stream-only mode.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                catch (Exception err)
                {
                    MessageBox.Show(err.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void FileTransferToSD_Click(object sender, EventArgs e)
        {
            if (OpenVMUFile.ShowDialog() == DialogResult.OK)
            {
                var f = new FileInfo(OpenVMUFile.FileName);
                // Only files of exactly 131072 bytes are accepted, so the 256 blocks sent below
                // always cover the whole buffer.
                if (f.Length != 128*1024)
                {
                    MessageBox.Show("Only full VMU (128KB) dumps are allowed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                try
                {
                    string new_file_name = Path.GetFileNameWithoutExtension(OpenVMUFile.FileName);
                    // A base name longer than eight characters is cut to six and given "~1". For
                    // example, "MYSAVEGAME.VMU" becomes "MYSAVE~1.VMU". The extension is kept as
                    // it is.
                    if (new_file_name.Length > 8)
                    {
                        new_file_name = new_file_name.Substring(0,6);
                        new_file_name = new_file_name + "~1";
                    }
                    new_file_name = new_file_name + Path.GetExtension(OpenVMUFile.FileName);
                    foreach (ListViewItem li in FileListView.Items)
                    {
                        if (li.Text == new_file_name)
                        {
                            if (MessageBox.Show(new_file_name + " already exists. Replace it?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                            {
                                return;
                            }
                            break;
                        }
                    }
                    string transferto = FileTreeView.SelectedNode.FullPath + "\\" + new_file_name;
                    // Replaces the buffer with the file's bytes. The size check above ensures this
                    // holds exactly 256 blocks.
                    VMUfile = File.ReadAllBytes(OpenVMUFile.FileName);
                    VMUPort.Write("@SDFLWR");
                    if (VMUPort.ReadLine().Contains("ACK"))
                    {
                        VMUPort.Write(transferto + '\r');
                        // Blocks are sent only after the device answers the path with ">START".
                        if (VMUPort.ReadLine().Contains(">START"))
                        {
                            int blockCounter = 0;
                            while (blockCounter < 256)
                            {
                                // One 512-byte block per loop. The counter moves on only when the
                                // device replies ">NXTBLK", so on any other reply the same block
                                // is sent again.
                                VMUPort.Write(VMUfile, blockCounter * 512, 512);
                                if (VMUPort.ReadLine().Contains(">NXTBLK"))
                                {
                                    FileProgress.Value = blockCounter;
                                    FileProgress.Refresh();
                                    blockCounter++;
                                }
                            }
                            if (VMUPort.ReadLine().Contains("NACK"))
                                throw new Exception("Transfer to PC failed!");

                            FileProgress.Value = 0;
                            MessageBox.Show(new_file_name +" transfered!", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            Dir_List(path);
                            // FindItemWithText matches the start of an item's text, so the first
                            // item whose name begins with the uploaded name is selected.
                            FileListView.SelectedIndices.Add(FileListView.FindItemWithText(new_file_name).Index);
                        }
                    }
                }
                catch (TimeoutException terr)
                {
                    MessageBox.Show("The VM2 appears to be in Stream-only mode.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                catch (Exception err)
                {
                    MessageBox.Show(err.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Starts an inline edit of the selected folder. The name is checked and sent to the device
        /// in FileTreeView_AfterLabelEdit.
        /// </summary>
        private void FolderRenameMenu_Click(object sender, EventArgs e)
        {
            FileTreeView.LabelEdit = true;
            FileTreeView.SelectedNode.BeginEdit();
        }

        private void FolderDeleteMenu_Click(object sender, EventArgs e)
        {
            string Selectedfolder = FileTreeView.SelectedNode.Text;
            // The full tree path, including the leading root separator, is what the device
            // receives as the folder to delete.
            string folderpath = FileTreeView.SelectedNode.FullPath;
            if (MessageBox.Show(this, "Are you sure you want to delete " + Selectedfolder + "?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                try
                {
                    VMUPort.Write("@SDDDEL");
                    if (VMUPort.ReadLine().Contains("ACK"))
                    {
                        VMUPort.Write(folderpath + '\r');
                        if (VMUPort.ReadLine().Contains("NACK"))
                            throw new Exception("Deletion failed!");
                    }
                    // The node is removed only when the exchange raised no exception, so on error
                    // the tree keeps the folder.
                    FileTreeView.SelectedNode.Remove();
                }
                catch (TimeoutException terr)
                {
                    MessageBox.Show("No response from the VM2", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                catch (Exception err)
                {
                    MessageBox.Show(err.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // The listing is refreshed for the stored path whether or not the delete
                // succeeded.
                Dir_List(path);
            }
        }
    }
}
