/*
 * Drives MainForm against a simulated VM2 through the Ui helpers and checks device-facing features
 * end to end: connection status and device info, clock setting, backup and restore of the memory,
 * the memory viewer, offline firmware flashing, factory reset, copying the device ID and drawing
 * the streamed screen. Each test runs inside Ui.Run, which hands it a working folder. It starts
 * the simulator in that folder before Ui.Start, so the form finds the device when it loads. Dialog
 * answers are passed to Ui.Click in the order the dialogs appear, and the test indexes the texts
 * it returns.
 */
namespace VM2_GUI.Tests
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.IO.Ports;
    using System.Security.Cryptography;
    using System.Windows.Forms;
    using Xunit;

    public class DeviceTests
    {
        /// <summary>
        /// Builds a 131072-byte memory image from a seeded Random, so two calls with the same seed
        /// give equal arrays and one call can be compared with bytes read back later.
        /// </summary>
        private static byte[] Dump(int seed)
        {
            var data = new byte[131072];
            new Random(seed).NextBytes(data);
            return data;
        }

        [Fact]
        public void StartInGuiModeShowsInfoAndSetsTheClock()
        {
            Ui.Run(folder =>
            {
                using (Simulator device = Simulator.Start(folder))
                {
                    MainForm form = Ui.Start();
                    Assert.Equal("Connected (GUI-mode)", Ui.Get<Label>(form, "ConnectionStatus").Text);
                    Assert.Equal("1.0", Ui.Get<Label>(form, "HWVer").Text);
                    Assert.Equal("1.2", Ui.Get<Label>(form, "FWVer").Text);
                    Assert.Equal("0A1B2C3D", Ui.Get<Label>(form, "DeviceID").Text);
                    Assert.Equal(Color.DarkGreen, Ui.Get<Label>(form, "NowLabel").ForeColor);
                    // The clock is set after the form is shown, so this polls until the simulator
                    // reports today's date in yyyy-MM-dd form, such as "clock set to 2024-03-09".
                    Ui.WaitFor(() => device.Said("clock set to " + DateTime.Now.ToString("yyyy-MM-dd")));
                }
            });
        }

        [Fact]
        public void StreamOnlyStartAndBackupWarn()
        {
            Ui.Run(folder =>
            {
                using (Simulator.Start(folder, "--stream"))
                {
                    MainForm form = Ui.Start();
                    Assert.Equal("Connected (Stream-only)", Ui.Get<Label>(form, "ConnectionStatus").Text);
                    // The file name answers the save dialog; the warning is the second text the
                    // click returns.
                    var said = Ui.Click(form, "ReadVmuButton", Path.Combine(folder, "BACKUP.VMU"));
                    Assert.Equal("The VM2 appears to be in Stream-only mode.", said[1]);
                }
            });
        }

        [Fact]
        public void RestoreWritesTheFileIntoTheDeviceMemory()
        {
            Ui.Run(folder =>
            {
                using (Simulator device = Simulator.Start(folder))
                {
                    MainForm form = Ui.Start();
                    string file = Path.Combine(folder, "GAME.VMU");
                    File.WriteAllBytes(file, Dump(1));
                    Assert.Equal("VMU file restored!", Ui.Click(form, "WriteVmuButton", file, "OK")[1]);
                    // Compares the simulator's memory file with a fresh Dump(1), which holds the
                    // same bytes because the seed is the same.
                    Assert.Equal(Dump(1), File.ReadAllBytes(device.Memory));

                    // A 1000-byte file is not a full 131072-byte image, so the restore is refused
                    // and the memory from the first restore must stay unchanged.
                    File.WriteAllBytes(file, new byte[1000]);
                    Assert.Equal("Invalid VMU file selected!", Ui.Click(form, "WriteVmuButton", file, "OK")[1]);
                    Assert.Equal(Dump(1), File.ReadAllBytes(device.Memory));
                }
            });
        }

        [Fact]
        public void BackupSavesTheDeviceMemory()
        {
            Ui.Run(folder =>
            {
                using (Simulator device = Simulator.Start(folder))
                {
                    File.WriteAllBytes(device.Memory, Dump(2));
                    MainForm form = Ui.Start();
                    string file = Path.Combine(folder, "BACKUP.VMU");
                    Assert.Equal("VM2 memory saved!", Ui.Click(form, "ReadVmuButton", file, "OK")[1]);
                    Assert.Equal(Dump(2), File.ReadAllBytes(file));
                }
            });
        }

        [Fact]
        public void ViewMemoryHandsTheMemoryToTheViewerAndLeavesNoFile()
        {
            Ui.Run(folder =>
            {
                using (Simulator device = Simulator.Start(folder))
                {
                    File.WriteAllBytes(device.Memory, Dump(3));
                    MainForm form = Ui.Start();
                    // Captures console output because the viewer reports the file it received, its
                    // size and its SHA-1 there.
                    string output = Ui.CaptureOutput(() => Ui.Click(form, "ViewVMUButton"));
                    string hash = BitConverter.ToString(SHA1.Create().ComputeHash(Dump(3))).Replace("-", "");
                    Assert.Contains("VMU Explorer: internal.vmu 131072 bytes SHA1 " + hash, output);
                    // Checks that the working folder is empty once viewing ends, so the memory
                    // copy handed to the viewer has been removed.
                    Assert.Empty(Directory.GetFiles(folder));
                    // Checks that the button caption is back to its normal text after the viewer
                    // exits.
                    Assert.Equal("View memory contents", Ui.Get<Button>(form, "ViewVMUButton").Text);
                }
            });
        }

        [Fact]
        public void OfflineFirmwareUpdateFlashesOnlyTheDevicesFirmware()
        {
            Ui.Run(folder =>
            {
                using (Simulator device = Simulator.Start(folder))
                {
                    MainForm form = Ui.Start();
                    string other = Path.Combine(folder, "FFFFFFFF.vm2fw");
                    File.WriteAllText(other, "firmware for another device");
                    // The device ID is 0A1B2C3D, so a file named FFFFFFFF.vm2fw is refused before
                    // any flashing starts.
                    Assert.Equal("Firmware does not match the connected VM2", Ui.Click(form, "FWUpdateButton", other)[1]);

                    // A folder with a space in its name still hands the bootloader one path.
                    string mine = Path.Combine(Directory.CreateDirectory(Path.Combine(folder, "new firmware")).FullName, "VM2_0A1B2C3D.vm2fw");
                    File.WriteAllText(mine, "firmware for this device");
                    // VM2_0A1B2C3D.vm2fw contains the device ID, so it passes the check and the
                    // Mode-button prompt comes second; answering OK lets the flash go through.
                    Assert.Equal("Hold Mode button and press OK", Ui.Click(form, "FWUpdateButton", mine, "OK")[1]);
                    Assert.Equal("firmware for this device", File.ReadAllText(device.Firmware));
                    // The port is closed while the bootloader uses it and must be open again
                    // afterwards.
                    Assert.True(Ui.Get<SerialPort>(form, "VMUPort").IsOpen);
                    // Checks that the bootloader.exe written for flashing is deleted once flashing
                    // ends.
                    Assert.False(File.Exists(Path.Combine(folder, "bootloader.exe")));
                }
            });
        }

        [Fact]
        public void FactoryResetCancelsOrReportsItsFailures()
        {
            Ui.Run(folder =>
            {
                MainForm alone = Ui.Start();
                // With no device, the first OK answers the Instructions dialog and the second
                // dismisses the error that follows.
                Assert.Equal("VM2 is not connected!", Ui.Click(alone, "FactoryResetButton", "OK", "OK")[1]);
                alone.Close();

                using (Simulator.Start(folder))
                {
                    MainForm form = Ui.Start();
                    // Cancel on the Instructions dialog ends the reset, so the click returns one
                    // text only and the port stays open.
                    Assert.Single(Ui.Click(form, "FactoryResetButton", "Cancel"));
                    Assert.True(Ui.Get<SerialPort>(form, "VMUPort").IsOpen);

                    // A device in GUI-mode takes no firmware, so the bootloader fails.
                    Assert.Equal("VM2 Factory Reset failed!", Ui.Click(form, "FactoryResetButton", "OK", "OK")[1]);
                    // The failed reset must still remove every file it wrote.
                    Assert.Empty(Directory.GetFiles(folder));
                }
            });
        }

        [Fact]
        public void DeviceIdDoubleClickCopiesIt()
        {
            Ui.Run(folder =>
            {
                // With no device there is no ID to copy, and nothing is thrown.
                MainForm alone = Ui.Start();
                Ui.Raise(alone, "DeviceID", "OnDoubleClick");
                alone.Close();

                using (Simulator.Start(folder))
                {
                    MainForm form = Ui.Start();
                    Ui.Raise(form, "DeviceID", "OnDoubleClick");
                    // Double-clicking the label with a device connected puts the ID shown in the
                    // info area on the clipboard.
                    Assert.Equal("0A1B2C3D", Clipboard.GetText());
                }
            });
        }

        [Fact]
        public void ScreenDrawsTheStreamedFrameTurned()
        {
            Ui.Run(folder =>
            {
                using (Simulator.Start(folder, "--stream"))
                {
                    MainForm form = Ui.Start();
                    var port = Ui.Get<SerialPort>(form, "VMUPort");
                    // Reads the port's private data_received key and its Events list by reflection
                    // to get the registered DataReceived handler. The test calls that handler
                    // itself once at least 196 bytes are waiting, instead of waiting for the port
                    // to raise the event.
                    object key = typeof(SerialPort).GetField("data_received", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Instance).GetValue(port);
                    var events = (System.ComponentModel.EventHandlerList)typeof(System.ComponentModel.Component).GetProperty("Events", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(port);
                    var handler = (SerialDataReceivedEventHandler)events[key];
                    Ui.WaitFor(() => port.BytesToRead >= 196);
                    handler(port, null);

                    var frame = Ui.Get<byte[]>(form, "vmlcd");
                    // Waits for two LCD timer ticks so the picture is drawn from the frame already
                    // read.
                    Ui.WaitTwoTicks(form, "LCDTimer");
                    var picture = (Bitmap)Ui.Get<PictureBox>(form, "LCD").Image;
                    int black = 0;
                    for (int row = 0; row < 32; row++)
                    {
                        for (int column = 0; column < 48; column++)
                        {
                            // The frame holds 6 bytes per row with the leftmost pixel in the high
                            // bit. For row 2, column 10 this is byte 2*6+10/8 = 13, mask 0x80>>2 =
                            // 0x20.
                            bool set = (frame[(row * 6) + (column / 8)] & (0x80 >> (column % 8))) != 0;
                            black += set ? 1 : 0;
                            // The picture is turned 180 degrees: pixel (column, row) of the frame
                            // is drawn at (47-column, 31-row), so (0, 0) lands at (47, 31).
                            Assert.Equal(set, picture.GetPixel(47 - column, 31 - row).ToArgb() == Color.Black.ToArgb());
                        }
                    }

                    // Checks the total count of set pixels in the 48x32 frame against 8*32 = 256.
                    Assert.Equal(8 * 32, black);
                }
            });
        }
    }
}
