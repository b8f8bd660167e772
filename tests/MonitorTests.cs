/*
 * Exercises the jobs that talk to monitors by running Monitors.exe under mono as a child process.
 * It serves Modbus TCP on a free loopback port and sends readings as UDP datagrams to port 10005,
 * where Udp_Start makes the form listen. Timers are kept off and their tick handlers called
 * directly, so every scan, read step and flash happens only when the test asks. WaitFor polls for
 * the effects of the asynchronous UDP reception. Each Monitors instance lives in a using block;
 * after Dispose nothing answers on its port, which the acknowledge test uses to cause a write
 * error.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace ZENVOVIK.Tests
{
    /// <summary>
    /// The jobs that talk to the monitors, with their stand-in running.
    /// </summary>
    public class MonitorTests : FormTest
    {
        private void Scan()
        {
            // Each call runs one scan of all units, the same work tmrModbus does on each interval.
            Form.Call("tmrModbus_Tick", null, EventArgs.Empty);
        }

        /// <summary>
        /// Connects to the stand-in, with scanning left to the test, and opens the unit's detail
        /// panel from its numbered button.
        /// </summary>
        private void OpenUnit(Monitors monitors, int unit)
        {
            Connect(monitors.ModbusPort);
            // Scanning is stopped so that only the test's own calls reach the monitors.
            Form.Get<Timer>("tmrModbus").Enabled = false;
            SetUpSlot(unit);
            Form.Click("btn" + unit);
        }

        private void Read()
        {
            // btnRead starts the read and the two ticks complete it; btnRead being enabled again
            // shows the read has finished.
            Form.Click("btnRead");
            // The two steps tmrRead takes, one per tick.
            Form.Call("tmrRead_Tick", null, EventArgs.Empty);
            Form.Call("tmrRead_Tick", null, EventArgs.Empty);
            Assert.True(Form.Get<Button>("btnRead").Enabled);
        }

        [Fact]
        public void ReadingsReachTheirUnitsAndMalformedDatagramsAreLoggedNotApplied()
        {
            // The status bar is the UI thread's to change, not the receiving pool thread's.
            int countThread = 0;
            // Records the thread of the last change to the received-count label.
            Form.Get<ToolStripStatusLabel>("tssUDPCount").TextChanged += (sender, e) => countThread = System.Threading.Thread.CurrentThread.ManagedThreadId;
            Form.Udp_Start();
            // Disposing the process at the end of the using stops the datagrams once both readings
            // have arrived.
            using (new Monitors("1:120:1", "16:950:12"))
                WaitFor(() => Form.Get<int[]>("MainReading")[0] == 120 && Form.Get<int[]>("MainReading")[15] == 950);
            // The count label must have last changed on this test's thread, not on the thread that
            // received the datagram.
            Assert.Equal(System.Threading.Thread.CurrentThread.ManagedThreadId, countThread);
            // Unit 1 comes out alarming but not flashing; unit 16 has detector and EHT failure and
            // no alarm.
            Assert.True(Form.Get<bool[]>("blnAlarmStat")[0]);
            Assert.False(Form.Get<bool[]>("blnFlash")[0]);
            Assert.False(Form.Get<bool[]>("blnAlarmStat")[15]);
            Assert.True(Form.Get<bool[]>("blnDetectorFail")[15]);
            Assert.True(Form.Get<bool[]>("blnEHTFail")[15]);
            Assert.Matches("^Data Recived Count: [1-9]", Form.Get<ToolStripStatusLabel>("tssUDPCount").Text);

            // sb is the form's log buffer; clearing it lets the errors below be counted alone.
            StringBuilder log = Form.Get<StringBuilder>("sb");
            log.Clear();
            using (UdpClient udp = new UdpClient())
            {
                // One datagram lacks a value after rIN, and the other names unit 17, beyond the 16
                // slots.
                foreach (string datagram in new[] { "{\"id\":\"1\",\"rIN\":;", "{\"id\":\"17\",\"rIN\":\"5\",\"rST\":\"0\"};" })
                    udp.Send(Encoding.ASCII.GetBytes(datagram), datagram.Length, "127.0.0.1", 10005);
            }
            // Splitting on the error text gives three pieces once both datagrams have been logged
            // as errors.
            WaitFor(() => log.ToString().Split(new[] { "ERROR: UDP Recvd" }, StringSplitOptions.None).Length == 3);
            // Neither bad datagram changed unit 1's reading.
            Assert.Equal(120, Form.Get<int[]>("MainReading")[0]);
        }

        [Fact]
        public void AScanShowsReadingsAndLampsAndThreeSilentScansShowInactive()
        {
            Connect();
            Form.Get<Timer>("tmrModbus").Enabled = false;
            // Unit 1 has unit index 1 and factor index 3, under which the raw 125 shows as 12.5;
            // unit 2 is disabled.
            SetUpSlot(1, unitIndex: 1, factorIndex: 3);
            SetUpSlot(2, enable: false);
            Form.Udp_Start();
            using (new Monitors("1:125:12"))
                WaitFor(() => Form.Get<int[]>("MainReading")[0] == 125);
            // Lets the last datagram in, so that the first scan below is the last one with news.
            System.Threading.Thread.Sleep(300);

            Scan();
            Assert.Equal("12.5", Form.Get<Label>("lblReading1S1").Text);
            Assert.Equal("Active", Form.Get<Label>("lblStatus1S1").Text);
            Assert.Equal(Red, LampColour(Form.Get<PictureBox>("pcbEHT11")));
            Assert.Equal(Red, LampColour(Form.Get<PictureBox>("pcbDetc11")));
            Assert.Equal(Grey, LampColour(Form.Get<PictureBox>("pcbAlarm11")));
            // A disabled slot shows SPARE instead of a reading.
            Assert.Equal("SPARE", Form.Get<Label>("lblReading1S2").Text);

            // The next reading shows in the same lamp image and font, not in new ones.
            System.Drawing.Image lamp = Form.Get<PictureBox>("pcbEHT11").Image;
            System.Drawing.Font font = Form.Get<Label>("lblReading1S1").Font;
            Form.Get<bool[]>("blnEnble")[0] = true;
            Scan();
            // Assert.Same compares object identity, so the scan must reuse the image and font
            // already assigned.
            Assert.Same(lamp, Form.Get<PictureBox>("pcbEHT11").Image);
            Assert.Same(font, Form.Get<Label>("lblReading1S1").Font);

            // No datagrams have arrived since the process was disposed. Counting the scan above,
            // three scans without news still leave the status Active; the fourth turns it
            // Inactive.
            Scan();
            Scan();
            Assert.Equal("Active", Form.Get<Label>("lblStatus1S1").Text);
            Scan();
            Assert.Equal("Inactive", Form.Get<Label>("lblStatus1S1").Text);
        }

        [Fact]
        public void AFlashingUnitsAlarmLampAlternates()
        {
            Form.Udp_Start();
            using (new Monitors("1:300:3"))
                WaitFor(() => Form.Get<bool[]>("blnFlash")[0]);
            PictureBox lamp = Form.Get<PictureBox>("pcbAlarm11");
            // Each flash tick swaps the alarm lamp between red and grey, whichever colour it
            // starts from.
            Form.Call("tmrFlash_Tick", null, EventArgs.Empty);
            int first = LampColour(lamp);
            System.Drawing.Image image = lamp.Image;
            Form.Call("tmrFlash_Tick", null, EventArgs.Empty);
            Assert.Contains(first, new[] { Red, Grey });
            Assert.Equal(first == Red ? Grey : Red, LampColour(lamp));
            // The lamp goes back to the image it had, not to a new one loaded again.
            Form.Call("tmrFlash_Tick", null, EventArgs.Empty);
            // Two ticks later the lamp holds the same image object it had after the first tick.
            Assert.Same(image, lamp.Image);
        }

        [Fact]
        public void ReadFillsTheUnitsParameters()
        {
            // For unit 3, the fields after the reading and status are 500, 2 and 900; a read puts
            // them in the alarm, range and EHT boxes.
            using (Monitors monitors = new Monitors("3:120:0:500:2:900"))
            {
                OpenUnit(monitors, 3);
                Read();
            }
            Assert.Equal("500", Form.Get<TextBox>("txtAlamVal").Text);
            Assert.Equal("2", Form.Get<TextBox>("txtRange").Text);
            Assert.Equal("3", Form.Get<TextBox>("txtDevAdd").Text);
            Assert.Equal("900", Form.Get<TextBox>("txtEhtVolt").Text);
        }

        [Fact]
        public void WriteChangesTheUnitsRegisters()
        {
            using (Monitors monitors = new Monitors("3:120:0:500:2:900"))
            {
                OpenUnit(monitors, 3);
                // Writes 650, clears the box and reads back from the unit, so only the read can
                // refill the box.
                Form.Get<TextBox>("txtAlamVal").Text = "650";
                Form.Click("btnWrite");
                Form.Get<TextBox>("txtAlamVal").Text = "";
                Read();
            }
            Assert.Equal("650", Form.Get<TextBox>("txtAlamVal").Text);
            // Register 1, the range, is written as zero.
            Assert.Equal("0", Form.Get<TextBox>("txtRange").Text);
            // AlarmValue index 2 is unit 3, which now holds the written value.
            Assert.Equal(650, Form.Get<int[]>("AlarmValue")[2]);
        }

        [Fact]
        public void AckAndResetClearTheUnitsFlashAndAlarmAndARefusedConnectionIsReported()
        {
            Form.Udp_Start();
            using (Monitors monitors = new Monitors("4:200:3"))
            {
                OpenUnit(monitors, 4);
                // The unit flashes after its first datagrams. ACK must stop the flash while
                // leaving the alarm on, and Reset then clears the alarm.
                WaitFor(() => Form.Get<bool[]>("blnFlash")[3]);
                Form.Click("btnACK");
                WaitFor(() => !Form.Get<bool[]>("blnFlash")[3]);
                Assert.True(Form.Get<bool[]>("blnAlarmStat")[3]);
                Form.Click("btnReset");
                WaitFor(() => !Form.Get<bool[]>("blnAlarmStat")[3]);
            }
            // No dialog appears while the process runs. Once it is killed, ACK's connection is
            // refused, one "Write error!!" dialog appears, and the button is enabled again.
            Assert.Empty(Dialogs);
            Form.Click("btnACK");
            Assert.Equal(new[] { "Write error!!" }, Dialogs);
            Assert.True(Form.Get<Button>("btnACK").Enabled);
        }
    }

    /// <summary>
    /// The monitors' stand-in (stubs/Monitors) as a child process on a free Modbus port of
    /// 127.0.0.1, sending its readings to UDP port 10005 every 100 ms.
    /// </summary>
    public sealed class Monitors : IDisposable
    {
        /// <summary>
        /// The loopback port the child serves Modbus on, chosen in the constructor.
        /// </summary>
        public readonly int ModbusPort;
        private readonly Process process;

        public Monitors(params string[] units)
        {
            // Port 0 lets the system pick a free port; the listener is stopped at once so that the
            // child can bind it.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            ModbusPort = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Monitors.exe");
            // Output is redirected so the constructor can wait for the child's first line; each
            // unit argument is passed through as given.
            process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" --modbus " + ModbusPort + " --period 100 " + string.Join(" ", units))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // It says where it listens once it does.
            process.StandardOutput.ReadLine();
        }

        public void Dispose()
        {
            // Kills the child and waits for it to exit, so the port and the UDP sender are gone
            // before the next test.
            process.Kill();
            process.WaitForExit();
        }
    }
}
