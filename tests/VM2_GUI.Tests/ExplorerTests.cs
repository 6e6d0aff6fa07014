namespace VM2_GUI.Tests
{
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using Xunit;

    public class ExplorerTests
    {
        [Fact]
        public void ExplorerListsTheCard()
        {
            Ui.Run(folder =>
            {
                using (Simulator device = Simulator.Start(folder))
                {
                    Directory.CreateDirectory(Path.Combine(device.Card, "SAVES"));
                    File.WriteAllBytes(Path.Combine(device.Card, "ZELDA.VMU"), new byte[131072]);
                    File.WriteAllBytes(Path.Combine(device.Card, "ALPHA.VMU"), new byte[131072]);
                    File.WriteAllBytes(Path.Combine(device.Card, "SAVES", "NOTES.TXT"), new byte[10]);
                    File.WriteAllBytes(Path.Combine(device.Card, "SAVES", "SONIC.VMU"), new byte[131072]);
                    MainForm form = Ui.Start();
                    Ui.Click(form, "SDExploreButton", (System.Action<Form>)(explorer =>
                    {
                        var list = Ui.Get<ListView>(explorer, "FileListView");
                        var tree = Ui.Get<TreeView>(explorer, "FileTreeView");
                        Assert.Equal(new[] { "ALPHA.VMU", "ZELDA.VMU" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
                        Assert.Equal("131072", list.Items[0].SubItems[1].Text);
                        Assert.Equal(new[] { "SAVES" }, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                        tree.SelectedNode = tree.Nodes[0].Nodes[0];
                        Assert.Equal(new[] { "SONIC.VMU" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
                    }));
                }
            });
        }
    }
}
