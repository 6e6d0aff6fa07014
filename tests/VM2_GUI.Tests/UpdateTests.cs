/*
 * Checks how the main form reacts to a simulated device and a local update server whose
 * version.txt holds a software line then a firmware line. Each test runs through Ui.Run on the UI
 * thread, and its using blocks stop the server and simulator once the checks are done.
 */
namespace VM2_GUI.Tests
{
    using System.Drawing;
    using System.IO;
    using System.IO.Ports;
    using System.Windows.Forms;
    using Xunit;

    public class UpdateTests
    {
        [Fact]
        public void NewerSoftwareAndFirmwareShowTheirNotices()
        {
            Ui.Run(folder =>
            {
                using (Simulator.Start(folder))
                using (new UpdateServer(folder, "99.0.0\n1.3\n"))
                {
                    MainForm form = Ui.Start();
                    Ui.WaitFor(() => Ui.Get<Panel>(form, "FWUpdatePanel").Visible && Ui.Get<Label>(form, "SWNewVer").Visible);
                    // Waiting for red and then for the normal colour proves the button's text
                    // alternates rather than staying red.
                    Ui.WaitFor(() => Ui.Get<Button>(form, "SWUpdateButton").ForeColor == Color.Red);
                    Ui.WaitFor(() => Ui.Get<Button>(form, "SWUpdateButton").ForeColor == SystemColors.ControlText);
                    // Element 0 is the text of the first window the click opened, which is
                    // answered "No".
                    Assert.Equal("A new version of the VM2 GUI is available!\nDo you want to download and install now?", Ui.Click(form, "SWUpdateButton", "No")[0]);
                }
            });
        }

        [Fact]
        public void SameVersionOrNoServerShowsNothingNew()
        {
            Ui.Run(folder =>
            {
                using (Simulator.Start(folder))
                {
                    using (var server = new UpdateServer(folder, Application.ProductVersion + "\n1.2\n"))
                    {
                        MainForm form = Ui.Start();
                        // Seeing the request in the server's log proves the check ran before the
                        // notices are judged absent; two timer ticks then give the form time to
                        // act on it.
                        Ui.WaitFor(() => server.Said("GET /version.txt"));
                        Ui.WaitTwoTicks(form, "TickTimer");
                        Assert.False(Ui.Get<Panel>(form, "FWUpdatePanel").Visible);
                        Assert.False(Ui.Get<Label>(form, "SWNewVer").Visible);
                        form.Close();
                    }

                    // The server has stopped, so this form's check finds nothing listening.
                    MainForm alone = Ui.Start();
                    Ui.WaitTwoTicks(alone, "TickTimer");
                    Assert.False(Ui.Get<Panel>(alone, "FWUpdatePanel").Visible);
                    Assert.Equal("You are running the latest version of the VM2 GUI.", Ui.Click(alone, "SWUpdateButton", "OK")[0]);
                }
            });
        }

        [Fact]
        public void UpgradeDownloadsTheDeviceFirmwareAndFlashesIt()
        {
            Ui.Run(folder =>
            {
                using (Simulator device = Simulator.Start(folder))
                using (var server = new UpdateServer(folder, "1.0.0\n1.3\n"))
                {
                    // The form should fetch this file; its text is later compared with the
                    // simulator's firmware file.
                    File.WriteAllText(Path.Combine(server.Folder, "0A1B2C3D.vm2fw"), "firmware 1.3 for 0A1B2C3D");
                    MainForm form = Ui.Start();
                    Ui.WaitFor(() => Ui.Get<Panel>(form, "FWUpdatePanel").Visible);
                    Assert.Equal("Hold Mode button and press OK", Ui.Click(form, "FWDownloadButton", "OK")[0]);
                    Assert.Equal("firmware 1.3 for 0A1B2C3D", File.ReadAllText(device.Firmware));
                    Assert.True(Ui.Get<SerialPort>(form, "VMUPort").IsOpen);
                    // GetFiles ignores the device and server subfolders, so this checks that the
                    // download left no file in the working folder.
                    Assert.Empty(Directory.GetFiles(folder));
                }
            });
        }
    }
}
