/*
 * Drives one Form1 through its controls, private handlers and fields by name, with no Monitors
 * process running, and checks what each job leaves in controls, static fields, the ErrorProvider
 * and files under Folder. Slot settings are checked by closing a settings panel and then reading
 * the slot's labels and arrays. The connection panel is checked by its IP check and the scan timer
 * it starts. Retention is checked by the menu's single check mark and by which dated files
 * CreateExcel deletes. The detail panel, the about link and the closing handler are each opened as
 * a user would, with the dialog answer set first through Answer.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ZENVOVIK.Tests
{
    /// <summary>
    /// The jobs that need no monitor: settings, connection panel, file retention, detail panel,
    /// about and exit.
    /// </summary>
    public class JobTests : FormTest
    {
        [Fact]
        public void SlotSettingsAreAppliedOnCloseAndAnEmptyTagOrUnitKeepsThePanelOpen()
        {
            Connect();
            // Control names end in group and position: unit 2 is group 1, position 2, so btn1Set2
            // opens its settings panel and the "1S2" controls belong to it.
            Form.Click("btn1Set2");
            Form.Get<TextBox>("txtTag1S2").Text = "RM 2";
            Form.Get<TextBox>("txtLoc1S2").Text = "Hall B";
            Form.Get<ComboBox>("txtReadUnit1S2").SelectedIndex = 1;
            Form.Get<TextBox>("txtMake1S2").Text = "Acme";
            Form.Get<NumericUpDown>("nmrModDev1S2").Value = 42;
            Form.Get<ComboBox>("cmbMulFactr1S2").SelectedIndex = 1;
            Form.Click("btn1Close2");

            Assert.False(Form.Get<Panel>("pnl1Set2").Visible);
            // The tag lands in lblLoc1S2 with its space turned into a line break, and the location
            // lands in lblTag1S2.
            Assert.Equal("RM\n2", Form.Get<Label>("lblLoc1S2").Text);
            Assert.Equal("Hall B", Form.Get<Label>("lblTag1S2").Text);
            // Unit index 1 shows as mR/Hr, and factor index 1 stores 10 in mulFactor.
            Assert.Equal("mR/Hr", Form.Get<Label>("lblUnit1S2").Text);
            Assert.Equal("Acme", Form.Get<Label>("lblMake1S2").Text);
            // The arrays are zero-based, so index 1 holds unit 2's Modbus id.
            Assert.Equal(42, Form.Get<byte[]>("ModId")[1]);
            Assert.Equal(10m, Form.Get<decimal[]>("mulFactor")[1]);

            Form.Click("btn1Set2");
            // An emptied tag fails the close check: the panel stays visible and errMain carries
            // the message on the tag box.
            Form.Get<TextBox>("txtTag1S2").Text = "";
            Form.Click("btn1Close2");
            Assert.True(Form.Get<Panel>("pnl1Set2").Visible);
            Assert.Equal("Please Enter Tag Name", Form.Get<ErrorProvider>("errMain").GetError(Form.Get<TextBox>("txtTag1S2")));

            // A slot whose reading unit was never chosen.
            Form.Click("btn1Set3");
            // Slot 3's unit combo has nothing selected, so closing is refused and the error sits
            // on the combo rather than on a text box.
            Form.Click("btn1Close3");
            Assert.True(Form.Get<Panel>("pnl1Set3").Visible);
            Assert.Equal("Please select Unit", Form.Get<ErrorProvider>("errMain").GetError(Form.Get<ComboBox>("txtReadUnit1S3")));
        }

        [Fact]
        public void TheConnectionPanelRefusesABadIpAndConnectsWithAGoodOne()
        {
            Panel connection = Form.Get<Panel>("pnlTCPConn");
            // The connection menu item shows pnlTCPConn and disables pnlEPT while the panel is
            // open.
            Form.Get<ToolStripMenuItem>("toolStripMenuItem1").PerformClick();
            Assert.True(connection.Visible);
            Assert.False(Form.Get<Panel>("pnlEPT").Enabled);

            TextBox ip = Form.Get<TextBox>("txtIp");
            // An address with only three parts and one part above 255 is refused: the panel stays
            // up and the error sits on txtIp.
            ip.Text = "300.1.2";
            Form.Click("btnConnect");
            Assert.True(connection.Visible);
            Assert.Equal("Incorrect IP Address", Form.Get<ErrorProvider>("errMain").GetError(ip));

            // A valid address connects: the panel hides, both slot groups show, Form1's static
            // IpMain and PortNo take the values, and tmrModbus runs at the scan time in
            // milliseconds, so 3 s gives 3000.
            ip.Text = "127.0.0.1";
            Form.Get<NumericUpDown>("nmrPortNo").Value = 5020;
            Form.Get<NumericUpDown>("nmrScanTIme").Value = 3;
            Form.Click("btnConnect");
            Assert.False(connection.Visible);
            Assert.True(Form.Get<Panel>("pnlEPT").Visible && Form.Get<Panel>("pnlDC").Visible);
            Assert.Equal("127.0.0.1:5020", Form1.IpMain + ":" + Form1.PortNo);
            Timer scan = Form.Get<Timer>("tmrModbus");
            Assert.True(scan.Enabled);
            Assert.Equal(3000, scan.Interval);

            // Reopening the panel and leaving by its close button also hides it and enables pnlEPT
            // again.
            Form.Get<ToolStripMenuItem>("toolStripMenuItem1").PerformClick();
            Form.Click("btnTcpPanelCLose");
            Assert.False(connection.Visible);
            Assert.True(Form.Get<Panel>("pnlEPT").Enabled);
        }

        [Fact]
        public void EachRetentionItemIsCheckedAloneAndANewDaysWorkbookRemovesTheOldFiles()
        {
            string[] items = { "oneMonth", "threeMonth", "sixMonth", "twelveMonth", "twenty4Month", "thirty6Month" };
            int[] days = { -30, -90, -180, -365, -720, -1080 };
            // Walking from thirty6Month down to oneMonth, each click must leave only the clicked
            // item checked and set delete_file_in_days to its negative day count, so sixMonth
            // gives -180. After the loop, oneMonth's -30 is the setting in force.
            for (int i = items.Length - 1; i >= 0; i--)
            {
                Form.Get<ToolStripMenuItem>(items[i]).PerformClick();
                Assert.Equal(items.Select(item => item == items[i]), items.Select(item => Form.Get<ToolStripMenuItem>(item).Checked));
                Assert.Equal(days[i], Form1.delete_file_in_days);
            }

            Directory.CreateDirectory(Path.Combine(Folder, "log"));
            Directory.CreateDirectory(Path.Combine(Folder, "ExcelData"));
            // Builds the path of a file dated age days back in the dd-M-yyyy pattern, with .log in
            // the log folder and .xlsx in ExcelData.
            Func<int, string, string> file = (age, folder) =>
                Path.Combine(Folder, folder, DateTime.Today.AddDays(-age).ToString("dd-M-yyyy") + (folder == "log" ? ".log" : ".xlsx"));
            foreach (string old in new[] { file(7, "log"), file(6, "log"), file(30, "ExcelData"), file(29, "ExcelData") })
                File.WriteAllText(old, "");
            // Creating today's workbook prunes both folders. With -30 in force the 30-day workbook
            // goes and the 29-day one stays, the 7-day log goes and the 6-day one stays, and
            // today's workbook exists afterwards.
            Form.Call("CreateExcel");
            Assert.False(File.Exists(file(7, "log")));
            Assert.False(File.Exists(file(30, "ExcelData")));
            Assert.True(File.Exists(file(6, "log")) && File.Exists(file(29, "ExcelData")) && File.Exists(file(0, "ExcelData")));
        }

        [Fact]
        public void TheDetailPanelShowsTheUnitOfItsButtonOrDoubleClickedSlot()
        {
            Connect();
            // Unit index 2 is CPM. AlarmValue and blnAlarmStat at index 4 belong to unit 5, so its
            // panel shows 40 and a red alarm lamp.
            SetUpSlot(5, unitIndex: 2);
            SetUpSlot(14, unitIndex: 1);
            Form.Get<int[]>("AlarmValue")[4] = 40;
            Form.Get<bool[]>("blnAlarmStat")[4] = true;
            Form.Click("btn5");
            Assert.True(Form.Get<Panel>("pnlChart").Visible);
            Assert.Equal("5", Form.Get<TextBox>("txtDevAdd").Text);
            Assert.Equal("40", Form.Get<TextBox>("txtAlamVal").Text);
            Assert.Equal("CPM", Form.Get<Label>("lblUnit").Text);
            Assert.Equal(Red, LampColour(Form.Get<PictureBox>("pcbAlarmState")));
            Form.Click("btnPnlChartClose");
            Assert.False(Form.Get<Panel>("pnlChart").Visible);
            // Slots 6 and 15 never had their reading unit chosen.
            Form.Click("btn6");
            Assert.True(Form.Get<Panel>("pnlChart").Visible);
            Assert.Equal("", Form.Get<Label>("lblUnit").Text);

            // pnl2main6 is group 2, position 6, so it is unit 8 + 6 = 14; that becomes
            // SelectedPanel and shows its mR/Hr unit. pnl2main7 is unit 15, which was never set
            // up.
            Form.DoubleClick("pnl2main6");
            Assert.True(Form.Get<Panel>("pnlChart").Visible);
            Assert.Equal(14, Form.Get<int>("SelectedPanel"));
            Assert.Equal("14", Form.Get<TextBox>("txtDevAdd").Text);
            Assert.Equal("mR/Hr", Form.Get<Label>("lblUnit").Text);
            Form.DoubleClick("pnl2main7");
            Assert.Equal("15", Form.Get<TextBox>("txtDevAdd").Text);
            Assert.Equal("", Form.Get<Label>("lblUnit").Text);
        }

        [Fact]
        public void AboutOpensAndClosesAndItsLinkStartsTheWebAddress()
        {
            Form.Get<ToolStripMenuItem>("aboutToolStripMenuItem").PerformClick();
            Assert.True(Form.Get<Panel>("pnlAbt").Visible);
            Form.Click("btnAboutClose");
            Assert.False(Form.Get<Panel>("pnlAbt").Visible);

            // Mono on Debian hands no web address to the desktop's opener: Process.Start fails
            // there, which shows that the link reached it.
            LinkLabel link = Form.Get<LinkLabel>("linkLabel1");
            // OnLinkClicked is protected, hence the reflection call; Invoke wraps the handler's
            // exception in a TargetInvocationException, so the Win32Exception is looked for as its
            // inner exception.
            TargetInvocationException error = Assert.Throws<TargetInvocationException>(() =>
                typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) }));
            Assert.IsType<Win32Exception>(error.InnerException);
        }

        [Fact]
        public void ClosingSavesTheSettingsAndAsksFirst()
        {
            Connect(5020);
            SetUpSlot(1, unitIndex: 2, factorIndex: 4);
            SetUpSlot(16, enable: false);
            Form.Get<ToolStripMenuItem>("sixMonth").PerformClick();
            // Answering No cancels the close, yet fields.htp is written all the same, so the saved
            // settings can be read back below.
            Answer = DialogResult.No;
            FormClosingEventArgs closing = new FormClosingEventArgs(CloseReason.UserClosing, false);
            Form.Call("Form1_Closing", Form, closing);

            Assert.True(closing.Cancel);
            Assert.Equal(new[] { "Close ZENVOVIK" }, Dialogs);
            string[] fields = File.ReadAllLines(Path.Combine(Folder, "fields.htp"));
            // Seven lines per slot make 16 × 7 = 112, and seven connection and option lines
            // follow, 119 in all.
            Assert.Equal(16 * 7 + 7, fields.Length);
            // Slot 1's block holds tag, location, unit index 2, factor index 4, make, Modbus id 1
            // and its enable state.
            Assert.Equal(new[] { "Tag", "Location", "2", "4", "Make", "1", "Checked" }, fields.Take(7));
            // Offset 15 × 7 + 5 = 110 is slot 16's Modbus id, followed by its disabled state.
            Assert.Equal(new[] { "16", "Unchecked" }, fields.Skip(15 * 7 + 5).Take(2));
            // The trailing lines start with the IP and port and end with the retention days, -180
            // from sixMonth.
            Assert.Equal(new[] { "127.0.0.1", "5020", "1", "15", "10", "False", "-180" }, fields.Skip(16 * 7));
        }
    }
}
