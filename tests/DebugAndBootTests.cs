/*
 * Drives the debug window and the firmware upgrade window through their buttons against a seeded
 * Device, checking what each click shows and which commands the device receives. Opening either
 * window from the main window hides the main window, and closing it shows the main window again.
 * The upgrade tests write a generated image file and check the block count and the final status
 * text.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using nRS232;
using Xunit;

namespace ZALBETEC.Tests
{
    /// <summary>
    /// The debug window (Control > For Debug) and the F/W Upgrade window against the stand-in.
    /// </summary>
    public class DebugAndBootTests
    {
        [Fact]
        public void Debug_window_queries_and_sets_the_device_and_shows_the_main_window_on_close()
        {
            using (var device = new Device(Device.Seed(devType: 1, sn: "DSM101T00042")))
            using (var main = MainWindow.Open(Device.Port))
            {
                Assert.Contains(main.Get<ToolStripMenuItem>("forDebugToolStripMenuItem"),
                    Ui.Run(() => main.Get<ToolStripMenuItem>("controlToolStripMenuItem").DropDownItems.Cast<ToolStripItem>().ToArray()));
                main.Click("forDebugToolStripMenuItem");
                var debug = MainWindow.Owned<frmDebug>(main);
                Assert.False(Ui.Run(() => main.Form.Visible));

                // Each query rewrites labResult with the device's reply; the type and serial
                // number come from the seed above.
                debug.Click("btnBasicInforQuery");
                Assert.Equal("Device Type : 1\nSerial No : DSM101T00042\nVersion : V2.1.7\n", debug.Text("labResult"));
                debug.Click("btnHeaterQuery");
                Assert.Equal("Heater Enable : 1\nHeater High Level : 33\nHeater Low Level : 17\n", debug.Text("labResult"));
                debug.Click("btnValueQuery");
                Assert.Contains("10MIN PM2d5 : 122\n", debug.Text("labResult"));

                Ui.Run(() => debug.Get<TextBox>("txtSN").Text = "DSM101NEW007");
                debug.Click("btnSNSetup");
                Assert.Contains("Serial No : DSM101NEW007\n", debug.Text("labResult"));

                // A 13-character serial number is refused with a message box, and the Received
                // count of 1 shows that only the earlier 12-character one reached the device.
                var error = Ui.AnswerMessageBox(DialogResult.OK);
                Ui.Run(() => debug.Get<TextBox>("txtSN").Text = "DSM101NEW0070");
                debug.Click("btnSNSetup");
                Assert.Equal("Serial No Error. 확인해 주세요", error());
                Assert.Equal(1, device.Received(CMD.cmd_SN_SETUP));

                Ui.Run(() => debug.Get<ComboBox>("cmbDeviceType").SelectedIndex = 0);
                // Text typed into the box is no device type: the picked one stays.
                Ui.Run(() =>
                {
                    var box = debug.Get<ComboBox>("cmbDeviceType");
                    // The characters go straight to the combo box's window procedure, so its own
                    // key handling decides what becomes of them.
                    foreach (char key in "Type 9")    // WM_CHAR, as each key press sends it
                        typeof(ComboBox).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic)
                            .Invoke(box, new object[] { Message.Create(box.Handle, 0x0102, (IntPtr)key, IntPtr.Zero) });
                });
                debug.Click("btnDeviceSetup");
                debug.Click("btnBasicInforQuery");
                // Type 0 is the index picked before typing, and the serial number set earlier is
                // kept.
                Assert.StartsWith("Device Type : 0\nSerial No : DSM101NEW007\n", debug.Text("labResult"));

                // Disposing the debug window is enough to make the main window visible again.
                debug.Dispose();
                Assert.True(Ui.Run(() => main.Form.Visible));
            }
        }

        /// <summary>
        /// Writes size bytes of the pattern i * 7, kept to its low byte, to one fixed temp path
        /// that each call overwrites.
        /// </summary>
        static string Image(int size)
        {
            string path = Path.Combine(Path.GetTempPath(), "dsm101-test-image.bin");
            File.WriteAllBytes(path, Enumerable.Range(0, size).Select(i => (byte)(i * 7)).ToArray());
            return path;
        }

        static Window<frmBoot> OpenBoot(Window<frmMain> main, string image)
        {
            main.Click("fWUpgradeToolStripMenuItem");
            var boot = MainWindow.Owned<frmBoot>(main);
            // The file answer is queued before the click that opens the dialog.
            Ui.AnswerFileDialog(image);
            boot.Click("mnuOpen");
            Assert.Equal("F/W Update Ready. ", boot.Text("txtMsg"));
            return boot;
        }

        /// <summary>Three blocks: 1024, 1024 and a short last one of 552 bytes.</summary>
        [Fact]
        public void FW_update_sends_the_image_in_blocks_and_ends_done()
        {
            using (var device = new Device(Device.Seed()))
            using (var main = MainWindow.Open(Device.Port))
            {
                var boot = OpenBoot(main, Image(2600));
                Assert.False(Ui.Run(() => main.Form.Visible));

                boot.Click("btnUpdate");
                Assert.Equal("F/W Update done. O.K", boot.Text("txtMsg"));
                // Besides the block count, the device's own output must confirm that every byte of
                // the image arrived.
                Assert.Equal(1, device.Received(CMD.CMD_SYSTEM_RESET));
                Assert.Equal(3, device.Received(CMD.CMD_BL_DataSend));
                Assert.Contains("F/W update end: 2600 of 2600 bytes received", device.Output);

                boot.Click("btnClose");
                Assert.True(Ui.Run(() => main.Form.Visible));
            }
        }

        [Fact]
        public void FW_update_with_the_port_disconnected_ends_at_once_in_error()
        {
            // No Device is opened here, and the two-second limit checks that the update fails at
            // once instead of waiting on replies.
            using (var main = MainWindow.Open(""))
            using (var boot = OpenBoot(main, Image(1500)))
            {
                var watch = Stopwatch.StartNew();
                boot.Click("btnUpdate");
                Assert.Contains("F/W Update Error. Please retry", boot.Text("txtMsg"));
                Assert.True(watch.ElapsedMilliseconds < 2000);
            }
        }
    }
}
