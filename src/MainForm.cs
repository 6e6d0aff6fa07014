/*
 * Drives a device over one serial port. At load it finds the port by its device description, opens
 * it and sends "@HAND00"; an ACK gives GUI mode (clock set, INFO read into device_info), while a
 * failed exchange leaves stream-only mode, where VMUPort_DataReceived fills vmlcd for
 * LCDTimer_Tick to paint. Button handlers reuse the open port for blocking exchanges, each
 * starting with "@HAND00", to move 256 blocks of 512 bytes through VMUfile. Firmware and reset
 * paths extract embedded executables, close the port so the external program can use it, and wait
 * for it to exit; TickTimer shows flags set by vM2_Updater.
 */
namespace VM2_GUI
{
    using System;
    using System.IO;
    using System.IO.Ports;
    using System.Windows.Forms;
    using System.Management;
    using System.Linq;
    using System.Diagnostics;
    using System.Drawing;

    /// <summary>
    /// MainForm class.
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// VM LCD raw bytes.
        /// </summary>
        private byte[] vmlcd = new byte[192];

        /// <summary>
        /// VM LCD Bitmap.
        /// </summary>
        private Bitmap bmlcd = new Bitmap(48, 32);

        /// <summary>
        /// VMU file contents.
        /// </summary>
        private byte[] VMUfile = new byte[131072];

        /// <summary>
        /// VM device info.
        /// </summary>
        private string[] device_info = new string[4];

        /// <summary>
        /// VM2 Updater variable.
        /// </summary>
        private VM2_Updater vM2_Updater = new VM2_Updater();

        /// <summary>
        /// Constructor.
        /// </summary>
        public MainForm()
        {
            // Field initializers run before this, so bmlcd and vmlcd exist before either timer
            // ticks; the port is created here but stays closed until MainForm_Load opens it.
            this.InitializeComponent();
        }

        /// <summary>
        /// Get Bit status from byte.
        /// </summary>
        /// <param name="var">Requested byte.</param>
        /// <param name="bit">Requested bit.</param>
        /// <returns>Bit status.</returns>
        private bool Bit_test(byte var, int bit)
        {
            // Shifts 1 left by bit to build a mask; for var 5 (binary 101), bit 2 gives true and
            // bit 1 gives false, and bit 7 is the most significant.
            return (var & (1 << bit)) != 0;
        }

        /// <summary>
        /// Scan for connected VM2.
        /// </summary>
        /// <returns>The first available COM port entry.</returns>
        private string ScanForCH340()
        {
            // Asks Windows Management Instrumentation for Plug and Play entries whose caption
            // names a COM port in parentheses.
            using (var searcher = new ManagementObjectSearcher("SELECT * FROM Win32_PnPEntity WHERE Caption like '%(COM%'"))
            {
                // Turns the query results into caption strings, such as one ending in "(COM3)".
                var ports = searcher.Get().Cast<ManagementBaseObject>().ToList().Select(p => p["Caption"].ToString());
                // Pairs each name from GetPortNames with the first caption containing it, giving
                // "COM3 - <caption>"; a name with no caption gets nothing after the dash, since
                // concatenating null adds no text.
                var devices = SerialPort.GetPortNames().ToList().Select(n => n + " - " + ports.FirstOrDefault(s => s.Contains(n)));

                foreach (string device in devices.ToList())
                {
                    // The first pairing whose caption contains the searched chip name wins, in the
                    // order GetPortNames returns.
                    if (device.Contains("CH340"))
                    {
                        // Splitting on spaces keeps only the leading port name, so "COM3 - ..."
                        // returns "COM3".
                        return device.Split(' ')[0];
                    }
                }
            }

            // An empty result means no match; assigning it to PortName throws, which MainForm_Load
            // handles as not connected.
            return "";
        }

        /// <summary>
        /// Sends the PC clock to the device; it blocks on ReadLine for the reply, up to the 5000 ms
        /// ReadTimeout, so it belongs after a handshake ACK.
        /// </summary>
        private void UpdateRTC()
        {
            DateTime rtc = DateTime.Now;

            // Ten bytes in order: second, minute, hour, DayOfWeek (Sunday is 0), day, month, year
            // minus 1980, then two zero bytes (Convert.ToByte(false) is 0, so both products are 0)
            // and a final 128.
            byte[] RTC = new byte[] { (byte)rtc.Second, (byte)rtc.Minute, (byte)rtc.Hour, (byte)rtc.DayOfWeek, (byte)rtc.Day, (byte)rtc.Month, (byte)(rtc.Year - 1980), (byte)(Convert.ToByte(false) * 128), (byte)(Convert.ToByte(false) * 4), Convert.ToByte(128) };
            // The command text and the ten bytes go out back to back with no separator.
            this.VMUPort.Write("@WRTC00");
            this.VMUPort.Write(RTC, 0, 10);

            // Unlike the other exchanges, this one needs the reply line to be exactly "ACK";
            // NowLabel's colour then shows whether the clock was accepted.
            if (this.VMUPort.ReadLine() == "ACK")
            {
                this.NowLabel.ForeColor = Color.DarkGreen;
            }
            else
            {
                this.NowLabel.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// The whole connection sequence runs on the UI thread, so the scanning form stays up while
        /// the handshake can block for the 5000 ms read timeout.
        /// </summary>
        private void MainForm_Load(object sender, System.EventArgs e)
        {
            // File.Delete does nothing when the file is absent, so no existence check is needed.
            File.Delete("VM2_GUI.old");
            this.NowLabel.Text = DateTime.Now.ToString();
            Text = "VM2 GUI - " + Application.ProductVersion;
            // The year is computed at run time, replacing the fixed text the designer set.
            this.CopyrightLabel.Text = "© " + DateTime.Now.Year + " Sample Works - Developed by Jane Doe";

            // Shown modeless with this form as owner, so the code below keeps running while it is
            // displayed.
            ScanningForm scanningForm = new ScanningForm();

            scanningForm.Show(this);

            try
            {
                // Get COM port
                this.VMUPort.PortName = this.ScanForCH340();
                // Reached only if PortName accepted the scanned name; an empty name throws first
                // and jumps to the catch with the port closed.
                this.VMUPort.Open();
                // Stream-only is the starting assumption once the port opens; the labels move to
                // GUI mode only after both the handshake and INFO succeed.
                this.ConnectionStatus.Text = "Connected (Stream-only)";
                this.ConnectionStatus.ForeColor = Color.Orange;
                this.StatusDetails.Visible = false;
                // If no full line arrives within the 5000 ms ReadTimeout, ReadLine below throws
                // TimeoutException and the catch takes over.
                this.VMUPort.Write("@HAND00");

                // A reply line without "ACK" skips GUI setup without throwing, so no stream
                // handler gets attached either.
                if (this.VMUPort.ReadLine().Contains("ACK"))
                {
                    UpdateRTC();

                    this.VMUPort.Write("@INFO00");
                    // The reply is split on spaces and fields 1, 2 and 3 feed the labels; a reply
                    // with fewer than four fields throws IndexOutOfRangeException and falls into
                    // the catch.
                    this.device_info = this.VMUPort.ReadLine().Split(' ');
                    this.HWVer.Text = this.device_info[1];
                    this.FWVer.Text = this.device_info[2];
                    this.DeviceID.Text = this.device_info[3];
                    // The firmware version string is handed to the updater before CheckForUpdates
                    // runs at the end of load.
                    this.vM2_Updater.sfwlver = this.device_info[2];

                    this.ConnectionStatus.Text = "Connected (GUI-mode)";
                    this.ConnectionStatus.ForeColor = Color.Green;
                    this.StatusDetails.Visible = false;
                }
            }
            catch
            {
                try
                {
                    // Any failure in the try lands here, and the frame reader is attached only
                    // when the port did open; in GUI mode it is never attached, so it cannot
                    // compete with the request/reply reads.
                    if (this.VMUPort.IsOpen)
                    {
                        this.VMUPort.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.VMUPort_DataReceived);
                    }
                }
                catch
                {
                    // A failure while attaching is ignored, leaving the form with no screen
                    // stream.
                    ;
                }
            }

            scanningForm.Hide();
            scanningForm.Dispose();
            // Runs after the scanning form is gone, whatever the connection result.
            this.vM2_Updater.CheckForUpdates();
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Skips Close for a port that never opened, such as after an empty scan.
            if(this.VMUPort.IsOpen)
            {
                this.VMUPort.Close();
            }
        }

        /// <summary>
        /// Subscribed only in MainForm_Load's catch, so it runs only once the handshake has failed
        /// on an open port.
        /// </summary>
        private void VMUPort_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            try
            {
                // A frame is recognised only when four reads in a row return '>', 'L', 'C', 'D';
                // the && chain stops at the first mismatch, and the next event starts again at the
                // following byte.
                if (this.VMUPort.ReadByte() == '>' && this.VMUPort.ReadByte() == 'L' && this.VMUPort.ReadByte() == 'C' && this.VMUPort.ReadByte() == 'D')
                {
                    // 192 bytes make one full frame (48 x 32 pixels at 1 bit each). This runs on
                    // the serial port's worker thread, so the frame is read whole into its own
                    // buffer before it takes the place of the one that LCDTimer_Tick reads.
                    byte[] frame = new byte[192];
                    // Each ReadByte can block for the 5000 ms ReadTimeout; a timeout drops the
                    // partly filled frame.
                    for (int i = 0; i < 192; i++)
                    {
                        frame[i] = (byte)this.VMUPort.ReadByte();
                    }

                    // A single reference assignment publishes the frame, so the painter sees
                    // either the old frame or the new one.
                    this.vmlcd = frame;
                }
            }
            catch
            {
                // Timeouts and read errors are dropped, so a broken frame leaves the previous
                // screen in the buffer.
                ;
            }
        }

        /// <summary>
        /// 1s timer to update GUI.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">Event class.</param>
        private void TickTimer_Tick(object sender, EventArgs e)
        {
            // Update clock
            this.NowLabel.Text = DateTime.Now.ToString();

            // Check for FW updates
            if (this.vM2_Updater.fw_new_ver)
            {
                // No handler here hides the panel again once it is shown.
                this.FWUpdatePanel.Visible = true;
            }

            // Check for SW updates
            if (this.vM2_Updater.sw_new_ver)
            {
                // Make it blink
                this.SWNewVer.Visible = true;

                // Toggling on every 1000 ms tick makes the button text alternate between red and
                // the default each second, a two-second blink cycle.
                if (this.SWUpdateButton.ForeColor == SystemColors.ControlText)
                {
                    this.SWUpdateButton.ForeColor = Color.Red;
                }
                else
                {
                    this.SWUpdateButton.ForeColor = SystemColors.ControlText;
                }
            }
        }

        /// <summary>
        /// 5ms Timer to update LCD screen contents.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">Event class.</param>
        private void LCDTimer_Tick(object sender, EventArgs e)
        {
            // Each row is 6 bytes, 48 pixels wide, and the most significant bit is the leftmost
            // pixel. For example, byte 7 draws row 1, columns 8 to 15, and its bit 7 lands on
            // column 8. The frame is taken once, so a new one arriving meanwhile is not mixed in.
            byte[] frame = this.vmlcd;
            // 192 bytes times 8 bits give the 1536 pixels of the 48 by 32 bitmap.
            for (int i = 0; i < 192; i++)
            {
                // j counts down from bit 7, so 7 - j runs 0 to 7 from left to right.
                for (int j = 7; j >= 0; j--)
                {
                    if (this.Bit_test(frame[i], j))
                    {
                        // Byte 13, for example, gives row 13 / 6 = 2 and a starting column of 13 %
                        // 6 * 8 = 8.
                        this.bmlcd.SetPixel((i % 6 * 8) + 7 - j, i / 6, Color.Black);
                    }
                    else
                    {
                        // The off colour matches the LCD control's designer BackColor of (159,
                        // 206, 222).
                        this.bmlcd.SetPixel((i % 6 * 8) + 7 - j, i / 6, Color.FromArgb(159, 206, 222));
                    }
                }
            }

            // Every pixel is rewritten above before this turn, so the previous tick's 180-degree
            // rotation never accumulates.
            this.bmlcd.RotateFlip(RotateFlipType.Rotate180FlipNone);
            // The same Bitmap object is reassigned each tick; it is disposed in the form's Dispose
            // override.
            this.LCD.Image = this.bmlcd;
        }

        private void SWNewVer_Click(object sender, EventArgs e)
        {
            // Index 3 is the fourth page added to tabVM2, the Utilities page holding
            // SWUpdateButton.
            this.tabVM2.SelectedIndex = 3;
        }

        private void Restart_Click(object sender, EventArgs e)
        {
            // Closes this instance and starts a new one, so MainForm_FormClosing closes the port
            // and the new instance repeats the scan and handshake.
            Application.Restart();
        }

        private void DeviceID_DoubleClick(object sender, EventArgs e)
        {
            // device_info only holds a device ID after a successful INFO exchange at load. Before
            // that its entries are null and there is nothing to copy.
            if (this.device_info[3] != null)
            {
                // Copies the raw device ID field of the INFO reply, the same text shown in the
                // DeviceID label.
                Clipboard.SetText(this.device_info[3]);
            }
        }

        private void FWDownloadButton_Click(object sender, EventArgs e)
        {
            // Passes the open port, the panel's progress bar and the device ID, which is null when
            // INFO never ran.
            vM2_Updater.FWUpdate(this.VMUPort, this.FWUpdateProgress, this.device_info[3]);
        }

        private void WriteVmuButton_Click(object sender, EventArgs e)
        {
            if (this.OpenVMUFile.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    FileInfo fileinfo = new FileInfo(this.OpenVMUFile.FileName);

                    // 1024 times 128 is 131072 bytes, exactly 256 blocks of 512 and the size of
                    // VMUfile; any other length is rejected before the file is read.
                    if (fileinfo.Length != (1024 * 128))
                    {
                        throw new Exception("Invalid VMU file selected!");
                    }

                    // Replaces the shared VMUfile array that the read and view handlers also fill.
                    this.VMUfile = File.ReadAllBytes(this.OpenVMUFile.FileName);

                    // An ACK is required before any block goes out; writing to a closed port
                    // throws InvalidOperationException, which ends in the generic error box.
                    this.VMUPort.Write("@HAND00");

                    if (this.VMUPort.ReadLine().Contains("ACK"))
                    {
                        int b = 0;

                        // b advances only on an ACK, so a block without one is sent again; a
                        // missing reply line throws TimeoutException after 5000 ms and ends the
                        // loop.
                        while (b < 256)
                        {
                            byte chcksum = 0;

                            // XOR of the block's 512 bytes; for bytes 0x01, 0x03 and 0x04 the
                            // running value goes 0x01, 0x02, 0x06.
                            for (int i = 0; i < 512; i++)
                            {
                                chcksum ^= this.VMUfile[(b * 512) + i];
                            }

                            var Chcksum = new byte[] { chcksum };
                            var BLKNUM = new byte[] { (byte)b };
                            // Each block goes out as command text, one block-number byte (0 to
                            // 255, so the byte cast never wraps), 512 data bytes from offset 512
                            // times b, then the checksum byte.
                            this.VMUPort.Write("@WMEM1");
                            this.VMUPort.Write(BLKNUM, 0, 1);
                            this.VMUPort.Write(this.VMUfile, 512 * b, 512);
                            this.VMUPort.Write(Chcksum, 0, 1);

                            if (this.VMUPort.ReadLine().Contains("ACK"))
                            {
                                // b runs from 0 to 255, within the progress bar's designer Maximum
                                // of 255.
                                this.WriteVmuProgressBar.Value = b;
                                this.WriteVmuProgressBar.Refresh();
                                b++;
                            }
                        }

                        MessageBox.Show("VMU file restored!", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.WriteVmuProgressBar.Value = 0;
                    }

                }
                catch (TimeoutException)
                {
                    // TimeoutException must be caught before Exception, since C# rejects a
                    // specific catch placed after a general one; a timed-out reply is reported as
                    // stream-only mode.
                    MessageBox.Show("The VM2 appears to be in Stream-only mode.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void ReadVmuButton_Click(object sender, EventArgs e)
        {
            if (this.SaveVMUFile.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    this.VMUPort.Write("@HAND00");

                    if (this.VMUPort.ReadLine().Contains("ACK"))
                    {
                        // Each request is the command text plus one block-number byte, and the
                        // reply is taken as exactly 512 raw bytes with no acknowledgement or
                        // checksum.
                        for (int b = 0; b < 256; b++)
                        {
                            var BLKNUM = new byte[] { (byte)b };
                            this.VMUPort.Write("@RMEM1");
                            this.VMUPort.Write(BLKNUM, 0, 1);

                            for (int i = 0; i < 512; i++)
                            {
                                // Each ReadByte blocks up to the 5000 ms ReadTimeout, so a stalled
                                // device ends the backup with TimeoutException before any file is
                                // written.
                                this.VMUfile[(b * 512) + i] = (byte)this.VMUPort.ReadByte();
                            }

                            this.ReadVmuProgressBar.Value = b;
                            this.ReadVmuProgressBar.Refresh();
                        }

                        // Written only after all 256 blocks arrive, giving a 131072-byte file.
                        File.WriteAllBytes(this.SaveVMUFile.FileName, this.VMUfile);
                        MessageBox.Show("VM2 memory saved!", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.ReadVmuProgressBar.Value = 0;
                    }


                }
                catch (TimeoutException)
                {
                    MessageBox.Show("The VM2 appears to be in Stream-only mode.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Does the same 256-block read as ReadVmuButton_Click, but into a temporary file for the
        /// external viewer, and without checking ConnectionStatus first.
        /// </summary>
        private void ViewVMUButton_Click(object sender, EventArgs e)
        {
            string filename = "VMUExplorer.exe";

            try
            {
                this.VMUPort.Write("@HAND00");
                if (this.VMUPort.ReadLine().Contains("ACK"))
                {
                    this.ViewVMUButton.Text = "Reading...";
                    for (int b = 0; b < 256; b++)
                    {
                        var BLKNUM = new byte[] { (byte)b };
                        this.VMUPort.Write("@RMEM1");
                        this.VMUPort.Write(BLKNUM, 0, 1);

                        for (int i = 0; i < 512; i++)
                        {
                            this.VMUfile[(b * 512) + i] = (byte)this.VMUPort.ReadByte();
                        }

                        this.ViewVmuProgressBar.Value = b;
                        this.ViewVmuProgressBar.Refresh();
                    }

                    // Deleted first because the earlier copies were marked Hidden, and creating a
                    // file over a hidden one is refused; File.Delete ignores absent files.
                    File.Delete(filename);
                    File.Delete("internal.vmu");
                    File.WriteAllBytes("internal.vmu", this.VMUfile);
                    File.WriteAllBytes(filename, Properties.Resources.vmuexplorer);
                    File.SetAttributes(filename, FileAttributes.Hidden);
                    // WaitForExit blocks the UI thread until the viewer closes, and only then are
                    // both temporary files removed.
                    Process.Start(filename, "internal.vmu").WaitForExit();
                    File.Delete(filename);
                    File.Delete("internal.vmu");
                }


            }
            catch (TimeoutException)
            {
                MessageBox.Show("The VM2 appears to be in Stream-only mode.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Runs after success or any caught error, returning the button and bar to idle.
            this.ViewVMUButton.Text = "View memory contents";
            this.ViewVmuProgressBar.Value = 0;
        }

        private void SDExploreButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Compares against the exact label text MainForm_Load sets after a full GUI-mode
                // handshake, so a stream-only or failed connection stops here.
                if (this.ConnectionStatus.Text != "Connected (GUI-mode)")
                {
                    MessageBox.Show("VM2 is not connected (GUI-mode)", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                this.VMUPort.Write("@HAND00");
                if (this.VMUPort.ReadLine().Contains("ACK"))
                {
                    using (SDExplorer explorer = new SDExplorer())
                    {
                        // The modal dialog works on this form's already-open port, so no other
                        // handler here uses the port until it closes.
                        explorer.VMUPort = this.VMUPort;
                        explorer.ShowDialog();
                    }
                }
            }
            catch (TimeoutException)
            {
                MessageBox.Show("The VM2 appears to be in Stream-only mode.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void InstallDriverButton_Click(object sender, EventArgs e)
        {
            try
            {
                MessageBox.Show(this, "Installing drivers may require elevated permissions.\nIn this case please try running VM2 GUI as Administrator", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                string filename = "CH341SER.EXE";

                // Deleted first because creating over a hidden leftover is refused.
                File.Delete(filename);
                File.WriteAllBytes(filename, Properties.Resources.CH341SER);
                File.SetAttributes(filename, FileAttributes.Hidden);

                Process exe = new Process();
                exe.StartInfo.FileName = filename;
                exe.StartInfo.UseShellExecute = true;
                // The runas verb asks the shell to start the installer elevated, and it takes
                // effect only because UseShellExecute is true; a refused elevation makes Start
                // throw, which the catch shows.
                exe.StartInfo.Verb = "runas";
                exe.Start();
                exe.WaitForExit();

                File.Delete(filename);

                // Index 0 returns to the Status page.
                this.tabVM2.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void CreateVMUButton_Click(object sender, EventArgs e)
        {
            if (this.SaveVMUFile.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // The empty image is an embedded resource written out as is, with no size
                    // check.
                    File.WriteAllBytes(this.SaveVMUFile.FileName, Properties.Resources.NEW);
                    MessageBox.Show("Empty VMU file created!", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.ReadVmuProgressBar.Value = 0;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void VMUExplorerButton_Click(object sender, EventArgs e)
        {
            string filename = "VMUExplorer.exe";
            try
            {
                File.Delete(filename);
                File.WriteAllBytes(filename, Properties.Resources.vmuexplorer);
                File.SetAttributes(filename, FileAttributes.Hidden);
                // An empty argument starts the viewer with no file; the call blocks until it
                // exits.
                Process.Start(filename, "").WaitForExit();
                File.Delete(filename);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Updates VM2 Firmware.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">Event class.</param>
        private void FWUpdateButton_Click(object sender, EventArgs e)
        {
            if (this.OpenFwFile.ShowDialog() == DialogResult.OK)
            {
                string filename = "bootloader.exe";
                try
                {
                    // Extract bootloader executable
                    File.Delete(filename);
                    File.WriteAllBytes(filename, Properties.Resources.ccsbootloader);
                    File.SetAttributes(filename, FileAttributes.Hidden);

                    // Check if fw matches the connected device
                    if (!this.OpenFwFile.FileName.Contains(this.device_info[3]))
                    {
                        // A name lacking the device ID ends here; when no INFO reply was read the
                        // ID is null and Contains throws ArgumentNullException instead, which the
                        // catch reports.
                        MessageBox.Show(this, "Firmware does not match the connected VM2", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // Enter gui mode
                    this.VMUPort.Write("@HAND00");

                    if (this.VMUPort.ReadLine().Contains("ACK"))
                    {
                        // The reply to this command is not read; Cancel at the prompt returns with
                        // the port still open.
                        this.VMUPort.Write("@RSET00");
                        if (MessageBox.Show(this, "Hold Mode button and press OK", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) != DialogResult.OK)
                        {
                            return;
                        }

                        // After OK the reply line must contain "Bootloader"; any other line skips
                        // flashing without a message.
                        this.VMUPort.Write("@REST00");
                        if (this.VMUPort.ReadLine().Contains("Bootloader"))
                        {
                            // The external bootloader opens the same COM port by name, so it is
                            // closed here and reopened after that program exits.
                            this.VMUPort.Close();
                            string args = "PORT=" + this.VMUPort.PortName + " BAUD=921600 \"" + this.OpenFwFile.FileName + "\"";
                            Process.Start(filename, args).WaitForExit();
                            this.VMUPort.Open();
                        }
                    }
                }
                catch
                {
                    // Every failure, including timeouts, file errors or a failed reopen, gets this
                    // single message.
                    MessageBox.Show(this, "VM2 not in GUI-mode!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    // The bootloader is removed after a flash, a mismatch, a cancel or an error.
                    File.Delete(filename);
                }
            }
        }

        /// <summary>
        /// Resets the VM2 to factory settings.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">Event class.</param>
        private void FactoryResetButton_Click(object sender, EventArgs e)
        {
            // Confirm factory reset
            using (Instructions instructions = new Instructions())
            {
                // Only Cancel aborts; any other dialog result goes on with the reset.
                if (instructions.ShowDialog(this) == DialogResult.Cancel)
                {
                    return;
                }
            }

            try
            {
                if (this.VMUPort.IsOpen)
                {
                    // PortName cannot be changed on an open port, so the port is closed before the
                    // rescan assigns it.
                    this.VMUPort.Close();
                }
            
                // Get device COM port
                string[] device = ScanForCH340().Split('-');

                // ScanForCH340 already returns a bare name, so the split on '-' leaves it whole,
                // and an empty result stays empty for the check below, which comes first because
                // the PortName setter throws on an empty name.
                if(string.Compare(device[0], "") == 0)
                {
                    MessageBox.Show(this, "VM2 is not connected!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                this.VMUPort.PortName = device[0];

                // Bootloader name
                string bootloader = "bootloader.exe";
                // Deleted first because creating over a hidden leftover is refused, as in the
                // other extractions.
                File.Delete(bootloader);
                File.WriteAllBytes(bootloader, Properties.Resources.ccsbootloader);
                File.SetAttributes(bootloader, FileAttributes.Hidden);
                
                // FW name
                string factory_fw = "freset.vm2fw";
                File.Delete(factory_fw);
                File.WriteAllBytes(factory_fw, Properties.Resources.FRESET);
                File.SetAttributes(factory_fw, FileAttributes.Hidden);
                    
                // Program arguments
                string args = "PORT=" + this.VMUPort.PortName + " BAUD=921600 " + factory_fw + " NOPROMPT";

                // Launch bootloader
                Process p = Process.Start(new ProcessStartInfo(bootloader, args));
                // Blocks the UI thread until the flash ends, so ExitCode is available below.
                p.WaitForExit();

                // Both temporary files are removed before the exit code is checked, so they go on
                // success and on a nonzero code alike.
                File.Delete(bootloader);
                File.Delete(factory_fw);

                if(p.ExitCode != 0)
                {
                    // A nonzero exit code becomes an exception only to reach the shared failure
                    // message.
                    throw new Exception();
                }

                MessageBox.Show(this, "VM2 Factory Reset succeeded!", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Restarting makes the new instance rescan and reconnect in MainForm_Load; the
                // port stays closed until then.
                Restart_Click(null, null);
            }
            catch
            {
                MessageBox.Show(this, "VM2 Factory Reset failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void SWUpdateButton_Click(object sender, EventArgs e)
        {
            // The same flag TickTimer_Tick uses to show the blinking notice.
            if (vM2_Updater.sw_new_ver)
            {
                if (MessageBox.Show("A new version of the VM2 GUI is available!\nDo you want to download and install now?", "Info", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                {
                    this.vM2_Updater.SWUpdate();
                }
            }
            else
            {
                MessageBox.Show("You are running the latest version of the VM2 GUI.", "No updates found", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
