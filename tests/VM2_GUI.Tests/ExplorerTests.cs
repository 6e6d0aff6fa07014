/*
 * Tests the uSD card explorer opened from MainForm, acting on the simulator's card folder directly
 * and through the explorer window. Explore starts the simulator, fills the card with a setup
 * action, then opens the explorer and runs the test's work on it. The helpers read and set the
 * folder tree and the file list. Tests compare what the window shows with what is on the disk,
 * covering listing, folder and file rename, create, delete, copy and paste, refresh, and transfers
 * between the PC and the card. Image files are filled with a single byte value, so different fills
 * tell files apart when their contents are compared.
 */
namespace VM2_GUI.Tests
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using Xunit;

    public class ExplorerTests
    {
        /// <summary>
        /// Returns a 131072-byte (128 KB) image with every byte set to fill, the only size the
        /// explorer accepts for transfers.
        /// </summary>
        private static byte[] Dump(byte fill)
        {
            return Enumerable.Repeat(fill, 131072).ToArray();
        }

        /// <summary>
        /// Returns the list texts in display order, so asserts also check the sort order.
        /// </summary>
        private static string[] Files(Form explorer)
        {
            return Ui.Get<ListView>(explorer, "FileListView").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }

        /// <summary>
        /// Returns only the root's direct child folders; deeper folders are not included.
        /// </summary>
        private static string[] Folders(Form explorer)
        {
            return Ui.Get<TreeView>(explorer, "FileTreeView").Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
        }

        /// <summary>
        /// "\\" selects the root node; any other name must be a direct child of the root, or First
        /// throws.
        /// </summary>
        private static void Select(Form explorer, string folder)
        {
            TreeView tree = Ui.Get<TreeView>(explorer, "FileTreeView");
            tree.SelectedNode = folder == "\\" ? tree.Nodes[0] : tree.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == folder);
        }

        private static void SelectFile(Form explorer, string name)
        {
            ListView list = Ui.Get<ListView>(explorer, "FileListView");
            // Clears the selection first so the next action works on exactly one file.
            list.SelectedIndices.Clear();
            list.SelectedIndices.Add(list.Items.Cast<ListViewItem>().First(i => i.Text == name).Index);
        }

        /// <summary>Starts the main window with the simulator and opens the uSD Explorer.</summary>
        private static void Explore(string folder, Action<Simulator> setup, Action<Form, string> work)
        {
            using (Simulator device = Simulator.Start(folder))
            {
                // Setup runs before Ui.Start, so the card already holds its files when the form
                // connects and the explorer lists them.
                setup(device);
                MainForm form = Ui.Start();
                // The work action is passed to Ui.Click with the answers, so it runs against the
                // explorer window the button opens, with the card folder's path.
                Ui.Click(form, "SDExploreButton", (Action<Form>)(explorer => work(explorer, device.Card)));
            }
        }

        [Fact]
        public void ExplorerListsTheCard()
        {
            Ui.Run(folder => Explore(
                folder,
                device =>
                {
                    Directory.CreateDirectory(Path.Combine(device.Card, "SAVES"));
                    File.WriteAllBytes(Path.Combine(device.Card, "ZELDA.VMU"), Dump(0));
                    File.WriteAllBytes(Path.Combine(device.Card, "ALPHA.VMU"), Dump(0));
                    File.WriteAllBytes(Path.Combine(device.Card, "README.TXT"), new byte[10]);
                    File.WriteAllBytes(Path.Combine(device.Card, "SAVES", "NOTES.TXT"), new byte[10]);
                    File.WriteAllBytes(Path.Combine(device.Card, "SAVES", "SONIC.VMU"), Dump(0));
                },
                (explorer, card) =>
                {
                    // Only the .VMU files in the root are listed, sorted by name: ALPHA.VMU comes
                    // before ZELDA.VMU even though it was written later, and README.TXT is left
                    // out.
                    Assert.Equal(new[] { "ALPHA.VMU", "ZELDA.VMU" }, Files(explorer));
                    // The second column shows the file size in bytes.
                    Assert.Equal("131072", Ui.Get<ListView>(explorer, "FileListView").Items[0].SubItems[1].Text);
                    Assert.Equal(new[] { "SAVES" }, Folders(explorer));
                    Select(explorer, "SAVES");
                    // Selecting SAVES lists only its .VMU file; NOTES.TXT is left out.
                    Assert.Equal(new[] { "SONIC.VMU" }, Files(explorer));
                }));
        }

        [Fact]
        public void FolderActionsChangeTheCard()
        {
            Ui.Run(folder => Explore(folder, device => { }, (explorer, card) =>
            {
                // Create Folder makes NEW, then NEW1, each straight into a rename edit.
                Select(explorer, "\\");
                Ui.Click(explorer, "CreateFolderToolStripMenuItem");
                Ui.Type(explorer, "FileTreeView", "NEW");
                Select(explorer, "\\");
                Ui.Click(explorer, "CreateFolderToolStripMenuItem");
                // NEW exists, so the second created folder is named NEW1.
                Assert.Equal(new[] { "NEW", "NEW1" }, Folders(explorer));
                Assert.True(Directory.Exists(Path.Combine(card, "NEW1")));
                // A lower-case name is refused and NEW1 keeps its name.
                Assert.Equal("Only upper-case characters are allowed!", Ui.Type(explorer, "FileTreeView", "games", "OK")[0]);

                Select(explorer, "NEW1");
                Ui.Click(explorer, "FolderRenameMenu");
                Assert.Equal("Folder name cannot contain spaces!", Ui.Type(explorer, "FileTreeView", "MY GAME", "OK")[0]);
                Ui.Click(explorer, "FolderRenameMenu");
                Assert.Equal("NEW already exists!", Ui.Type(explorer, "FileTreeView", "NEW", "OK")[0]);
                Ui.Click(explorer, "FolderRenameMenu");
                // ALLMYGAMES has 10 characters, one over the 8 allowed.
                Assert.Equal("> The folder name MUST be 1-8 characters", Ui.Type(explorer, "FileTreeView", "ALLMYGAMES", "OK")[0]);
                Ui.Click(explorer, "FolderRenameMenu");
                // A valid name returns no messages and renames the folder on the card.
                Assert.Empty(Ui.Type(explorer, "FileTreeView", "GAMES"));
                Assert.Equal(new[] { "GAMES", "NEW" }, Directory.GetDirectories(card).Select(Path.GetFileName).OrderBy(n => n));
                File.WriteAllBytes(Path.Combine(card, "GAMES", "A.VMU"), Dump(1));
                // The file was written directly to the card, so it shows only after a refresh.
                Ui.Click(explorer, "FileRefresh");
                Assert.Equal(new[] { "A.VMU" }, Files(explorer));

                Select(explorer, "NEW");
                // Answering Yes to the confirmation deletes the folder from the card and from the
                // tree.
                Assert.Equal("Are you sure you want to delete NEW?", Ui.Click(explorer, "FolderDeleteMenu", "Yes")[0]);
                Assert.Equal(new[] { "GAMES" }, Directory.GetDirectories(card).Select(Path.GetFileName));
                Assert.Equal(new[] { "GAMES" }, Folders(explorer));
            }));
        }

        [Fact]
        public void FileActionsChangeTheCard()
        {
            Ui.Run(folder => Explore(
                folder,
                device =>
                {
                    Directory.CreateDirectory(Path.Combine(device.Card, "SAVES"));
                    File.WriteAllBytes(Path.Combine(device.Card, "A.VMU"), Dump(1));
                    File.WriteAllBytes(Path.Combine(device.Card, "B.VMU"), Dump(2));
                },
                (explorer, card) =>
                {
                    SelectFile(explorer, "A.VMU");
                    Ui.Click(explorer, "FileCopy");
                    // Pasting into the folder the copy came from is refused, since the name
                    // already exists there.
                    Assert.Equal("File already exists here!", Ui.Click(explorer, "FilePaste", "OK")[0]);
                    Select(explorer, "SAVES");
                    // Pasting into SAVES returns no message and copies the bytes unchanged.
                    Assert.Empty(Ui.Click(explorer, "FilePaste"));
                    Assert.Equal(Dump(1), File.ReadAllBytes(Path.Combine(card, "SAVES", "A.VMU")));
                    Assert.Equal(new[] { "A.VMU" }, Files(explorer));

                    Select(explorer, "\\");
                    SelectFile(explorer, "A.VMU");
                    Ui.Click(explorer, "FileRename");
                    Assert.Equal("File name cannot contain spaces!", Ui.Type(explorer, "FileListView", "A 2.VMU", "OK")[0]);
                    Ui.Click(explorer, "FileRename");
                    Assert.Equal("B.VMU already exists!", Ui.Type(explorer, "FileListView", "B.VMU", "OK")[0]);
                    Ui.Click(explorer, "FileRename");
                    // ABCDEFGHI has 9 characters before the extension, one over the limit.
                    Assert.StartsWith("> The filename MUST be 1-8 characters", Ui.Type(explorer, "FileListView", "ABCDEFGHI.VMU", "OK")[0]);
                    Ui.Click(explorer, "FileRename");
                    Assert.Empty(Ui.Type(explorer, "FileListView", "C.VMU"));
                    // The renamed file keeps the contents of A.VMU.
                    Assert.Equal(Dump(1), File.ReadAllBytes(Path.Combine(card, "C.VMU")));
                    Assert.Equal(new[] { "B.VMU", "C.VMU" }, Files(explorer));

                    SelectFile(explorer, "C.VMU");
                    Assert.Equal("Are you sure you want to delete C.VMU?", Ui.Click(explorer, "FileDelete", "Yes")[0]);
                    Assert.False(File.Exists(Path.Combine(card, "C.VMU")));

                    File.WriteAllBytes(Path.Combine(card, "D.VMU"), Dump(4));
                    Ui.Click(explorer, "FileRefresh");
                    // Refresh rereads the root, so D.VMU, written directly to the card, appears
                    // next to B.VMU.
                    Assert.Equal(new[] { "B.VMU", "D.VMU" }, Files(explorer));
                }));
        }

        [Fact]
        public void TransfersMoveWholeDumps()
        {
            Ui.Run(folder => Explore(
                folder,
                device => File.WriteAllBytes(Path.Combine(device.Card, "A.VMU"), Dump(1)),
                (explorer, card) =>
                {
                    string saved = Path.Combine(folder, "SAVED.VMU");
                    SelectFile(explorer, "A.VMU");
                    Assert.Equal("VMU file saved!", Ui.Click(explorer, "FileSaveToPC", saved, "OK")[1]);
                    Assert.Equal(Dump(1), File.ReadAllBytes(saved));

                    string small = Path.Combine(folder, "SMALL.VMU");
                    File.WriteAllBytes(small, new byte[1000]);
                    // A 1000-byte file is refused because only full 131072-byte images are taken.
                    Assert.Equal("Only full VMU (128KB) dumps are allowed!", Ui.Click(explorer, "FileTransferToSD", small, "OK")[1]);

                    string longName = Path.Combine(folder, "LONGSAVENAME.VMU");
                    File.WriteAllBytes(longName, Dump(5));
                    // A long PC name is shortened to its first six characters plus ~1:
                    // LONGSAVENAME.VMU becomes LONGSA~1.VMU.
                    Assert.Equal("LONGSA~1.VMU transfered!", Ui.Click(explorer, "FileTransferToSD", longName, "OK")[1]);
                    Assert.Equal(Dump(5), File.ReadAllBytes(Path.Combine(card, "LONGSA~1.VMU")));

                    File.WriteAllBytes(longName, Dump(6));
                    // The second transfer maps to the same short name, so it asks to replace;
                    // answering No keeps the Dump(5) contents.
                    Assert.Equal("LONGSA~1.VMU already exists. Replace it?", Ui.Click(explorer, "FileTransferToSD", longName, "No")[1]);
                    Assert.Equal(Dump(5), File.ReadAllBytes(Path.Combine(card, "LONGSA~1.VMU")));
                }));
        }

        [Fact]
        public void ExplorerNeedsACardAndGuiMode()
        {
            Ui.Run(folder =>
            {
                MainForm alone = Ui.Start();
                // With no device the explorer does not open and reports that GUI-mode is needed.
                Assert.Equal("VM2 is not connected (GUI-mode)", Ui.Click(alone, "SDExploreButton", "OK")[0]);
                alone.Close();

                // The --no-sd argument starts the simulator without a card, so the missing-card
                // message must be among the returned texts.
                using (Simulator.Start(folder, "--no-sd"))
                {
                    MainForm form = Ui.Start();
                    Assert.Contains("uSD card is not inserted!", Ui.Click(form, "SDExploreButton", "OK", "OK"));
                }
            });
        }
    }
}
