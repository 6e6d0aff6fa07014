/*
 * Checks the form's utility buttons with no device attached, inspecting the files they write, what
 * the programs they launch print, and that they leave nothing behind in the scratch folder.
 */
namespace VM2_GUI.Tests
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Windows.Forms;
    using Xunit;

    public class UtilitiesTests
    {
        [Fact]
        public void StartWithNoDeviceEndsNotConnected()
        {
            Ui.Run(folder =>
            {
                // Simulator sets this variable; clearing it leaves no port caption for the form to
                // find.
                Environment.SetEnvironmentVariable("VM2_PNP_CAPTIONS", null);
                MainForm form = Ui.Start();
                Assert.Equal("VM2 not connected", Ui.Get<Label>(form, "ConnectionStatus").Text);
                Assert.Equal(4, Ui.Get<TabControl>(form, "tabVM2").TabCount);
            });
        }

        [Fact]
        public void CreateEmptyVmuWritesAFormattedImage()
        {
            Ui.Run(folder =>
            {
                MainForm form = Ui.Start();
                string file = Path.Combine(folder, "EMPTY.VMU");
                // The file dialog takes the path and the next window is answered OK, so said[1] is
                // that second window's text.
                var said = Ui.Click(form, "CreateVMUButton", file, "OK");
                Assert.Equal("Empty VMU file created!", said[1]);
                byte[] vmu = File.ReadAllBytes(file);
                // 131072 bytes is 256 blocks of 512; block 255 starts at byte 130560.
                Assert.Equal(131072, vmu.Length);
                for (int i = 0; i < 16; i++)
                {
                    Assert.Equal(0x55, vmu[(255 * 512) + i]);
                }

                // Reads the 16-bit value at the given entry index of the block, in the machine's
                // byte order; word(255, 0x46 / 2) reads bytes 130630 and 130631.
                Func<int, int, int> word = (block, index) => BitConverter.ToUInt16(vmu, (block * 512) + (index * 2));
                Assert.Equal(254, word(255, 0x46 / 2));
                Assert.Equal(253, word(255, 0x4A / 2));
                Assert.Equal(13, word(255, 0x4C / 2));
                Assert.Equal(200, word(255, 0x50 / 2));
                Assert.Equal(0xFFFC, word(254, 0));
                Assert.Equal(0xFFFC, word(254, 199));
                Assert.Equal(252, word(254, 253));
                Assert.Equal(0xFFFA, word(254, 241));
                Assert.Equal(0xFFFA, word(254, 254));
            });
        }

        [Fact]
        public void OpenVmuExplorerRunsTheViewerAndLeavesNoFile()
        {
            Ui.Run(folder =>
            {
                MainForm form = Ui.Start();
                // CaptureOutput points descriptor 1 at a file, so the launched viewer's standard
                // output lands there; with no answers, any window that opens is cancelled.
                string output = Ui.CaptureOutput(() => Ui.Click(form, "VMUExplorerButton"));
                Assert.Contains("VMU Explorer: no file given", output);
                Assert.Empty(Directory.GetFiles(folder));
            });
        }

        [Fact]
        public void InstallUsbDriverRunsTheInstallerAndLeavesNoFile()
        {
            Ui.Run(folder =>
            {
                MainForm form = Ui.Start();
                // Index 3 is selected first so the last assertion can show the form returned to
                // tab 0.
                Ui.Get<TabControl>(form, "tabVM2").SelectedIndex = 3;
                List<string> said = null;
                string output = Ui.CaptureOutput(() => said = Ui.Click(form, "InstallDriverButton", "OK"));
                Assert.StartsWith("Installing drivers may require elevated permissions.", said[0]);
                Assert.Contains("CH340 driver installed", output);
                Assert.Empty(Directory.GetFiles(folder));
                Assert.Equal(0, Ui.Get<TabControl>(form, "tabVM2").SelectedIndex);
            });
        }
    }
}
