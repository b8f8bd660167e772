/*
 * Checks the day's workbook, ExcelData/dd-M-yyyy.xlsx under Folder. Each tmrExcelWrite tick,
 * driven here through timer1_Tick, appends all sixteen readings to Sheet 1 under a row of
 * locations, and alarm changes to Sheet 2. The chart reads a unit's column back from that
 * workbook, and export copies the workbook to a folder the user picks. Tests set readings and
 * alarm flags directly in the form's arrays before each tick and read the result with
 * ExcelPackage.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using OfficeOpenXml;
using Xunit;

namespace ZENVOVIK.Tests
{
    /// <summary>
    /// The day's workbook: logging, charting and export.
    /// </summary>
    public class WorkbookTests : FormTest
    {
        private static string Today
        {
            // Uses the same dd-M-yyyy pattern the form names its workbooks with.
            get { return DateTime.Now.ToString("dd-M-yyyy"); }
        }

        /// <summary>
        /// One row of the workbook, as tmrExcelWrite writes it, with unit 1 reading and alarming
        /// as given.
        /// </summary>
        private void LogRow(int reading, bool alarm)
        {
            // Index 0 is unit 1; the tick writes whatever the arrays hold at that moment.
            Form.Get<int[]>("MainReading")[0] = reading;
            Form.Get<bool[]>("blnAlarmStat")[0] = alarm;
            Form.Call("timer1_Tick", null, EventArgs.Empty);
        }

        [Fact]
        public void EachMinuteARowOfAllSixteenReadingsIsAppendedUnderTheirLocations()
        {
            Connect();
            for (int unit = 1; unit <= 16; unit++)
            {
                Form.Click(SlotName("btn", unit, "Set"));
                Form.Get<TextBox>(SlotName("txtLoc", unit)).Text = "Room " + unit;
                // unit % 3 cycles the unit index through 1, 2, 0, and factor index 1 is 10.
                Form.Get<ComboBox>(SlotName("txtReadUnit", unit)).SelectedIndex = unit % 3;
                Form.Get<ComboBox>(SlotName("cmbMulFactr", unit)).SelectedIndex = 1;
                Form.Click(SlotName("btn", unit, "Close"));
                Form.Get<int[]>("MainReading")[unit - 1] = 7 * unit;
            }
            Timer minute = Form.Get<Timer>("tmrExcelWrite");
            Assert.True(minute.Enabled);
            Assert.Equal(60000, minute.Interval);
            Form.Call("timer1_Tick", null, EventArgs.Empty);

            using (ExcelPackage package = new ExcelPackage(new FileInfo(Path.Combine(Folder, "ExcelData", Today + ".xlsx"))))
            {
                ExcelWorksheet readings = package.Workbook.Worksheets["Sheet 1"];
                Assert.Equal("Time", readings.Cells[1, 1].Value);
                for (int unit = 1; unit <= 16; unit++)
                {
                    Assert.Equal("Room " + unit, readings.Cells[1, unit + 1].Value);
                    // Units 1 and 2 of the list are scaled by the factor, 10; CPM is raw.
                    Assert.Equal(unit % 3 < 2 ? 70.0 * unit : 7.0 * unit, Convert.ToDouble(readings.Cells[2, unit + 1].Value));
                }
                // Only the header and the single row added by the tick are present.
                Assert.Equal(2, readings.Dimension.End.Row);
            }
        }

        [Fact]
        public void AlarmChangesLandOnConsecutiveRowsOfSheet2()
        {
            SetUpUnit1();
            // Two alarming rows are followed by a clear one. Only changes are logged, so Sheet 2
            // gets On in row 2 and Off in row 3 under its header, and the repeated On adds
            // nothing.
            LogRow(100, true);
            LogRow(100, true);
            LogRow(50, false);
            using (ExcelPackage package = new ExcelPackage(new FileInfo(Path.Combine(Folder, "ExcelData", Today + ".xlsx"))))
            {
                ExcelWorksheet alarms = package.Workbook.Worksheets["Sheet 2"];
                Assert.Equal("On", alarms.Cells[2, 2].Value);
                Assert.Equal("Off", alarms.Cells[3, 2].Value);
                Assert.Equal(3, alarms.Dimension.End.Row);
            }
        }

        [Fact]
        public void TheChartShowsOnePointPerReadingRowWithThoseAboveTheAlarmValueInDarkRed()
        {
            SetUpUnit1();
            LogRow(100, true);
            LogRow(300, false);
            LogRow(200, true);
            Form.Click("btn1");
            // With 250 as the alarm value, only 300 lies above it and is drawn in dark red; the
            // chart's title is the unit's location.
            Form.Get<TextBox>("txtAlamVal").Text = "250";
            Form.Click("btnShowChart");

            Chart chart = Form.Get<Chart>("chart1");
            Assert.Equal("Location", chart.Titles[0].Text);
            DataPointCollection points = chart.Series[0].Points;
            Assert.Equal(new[] { 100.0, 300.0, 200.0 }, points.Select(p => p.YValues[0]));
            Assert.Equal(new[] { false, true, false }, points.Select(p => p.Color == System.Drawing.Color.DarkRed));
            Assert.Empty(Dialogs);
        }

        [Fact]
        public void ADateWithoutWorkbookIsReportedAndLeavesFlashingOn()
        {
            SetUpUnit1();
            Form.Get<Timer>("tmrFlash").Enabled = true;
            Form.Click("btn1");
            // No workbook exists 400 days back, so one dialog is shown and tmrFlash stays enabled.
            Form.Get<DateTimePicker>("datePicker").Value = DateTime.Today.AddDays(-400);
            Form.Click("btnShowChart");
            Assert.Single(Dialogs);
            Assert.True(Form.Get<Timer>("tmrFlash").Enabled);
        }

        [Fact]
        public void ExportCopiesTheDaysWorkbookToTheChosenFolderButNeverOverAnother()
        {
            SetUpUnit1();
            LogRow(100, false);
            // The folder dialog starts at the desktop, and is answered with OK.
            string exported = Path.Combine(Folder, "Exported");
            Directory.CreateDirectory(exported);
            // Pointing XDG_DESKTOP_DIR at Exported makes that folder the dialog's starting place.
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", exported);

            Form.Get<ToolStripMenuItem>("toolStripMenuItem2").PerformClick();
            Assert.True(Form.Get<Panel>("pnlExport").Visible);
            Form.Get<DateTimePicker>("dateTimePicker1").Value = DateTime.Today;
            Form.Click("btnExpFileOk");
            // The copy matches the day's workbook byte for byte, the panel closes, and the last
            // dialog is "Selected Path".
            Assert.Equal(File.ReadAllBytes(Path.Combine(Folder, "ExcelData", Today + ".xlsx")), File.ReadAllBytes(Path.Combine(exported, Today + ".xlsx")));
            Assert.False(Form.Get<Panel>("pnlExport").Visible);
            Assert.Equal("Selected Path", Dialogs.Last());

            Form.Get<ToolStripMenuItem>("toolStripMenuItem2").PerformClick();
            // Exporting the same day again would overwrite the copy, so an "Error" dialog follows
            // and the panel stays open.
            Form.Click("btnExpFileOk");
            Assert.Equal(new[] { "Selected Path", "Error" }, Dialogs.Skip(Dialogs.Count - 2));
            Assert.True(Form.Get<Panel>("pnlExport").Visible);

            Dialogs.Clear();
            // A day with no workbook gives one dialog and copies nothing, leaving the single
            // exported file.
            Form.Get<DateTimePicker>("dateTimePicker1").Value = DateTime.Today.AddDays(-3);
            Form.Click("btnExpFileOk");
            Assert.Single(Dialogs);
            Assert.Single(Directory.GetFiles(exported));
        }

        /// <summary>
        /// Channels shown, scanning left to the test, and unit 1 set up as µR/Hr at factor 1.
        /// </summary>
        private void SetUpUnit1()
        {
            Connect();
            Form.Get<Timer>("tmrModbus").Enabled = false;
            SetUpSlot(1);
        }
    }
}
