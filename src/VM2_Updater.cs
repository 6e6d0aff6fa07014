namespace VM2_GUI
{
    using System;
    using System.Configuration;
    using System.Diagnostics;
    using System.IO;
    using System.IO.Ports;
    using System.Net;
    using System.Threading.Tasks;
    using System.Windows.Forms;

    /// <summary>
    /// VM2_Updater class. Checks the update server for newer software and firmware and installs
    /// them. The server address is the UpdateServer setting in App.config.
    /// </summary>
    public class VM2_Updater
    {
        /// <summary>
        /// Firmware version of the connected VM2, null when none is connected.
        /// </summary>
        public string sfwlver;

        /// <summary>
        /// True when the server has a newer firmware than sfwlver.
        /// </summary>
        public bool fw_new_ver;

        /// <summary>
        /// True when the server has a newer software version than this one.
        /// </summary>
        public bool sw_new_ver;

        /// <summary>
        /// Update server address, ending in "/".
        /// </summary>
        private string server = ConfigurationManager.AppSettings["UpdateServer"];

        /// <summary>
        /// Reads the server's version.txt (software version, then firmware version, one a line)
        /// in the background. A server that does not answer leaves both flags false.
        /// </summary>
        public void CheckForUpdates()
        {
            Task.Run(() =>
            {
                try
                {
                    using (WebClient web = new WebClient())
                    {
                        string[] versions = web.DownloadString(this.server + "version.txt").Split('\n');
                        this.sw_new_ver = new Version(versions[0].Trim()) > new Version(Application.ProductVersion);
                        this.fw_new_ver = this.sfwlver != null && new Version(versions[1].Trim()) > new Version(this.sfwlver);
                    }
                }
                catch
                {
                    ;
                }
            });
        }

        /// <summary>
        /// Downloads the firmware for this device ID and flashes it through the bootloader.
        /// </summary>
        /// <param name="port">The open VM2 port.</param>
        /// <param name="progress">Progress bar that follows the download.</param>
        /// <param name="id">Device ID.</param>
        public void FWUpdate(SerialPort port, ProgressBar progress, string id)
        {
            string fwfile = id + ".vm2fw";
            string filename = "bootloader.exe";

            try
            {
                using (WebResponse response = WebRequest.Create(this.server + fwfile).GetResponse())
                using (Stream source = response.GetResponseStream())
                using (FileStream target = File.Create(fwfile))
                {
                    byte[] buffer = new byte[4096];
                    long total = 0;
                    int count;

                    while ((count = source.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        target.Write(buffer, 0, count);
                        total += count;
                        progress.Value = (int)(total * 100 / response.ContentLength);
                        progress.Refresh();
                    }
                }
            }
            catch (WebException ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                File.Delete(filename);
                File.WriteAllBytes(filename, Properties.Resources.ccsbootloader);
                File.SetAttributes(filename, FileAttributes.Hidden);

                // Enter gui mode
                port.Write("@HAND00");

                if (port.ReadLine().Contains("ACK"))
                {
                    port.Write("@RSET00");
                    if (MessageBox.Show("Hold Mode button and press OK", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) != DialogResult.OK)
                    {
                        return;
                    }

                    port.Write("@REST00");
                    if (port.ReadLine().Contains("Bootloader"))
                    {
                        // The bootloader opens the same port, so it is closed until it exits.
                        port.Close();
                        Process.Start(filename, "PORT=" + port.PortName + " BAUD=921600 " + fwfile).WaitForExit();
                        port.Open();
                    }
                }
            }
            catch
            {
                MessageBox.Show("VM2 not in GUI-mode!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // A cancel at the prompt leaves nothing behind either.
                File.Delete(filename);
                File.Delete(fwfile);
                progress.Value = 0;
            }
        }

        /// <summary>
        /// Downloads the served VM2_GUI.exe, puts it in place of the running one and restarts.
        /// </summary>
        public void SWUpdate()
        {
            try
            {
                string exe = Application.ExecutablePath;

                using (WebClient web = new WebClient())
                {
                    web.DownloadFile(this.server + "VM2_GUI.exe", "VM2_GUI.new");
                }

                // MainForm_Load deletes the old copy at the next start.
                File.Delete("VM2_GUI.old");
                File.Move(exe, "VM2_GUI.old");
                File.Move("VM2_GUI.new", exe);
                Application.Restart();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
